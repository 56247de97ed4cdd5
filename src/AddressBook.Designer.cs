namespace SmsPlusDesktop
{
    partial class AddressBook
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.AddressTab = new System.Windows.Forms.TabControl();
            this.Group = new System.Windows.Forms.TabPage();
            this.ChkAll = new System.Windows.Forms.CheckBox();
            this.BtnContDelete = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ChkSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LnkEdit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.lnkDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.lblViewContact = new System.Windows.Forms.Label();
            this.grpboxmngContact = new System.Windows.Forms.GroupBox();
            this.lnkImportGrpContact = new System.Windows.Forms.LinkLabel();
            this.BtnGrpModify = new System.Windows.Forms.Button();
            this.BtnGrpDelete = new System.Windows.Forms.Button();
            this.BtnContUpdate = new System.Windows.Forms.Button();
            this.BtnContReset = new System.Windows.Forms.Button();
            this.BtnContADD = new System.Windows.Forms.Button();
            this.ddGroup = new System.Windows.Forms.ComboBox();
            this.txtcontName = new System.Windows.Forms.TextBox();
            this.txtContNum = new System.Windows.Forms.TextBox();
            this.lblContNum = new System.Windows.Forms.Label();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblGroup = new System.Windows.Forms.Label();
            this.grpboxMnggrp = new System.Windows.Forms.GroupBox();
            this.BtnGrpUpdate = new System.Windows.Forms.Button();
            this.txtgrpName = new System.Windows.Forms.TextBox();
            this.BtnReset = new System.Windows.Forms.Button();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.lblgrpName = new System.Windows.Forms.Label();
            this.DistList = new System.Windows.Forms.TabPage();
            this.chkAllDlist = new System.Windows.Forms.CheckBox();
            this.lblDListContact = new System.Windows.Forms.Label();
            this.BtnDlistContDelete = new System.Windows.Forms.Button();
            this.lnlImportCont = new System.Windows.Forms.LinkLabel();
            this.lblDistList = new System.Windows.Forms.Label();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.ChkDLSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lnkDLDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BtnListModify = new System.Windows.Forms.Button();
            this.BtnListDelete = new System.Windows.Forms.Button();
            this.ddList = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpboxDList = new System.Windows.Forms.GroupBox();
            this.BtnListUpdate = new System.Windows.Forms.Button();
            this.txtlistname = new System.Windows.Forms.TextBox();
            this.BtnListReset = new System.Windows.Forms.Button();
            this.BtnListAdd = new System.Windows.Forms.Button();
            this.lblListName = new System.Windows.Forms.Label();
            this.AddressTab.SuspendLayout();
            this.Group.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.grpboxmngContact.SuspendLayout();
            this.grpboxMnggrp.SuspendLayout();
            this.DistList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grpboxDList.SuspendLayout();
            this.SuspendLayout();
            // 
            // AddressTab
            // 
            this.AddressTab.Controls.Add(this.Group);
            this.AddressTab.Controls.Add(this.DistList);
            this.AddressTab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AddressTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddressTab.Location = new System.Drawing.Point(4, 4);
            this.AddressTab.Name = "AddressTab";
            this.AddressTab.SelectedIndex = 0;
            this.AddressTab.Size = new System.Drawing.Size(557, 381);
            this.AddressTab.TabIndex = 0;
            this.AddressTab.Click += new System.EventHandler(this.AddressTab_Click);
            // 
            // Group
            // 
            this.Group.Controls.Add(this.ChkAll);
            this.Group.Controls.Add(this.BtnContDelete);
            this.Group.Controls.Add(this.dataGridView1);
            this.Group.Controls.Add(this.lblViewContact);
            this.Group.Controls.Add(this.grpboxmngContact);
            this.Group.Controls.Add(this.grpboxMnggrp);
            this.Group.Location = new System.Drawing.Point(4, 24);
            this.Group.Name = "Group";
            this.Group.Padding = new System.Windows.Forms.Padding(3);
            this.Group.Size = new System.Drawing.Size(549, 353);
            this.Group.TabIndex = 0;
            this.Group.Text = "Group";
            this.Group.UseVisualStyleBackColor = true;
            // 
            // ChkAll
            // 
            this.ChkAll.AutoSize = true;
            this.ChkAll.Location = new System.Drawing.Point(131, 327);
            this.ChkAll.Name = "ChkAll";
            this.ChkAll.Size = new System.Drawing.Size(76, 19);
            this.ChkAll.TabIndex = 15;
            this.ChkAll.Text = "Check All";
            this.ChkAll.UseVisualStyleBackColor = true;
            this.ChkAll.CheckedChanged += new System.EventHandler(this.ChkAll_CheckedChanged);
            // 
            // BtnContDelete
            // 
            this.BtnContDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnContDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnContDelete.Location = new System.Drawing.Point(214, 325);
            this.BtnContDelete.Name = "BtnContDelete";
            this.BtnContDelete.Size = new System.Drawing.Size(105, 23);
            this.BtnContDelete.TabIndex = 14;
            this.BtnContDelete.Text = "Delete Selected";
            this.BtnContDelete.UseVisualStyleBackColor = true;
            this.BtnContDelete.Click += new System.EventHandler(this.BtnContDelete_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChkSelect,
            this.LnkEdit,
            this.lnkDelete});
            this.dataGridView1.Location = new System.Drawing.Point(73, 218);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.Size = new System.Drawing.Size(403, 105);
            this.dataGridView1.TabIndex = 3;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_DataBindingComplete);
            // 
            // ChkSelect
            // 
            this.ChkSelect.HeaderText = "Select";
            this.ChkSelect.Name = "ChkSelect";
            this.ChkSelect.Width = 45;
            // 
            // LnkEdit
            // 
            this.LnkEdit.ActiveLinkColor = System.Drawing.Color.Green;
            this.LnkEdit.HeaderText = "Edit";
            this.LnkEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LnkEdit.LinkColor = System.Drawing.Color.Green;
            this.LnkEdit.Name = "LnkEdit";
            this.LnkEdit.Text = "Edit";
            this.LnkEdit.ToolTipText = "Click here to edit this Contact";
            this.LnkEdit.UseColumnTextForLinkValue = true;
            this.LnkEdit.VisitedLinkColor = System.Drawing.Color.Green;
            this.LnkEdit.Width = 40;
            // 
            // lnkDelete
            // 
            this.lnkDelete.HeaderText = "Delete";
            this.lnkDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkDelete.LinkColor = System.Drawing.Color.Red;
            this.lnkDelete.Name = "lnkDelete";
            this.lnkDelete.Text = "Delete";
            this.lnkDelete.ToolTipText = "Click here to delete this Contact";
            this.lnkDelete.UseColumnTextForLinkValue = true;
            this.lnkDelete.VisitedLinkColor = System.Drawing.Color.Red;
            this.lnkDelete.Width = 50;
            // 
            // lblViewContact
            // 
            this.lblViewContact.AutoSize = true;
            this.lblViewContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewContact.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblViewContact.Location = new System.Drawing.Point(7, 200);
            this.lblViewContact.Name = "lblViewContact";
            this.lblViewContact.Size = new System.Drawing.Size(0, 15);
            this.lblViewContact.TabIndex = 2;
            // 
            // grpboxmngContact
            // 
            this.grpboxmngContact.Controls.Add(this.lnkImportGrpContact);
            this.grpboxmngContact.Controls.Add(this.BtnGrpModify);
            this.grpboxmngContact.Controls.Add(this.BtnGrpDelete);
            this.grpboxmngContact.Controls.Add(this.BtnContUpdate);
            this.grpboxmngContact.Controls.Add(this.BtnContReset);
            this.grpboxmngContact.Controls.Add(this.BtnContADD);
            this.grpboxmngContact.Controls.Add(this.ddGroup);
            this.grpboxmngContact.Controls.Add(this.txtcontName);
            this.grpboxmngContact.Controls.Add(this.txtContNum);
            this.grpboxmngContact.Controls.Add(this.lblContNum);
            this.grpboxmngContact.Controls.Add(this.lblContact);
            this.grpboxmngContact.Controls.Add(this.lblGroup);
            this.grpboxmngContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpboxmngContact.Location = new System.Drawing.Point(7, 81);
            this.grpboxmngContact.Name = "grpboxmngContact";
            this.grpboxmngContact.Size = new System.Drawing.Size(536, 113);
            this.grpboxmngContact.TabIndex = 1;
            this.grpboxmngContact.TabStop = false;
            this.grpboxmngContact.Text = "Manage Contact";
            // 
            // lnkImportGrpContact
            // 
            this.lnkImportGrpContact.AutoSize = true;
            this.lnkImportGrpContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkImportGrpContact.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkImportGrpContact.LinkColor = System.Drawing.Color.Green;
            this.lnkImportGrpContact.Location = new System.Drawing.Point(346, 39);
            this.lnkImportGrpContact.Name = "lnkImportGrpContact";
            this.lnkImportGrpContact.Size = new System.Drawing.Size(90, 13);
            this.lnkImportGrpContact.TabIndex = 14;
            this.lnkImportGrpContact.TabStop = true;
            this.lnkImportGrpContact.Text = "Import Contact";
            this.lnkImportGrpContact.Visible = false;
            this.lnkImportGrpContact.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkImportGrpContact_LinkClicked);
            // 
            // BtnGrpModify
            // 
            this.BtnGrpModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGrpModify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGrpModify.Location = new System.Drawing.Point(349, 10);
            this.BtnGrpModify.Name = "BtnGrpModify";
            this.BtnGrpModify.Size = new System.Drawing.Size(51, 23);
            this.BtnGrpModify.TabIndex = 6;
            this.BtnGrpModify.Text = "Modify";
            this.BtnGrpModify.UseVisualStyleBackColor = true;
            this.BtnGrpModify.Visible = false;
            this.BtnGrpModify.Click += new System.EventHandler(this.BtnGrpModify_Click);
            // 
            // BtnGrpDelete
            // 
            this.BtnGrpDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGrpDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGrpDelete.Location = new System.Drawing.Point(406, 10);
            this.BtnGrpDelete.Name = "BtnGrpDelete";
            this.BtnGrpDelete.Size = new System.Drawing.Size(54, 23);
            this.BtnGrpDelete.TabIndex = 7;
            this.BtnGrpDelete.Text = "Delete";
            this.BtnGrpDelete.UseVisualStyleBackColor = true;
            this.BtnGrpDelete.Visible = false;
            this.BtnGrpDelete.Click += new System.EventHandler(this.BtnGrpDelete_Click);
            // 
            // BtnContUpdate
            // 
            this.BtnContUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnContUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnContUpdate.Location = new System.Drawing.Point(234, 84);
            this.BtnContUpdate.Name = "BtnContUpdate";
            this.BtnContUpdate.Size = new System.Drawing.Size(50, 23);
            this.BtnContUpdate.TabIndex = 11;
            this.BtnContUpdate.Text = "Update";
            this.BtnContUpdate.UseVisualStyleBackColor = true;
            this.BtnContUpdate.Visible = false;
            this.BtnContUpdate.Click += new System.EventHandler(this.BtnContUpdate_Click);
            // 
            // BtnContReset
            // 
            this.BtnContReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnContReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnContReset.Location = new System.Drawing.Point(286, 84);
            this.BtnContReset.Name = "BtnContReset";
            this.BtnContReset.Size = new System.Drawing.Size(43, 23);
            this.BtnContReset.TabIndex = 12;
            this.BtnContReset.Text = "Reset";
            this.BtnContReset.UseVisualStyleBackColor = true;
            this.BtnContReset.Click += new System.EventHandler(this.BtnContReset_Click);
            // 
            // BtnContADD
            // 
            this.BtnContADD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnContADD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnContADD.Location = new System.Drawing.Point(193, 84);
            this.BtnContADD.Name = "BtnContADD";
            this.BtnContADD.Size = new System.Drawing.Size(39, 23);
            this.BtnContADD.TabIndex = 10;
            this.BtnContADD.Text = "Add";
            this.BtnContADD.UseVisualStyleBackColor = true;
            this.BtnContADD.Click += new System.EventHandler(this.BtnContADD_Click);
            // 
            // ddGroup
            // 
            this.ddGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddGroup.FormattingEnabled = true;
            this.ddGroup.Location = new System.Drawing.Point(184, 10);
            this.ddGroup.Name = "ddGroup";
            this.ddGroup.Size = new System.Drawing.Size(159, 21);
            this.ddGroup.TabIndex = 5;
            this.ddGroup.SelectedIndexChanged += new System.EventHandler(this.ddGroup_SelectedIndexChanged);
            // 
            // txtcontName
            // 
            this.txtcontName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtcontName.Location = new System.Drawing.Point(184, 36);
            this.txtcontName.MaxLength = 25;
            this.txtcontName.Name = "txtcontName";
            this.txtcontName.Size = new System.Drawing.Size(159, 20);
            this.txtcontName.TabIndex = 8;
            // 
            // txtContNum
            // 
            this.txtContNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContNum.Location = new System.Drawing.Point(184, 61);
            this.txtContNum.MaxLength = 21;
            this.txtContNum.Name = "txtContNum";
            this.txtContNum.Size = new System.Drawing.Size(159, 20);
            this.txtContNum.TabIndex = 9;
            // 
            // lblContNum
            // 
            this.lblContNum.AutoSize = true;
            this.lblContNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContNum.Location = new System.Drawing.Point(77, 65);
            this.lblContNum.Name = "lblContNum";
            this.lblContNum.Size = new System.Drawing.Size(93, 13);
            this.lblContNum.TabIndex = 18;
            this.lblContNum.Text = "Contact Number : ";
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContact.Location = new System.Drawing.Point(77, 39);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(84, 13);
            this.lblContact.TabIndex = 17;
            this.lblContact.Text = "Contact Name : ";
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroup.Location = new System.Drawing.Point(77, 16);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(76, 13);
            this.lblGroup.TabIndex = 16;
            this.lblGroup.Text = "Group Name : ";
            // 
            // grpboxMnggrp
            // 
            this.grpboxMnggrp.Controls.Add(this.BtnGrpUpdate);
            this.grpboxMnggrp.Controls.Add(this.txtgrpName);
            this.grpboxMnggrp.Controls.Add(this.BtnReset);
            this.grpboxMnggrp.Controls.Add(this.BtnAdd);
            this.grpboxMnggrp.Controls.Add(this.lblgrpName);
            this.grpboxMnggrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpboxMnggrp.Location = new System.Drawing.Point(6, 6);
            this.grpboxMnggrp.Name = "grpboxMnggrp";
            this.grpboxMnggrp.Size = new System.Drawing.Size(537, 69);
            this.grpboxMnggrp.TabIndex = 0;
            this.grpboxMnggrp.TabStop = false;
            this.grpboxMnggrp.Text = "Manage Group";
            // 
            // BtnGrpUpdate
            // 
            this.BtnGrpUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGrpUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnGrpUpdate.Location = new System.Drawing.Point(235, 39);
            this.BtnGrpUpdate.Name = "BtnGrpUpdate";
            this.BtnGrpUpdate.Size = new System.Drawing.Size(51, 23);
            this.BtnGrpUpdate.TabIndex = 3;
            this.BtnGrpUpdate.Text = "Update";
            this.BtnGrpUpdate.UseVisualStyleBackColor = true;
            this.BtnGrpUpdate.Visible = false;
            this.BtnGrpUpdate.Click += new System.EventHandler(this.BtnGrpUpdate_Click);
            // 
            // txtgrpName
            // 
            this.txtgrpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtgrpName.Location = new System.Drawing.Point(185, 14);
            this.txtgrpName.MaxLength = 25;
            this.txtgrpName.Name = "txtgrpName";
            this.txtgrpName.Size = new System.Drawing.Size(159, 20);
            this.txtgrpName.TabIndex = 1;
            // 
            // BtnReset
            // 
            this.BtnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnReset.Location = new System.Drawing.Point(287, 39);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(43, 23);
            this.BtnReset.TabIndex = 4;
            this.BtnReset.Text = "Reset";
            this.BtnReset.UseVisualStyleBackColor = true;
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAdd.Location = new System.Drawing.Point(194, 39);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(39, 23);
            this.BtnAdd.TabIndex = 2;
            this.BtnAdd.Text = "Add";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // lblgrpName
            // 
            this.lblgrpName.AutoSize = true;
            this.lblgrpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblgrpName.Location = new System.Drawing.Point(78, 18);
            this.lblgrpName.Name = "lblgrpName";
            this.lblgrpName.Size = new System.Drawing.Size(76, 13);
            this.lblgrpName.TabIndex = 15;
            this.lblgrpName.Text = "Group Name : ";
            // 
            // DistList
            // 
            this.DistList.Controls.Add(this.chkAllDlist);
            this.DistList.Controls.Add(this.lblDListContact);
            this.DistList.Controls.Add(this.BtnDlistContDelete);
            this.DistList.Controls.Add(this.lnlImportCont);
            this.DistList.Controls.Add(this.lblDistList);
            this.DistList.Controls.Add(this.dataGridView2);
            this.DistList.Controls.Add(this.groupBox1);
            this.DistList.Controls.Add(this.grpboxDList);
            this.DistList.Location = new System.Drawing.Point(4, 24);
            this.DistList.Name = "DistList";
            this.DistList.Padding = new System.Windows.Forms.Padding(3);
            this.DistList.Size = new System.Drawing.Size(549, 353);
            this.DistList.TabIndex = 1;
            this.DistList.Text = "DistributionList";
            this.DistList.UseVisualStyleBackColor = true;
            // 
            // chkAllDlist
            // 
            this.chkAllDlist.AutoSize = true;
            this.chkAllDlist.Location = new System.Drawing.Point(142, 327);
            this.chkAllDlist.Name = "chkAllDlist";
            this.chkAllDlist.Size = new System.Drawing.Size(76, 19);
            this.chkAllDlist.TabIndex = 13;
            this.chkAllDlist.Text = "Check All";
            this.chkAllDlist.UseVisualStyleBackColor = true;
            this.chkAllDlist.CheckedChanged += new System.EventHandler(this.chkAllDlist_CheckedChanged);
            // 
            // lblDListContact
            // 
            this.lblDListContact.AutoSize = true;
            this.lblDListContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDListContact.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDListContact.Location = new System.Drawing.Point(8, 139);
            this.lblDListContact.Name = "lblDListContact";
            this.lblDListContact.Size = new System.Drawing.Size(160, 15);
            this.lblDListContact.TabIndex = 12;
            this.lblDListContact.Text = "Distribution List Contact";
            // 
            // BtnDlistContDelete
            // 
            this.BtnDlistContDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDlistContDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnDlistContDelete.Location = new System.Drawing.Point(223, 327);
            this.BtnDlistContDelete.Name = "BtnDlistContDelete";
            this.BtnDlistContDelete.Size = new System.Drawing.Size(94, 22);
            this.BtnDlistContDelete.TabIndex = 8;
            this.BtnDlistContDelete.Text = "Delete Selected";
            this.BtnDlistContDelete.UseVisualStyleBackColor = true;
            this.BtnDlistContDelete.Click += new System.EventHandler(this.BtnDlistContDelete_Click);
            // 
            // lnlImportCont
            // 
            this.lnlImportCont.AutoSize = true;
            this.lnlImportCont.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnlImportCont.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnlImportCont.LinkColor = System.Drawing.Color.Green;
            this.lnlImportCont.Location = new System.Drawing.Point(228, 160);
            this.lnlImportCont.Name = "lnlImportCont";
            this.lnlImportCont.Size = new System.Drawing.Size(89, 13);
            this.lnlImportCont.TabIndex = 10;
            this.lnlImportCont.TabStop = true;
            this.lnlImportCont.Tag = "Click here to add New contacts";
            this.lnlImportCont.Text = "Import Number";
            this.lnlImportCont.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlImportCont_LinkClicked);
            // 
            // lblDistList
            // 
            this.lblDistList.AutoSize = true;
            this.lblDistList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistList.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDistList.Location = new System.Drawing.Point(189, 176);
            this.lblDistList.Name = "lblDistList";
            this.lblDistList.Size = new System.Drawing.Size(0, 15);
            this.lblDistList.TabIndex = 9;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ChkDLSelect,
            this.lnkDLDelete});
            this.dataGridView2.Location = new System.Drawing.Point(142, 196);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dataGridView2.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView2.Size = new System.Drawing.Size(267, 127);
            this.dataGridView2.TabIndex = 8;
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            this.dataGridView2.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_DataBindingComplete);
            // 
            // ChkDLSelect
            // 
            this.ChkDLSelect.HeaderText = "Select";
            this.ChkDLSelect.Name = "ChkDLSelect";
            this.ChkDLSelect.Width = 45;
            // 
            // lnkDLDelete
            // 
            this.lnkDLDelete.HeaderText = "Delete";
            this.lnkDLDelete.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkDLDelete.LinkColor = System.Drawing.Color.Red;
            this.lnkDLDelete.Name = "lnkDLDelete";
            this.lnkDLDelete.Text = "Delete";
            this.lnkDLDelete.UseColumnTextForLinkValue = true;
            this.lnkDLDelete.VisitedLinkColor = System.Drawing.Color.Red;
            this.lnkDLDelete.Width = 50;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BtnListModify);
            this.groupBox1.Controls.Add(this.BtnListDelete);
            this.groupBox1.Controls.Add(this.ddList);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(6, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(536, 49);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Manage Contact";
            // 
            // BtnListModify
            // 
            this.BtnListModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnListModify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnListModify.Location = new System.Drawing.Point(349, 17);
            this.BtnListModify.Name = "BtnListModify";
            this.BtnListModify.Size = new System.Drawing.Size(51, 23);
            this.BtnListModify.TabIndex = 5;
            this.BtnListModify.Text = "Modify";
            this.BtnListModify.UseVisualStyleBackColor = true;
            this.BtnListModify.Visible = false;
            this.BtnListModify.Click += new System.EventHandler(this.BtnListModify_Click);
            // 
            // BtnListDelete
            // 
            this.BtnListDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnListDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnListDelete.Location = new System.Drawing.Point(406, 17);
            this.BtnListDelete.Name = "BtnListDelete";
            this.BtnListDelete.Size = new System.Drawing.Size(54, 23);
            this.BtnListDelete.TabIndex = 6;
            this.BtnListDelete.Text = "Delete";
            this.BtnListDelete.UseVisualStyleBackColor = true;
            this.BtnListDelete.Visible = false;
            this.BtnListDelete.Click += new System.EventHandler(this.BtnListDelete_Click);
            // 
            // ddList
            // 
            this.ddList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddList.FormattingEnabled = true;
            this.ddList.Location = new System.Drawing.Point(184, 17);
            this.ddList.Name = "ddList";
            this.ddList.Size = new System.Drawing.Size(159, 21);
            this.ddList.TabIndex = 4;
            this.ddList.SelectedIndexChanged += new System.EventHandler(this.ddList_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(77, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "List Name : ";
            // 
            // grpboxDList
            // 
            this.grpboxDList.Controls.Add(this.BtnListUpdate);
            this.grpboxDList.Controls.Add(this.txtlistname);
            this.grpboxDList.Controls.Add(this.BtnListReset);
            this.grpboxDList.Controls.Add(this.BtnListAdd);
            this.grpboxDList.Controls.Add(this.lblListName);
            this.grpboxDList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpboxDList.Location = new System.Drawing.Point(6, 6);
            this.grpboxDList.Name = "grpboxDList";
            this.grpboxDList.Size = new System.Drawing.Size(537, 71);
            this.grpboxDList.TabIndex = 1;
            this.grpboxDList.TabStop = false;
            this.grpboxDList.Text = "Manage Distribution List";
            // 
            // BtnListUpdate
            // 
            this.BtnListUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnListUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnListUpdate.Location = new System.Drawing.Point(239, 40);
            this.BtnListUpdate.Name = "BtnListUpdate";
            this.BtnListUpdate.Size = new System.Drawing.Size(51, 23);
            this.BtnListUpdate.TabIndex = 7;
            this.BtnListUpdate.Text = "Update";
            this.BtnListUpdate.UseVisualStyleBackColor = true;
            this.BtnListUpdate.Visible = false;
            this.BtnListUpdate.Click += new System.EventHandler(this.BtnListUpdate_Click);
            // 
            // txtlistname
            // 
            this.txtlistname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtlistname.Location = new System.Drawing.Point(185, 16);
            this.txtlistname.MaxLength = 25;
            this.txtlistname.Name = "txtlistname";
            this.txtlistname.Size = new System.Drawing.Size(159, 20);
            this.txtlistname.TabIndex = 1;
            // 
            // BtnListReset
            // 
            this.BtnListReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnListReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnListReset.Location = new System.Drawing.Point(296, 40);
            this.BtnListReset.Name = "BtnListReset";
            this.BtnListReset.Size = new System.Drawing.Size(48, 23);
            this.BtnListReset.TabIndex = 3;
            this.BtnListReset.Text = "Reset";
            this.BtnListReset.UseVisualStyleBackColor = true;
            this.BtnListReset.Click += new System.EventHandler(this.BtnListReset_Click);
            // 
            // BtnListAdd
            // 
            this.BtnListAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnListAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnListAdd.Location = new System.Drawing.Point(185, 40);
            this.BtnListAdd.Name = "BtnListAdd";
            this.BtnListAdd.Size = new System.Drawing.Size(48, 23);
            this.BtnListAdd.TabIndex = 2;
            this.BtnListAdd.Text = "Add";
            this.BtnListAdd.UseVisualStyleBackColor = true;
            this.BtnListAdd.Click += new System.EventHandler(this.BtnListAdd_Click);
            // 
            // lblListName
            // 
            this.lblListName.AutoSize = true;
            this.lblListName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListName.Location = new System.Drawing.Point(78, 20);
            this.lblListName.Name = "lblListName";
            this.lblListName.Size = new System.Drawing.Size(63, 13);
            this.lblListName.TabIndex = 1;
            this.lblListName.Text = "List Name : ";
            // 
            // AddressBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AddressTab);
            this.Name = "AddressBook";
            this.Size = new System.Drawing.Size(564, 388);
            this.Load += new System.EventHandler(this.AddressBook_Load);
            this.AddressTab.ResumeLayout(false);
            this.Group.ResumeLayout(false);
            this.Group.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.grpboxmngContact.ResumeLayout(false);
            this.grpboxmngContact.PerformLayout();
            this.grpboxMnggrp.ResumeLayout(false);
            this.grpboxMnggrp.PerformLayout();
            this.DistList.ResumeLayout(false);
            this.DistList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpboxDList.ResumeLayout(false);
            this.grpboxDList.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl AddressTab;
        private System.Windows.Forms.TabPage Group;
        private System.Windows.Forms.TabPage DistList;
        private System.Windows.Forms.GroupBox grpboxMnggrp;
        private System.Windows.Forms.Label lblgrpName;
        private System.Windows.Forms.TextBox txtgrpName;
        private System.Windows.Forms.Button BtnReset;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.GroupBox grpboxmngContact;
        private System.Windows.Forms.Button BtnContUpdate;
        private System.Windows.Forms.Button BtnContReset;
        private System.Windows.Forms.Button BtnContADD;
        private System.Windows.Forms.ComboBox ddGroup;
        private System.Windows.Forms.TextBox txtcontName;
        private System.Windows.Forms.TextBox txtContNum;
        private System.Windows.Forms.Label lblContNum;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Button BtnGrpUpdate;
        private System.Windows.Forms.Button BtnGrpModify;
        private System.Windows.Forms.Button BtnGrpDelete;
        private System.Windows.Forms.Label lblViewContact;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button BtnContDelete;
        private System.Windows.Forms.GroupBox grpboxDList;
        private System.Windows.Forms.Button BtnListUpdate;
        private System.Windows.Forms.TextBox txtlistname;
        private System.Windows.Forms.Button BtnListReset;
        private System.Windows.Forms.Button BtnListAdd;
        private System.Windows.Forms.Label lblListName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button BtnListModify;
        private System.Windows.Forms.Button BtnListDelete;
        private System.Windows.Forms.ComboBox ddList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BtnDlistContDelete;
        private System.Windows.Forms.LinkLabel lnlImportCont;
        private System.Windows.Forms.Label lblDistList;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label lblDListContact;
        private System.Windows.Forms.LinkLabel lnkImportGrpContact;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ChkSelect;
        private System.Windows.Forms.DataGridViewLinkColumn LnkEdit;
        private System.Windows.Forms.DataGridViewLinkColumn lnkDelete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ChkDLSelect;
        private System.Windows.Forms.DataGridViewLinkColumn lnkDLDelete;
        private System.Windows.Forms.CheckBox ChkAll;
        private System.Windows.Forms.CheckBox chkAllDlist;
    }
}
