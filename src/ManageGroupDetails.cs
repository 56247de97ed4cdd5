/*
 * Lets the user pick message recipients either from saved groups or from a distribution list. On
 * load, a single reply from Utilities.ImportGrpDList is split into group, contact and
 * distribution-list XML, which fill the group list box, the contact table held in ds2 and
 * dtSource2, and the distribution combo box. Selecting groups filters that contact table into the
 * checkable list view. The Import button writes the checked names and numbers, and the Import List
 * button writes the chosen list as "#name" and "D-id", into Utilities.ImportContName and
 * Utilities.ImportContNo before closing. The group selection handler reads ds2, so it depends on
 * load having parsed contact data.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
namespace SmsPlusDesktop
{
    public class ManageGroupDetails : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox grpMngGrpDetails;
        private System.Windows.Forms.Label lblCntct;
        private System.Windows.Forms.Label lblgrpname;
        private System.Windows.Forms.Button BtnImportList;
        private System.Windows.Forms.ListView contactListView;
        private System.Windows.Forms.ColumnHeader ContactName;
        private System.Windows.Forms.ColumnHeader MobileNumber;
        private System.Windows.Forms.Button BtnImport;
        private System.Windows.Forms.GroupBox grpboxDList;
        private System.Windows.Forms.ComboBox dd_DList;
        private System.Windows.Forms.Label lblDList;
        private System.Windows.Forms.CheckBox chkCheckAll;
        private System.Windows.Forms.ListBox GrpListBx;
        public string GrpList;
        public string Dlist;
        public string GrpResponse;
        public string DlistResponse;
        public string gid;
        public string ContResponse;
        public string xmldata;
        public string xmlDListData;
        public string XmlGrpData, XmlDListdata, XmlContData, XmlContDListData;
        /// <summary>
        /// Static tables stay reachable after the form closes; dtSource backs the distribution
        /// combo, dtSource1 the group list, dtSource2 all contacts, SelectedContDt the contacts of
        /// the selected groups.
        /// </summary>
        public static DataTable dtSource = new DataTable();
        public static DataTable dtSource1 = new DataTable();
        public static DataTable dtSource2 = new DataTable();
        public static DataTable SelectedContDt = new DataTable();
        /// <summary>
        /// arrText holds the selected group ids and ExpTbl the matching row filters; both are
        /// cleared and rebuilt on every group selection change.
        /// </summary>
        public ArrayList arrText = new ArrayList();
        public ArrayList ExpTbl = new ArrayList();
        string multyGrpId;
        /// <summary>
        /// Comma-separated accumulators filled by BtnImport_Click; they start empty with each new
        /// form.
        /// </summary>
        public string ContName = "";
        public string ContNumber = "";
        private DataSet ds = null;
        private DataSet ds1 = null;
        private DataSet ds2 = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpMngGrpDetails = new System.Windows.Forms.GroupBox();
            this.GrpListBx = new System.Windows.Forms.ListBox();
            this.chkCheckAll = new System.Windows.Forms.CheckBox();
            this.grpboxDList = new System.Windows.Forms.GroupBox();
            this.dd_DList = new System.Windows.Forms.ComboBox();
            this.lblDList = new System.Windows.Forms.Label();
            this.BtnImportList = new System.Windows.Forms.Button();
            this.BtnImport = new System.Windows.Forms.Button();
            this.contactListView = new System.Windows.Forms.ListView();
            this.ContactName = new System.Windows.Forms.ColumnHeader();
            this.MobileNumber = new System.Windows.Forms.ColumnHeader();
            this.lblCntct = new System.Windows.Forms.Label();
            this.lblgrpname = new System.Windows.Forms.Label();
            this.grpMngGrpDetails.SuspendLayout();
            this.grpboxDList.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMngGrpDetails
            // 
            this.grpMngGrpDetails.Controls.Add(this.GrpListBx);
            this.grpMngGrpDetails.Controls.Add(this.chkCheckAll);
            this.grpMngGrpDetails.Controls.Add(this.grpboxDList);
            this.grpMngGrpDetails.Controls.Add(this.BtnImport);
            this.grpMngGrpDetails.Controls.Add(this.contactListView);
            this.grpMngGrpDetails.Controls.Add(this.lblCntct);
            this.grpMngGrpDetails.Controls.Add(this.lblgrpname);
            this.grpMngGrpDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpMngGrpDetails.Location = new System.Drawing.Point(6, 2);
            this.grpMngGrpDetails.Name = "grpMngGrpDetails";
            this.grpMngGrpDetails.Size = new System.Drawing.Size(430, 316);
            this.grpMngGrpDetails.TabIndex = 2;
            this.grpMngGrpDetails.TabStop = false;
            this.grpMngGrpDetails.Text = "Group Details";
            // 
            // GrpListBx
            // 
            this.GrpListBx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpListBx.FormattingEnabled = true;
            this.GrpListBx.Location = new System.Drawing.Point(6, 43);
            this.GrpListBx.Name = "GrpListBx";
            this.GrpListBx.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.GrpListBx.Size = new System.Drawing.Size(175, 147);
            this.GrpListBx.TabIndex = 13;
            this.GrpListBx.SelectedIndexChanged += new System.EventHandler(this.GrpListBx_SelectedIndexChanged);
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.AutoSize = true;
            this.chkCheckAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCheckAll.Location = new System.Drawing.Point(199, 287);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Size = new System.Drawing.Size(71, 17);
            this.chkCheckAll.TabIndex = 12;
            this.chkCheckAll.Text = "Check All";
            this.chkCheckAll.UseVisualStyleBackColor = true;
            this.chkCheckAll.CheckedChanged += new System.EventHandler(this.chkCheckAll_CheckedChanged);
            // 
            // grpboxDList
            // 
            this.grpboxDList.Controls.Add(this.dd_DList);
            this.grpboxDList.Controls.Add(this.lblDList);
            this.grpboxDList.Controls.Add(this.BtnImportList);
            this.grpboxDList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpboxDList.Location = new System.Drawing.Point(6, 204);
            this.grpboxDList.Name = "grpboxDList";
            this.grpboxDList.Size = new System.Drawing.Size(175, 100);
            this.grpboxDList.TabIndex = 11;
            this.grpboxDList.TabStop = false;
            this.grpboxDList.Text = "Distribution List Details";
            // 
            // dd_DList
            // 
            this.dd_DList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dd_DList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dd_DList.FormattingEnabled = true;
            this.dd_DList.Location = new System.Drawing.Point(9, 42);
            this.dd_DList.Name = "dd_DList";
            this.dd_DList.Size = new System.Drawing.Size(151, 21);
            this.dd_DList.TabIndex = 5;
            // 
            // lblDList
            // 
            this.lblDList.AutoSize = true;
            this.lblDList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDList.Location = new System.Drawing.Point(6, 20);
            this.lblDList.Name = "lblDList";
            this.lblDList.Size = new System.Drawing.Size(78, 13);
            this.lblDList.TabIndex = 4;
            this.lblDList.Text = "Distribution List";
            // 
            // BtnImportList
            // 
            this.BtnImportList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnImportList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnImportList.Location = new System.Drawing.Point(46, 71);
            this.BtnImportList.Name = "BtnImportList";
            this.BtnImportList.Size = new System.Drawing.Size(67, 23);
            this.BtnImportList.TabIndex = 7;
            this.BtnImportList.Text = "Import List";
            this.BtnImportList.UseVisualStyleBackColor = true;
            this.BtnImportList.Click += new System.EventHandler(this.BtnImportList_Click);
            // 
            // BtnImport
            // 
            this.BtnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnImport.Location = new System.Drawing.Point(279, 284);
            this.BtnImport.Name = "BtnImport";
            this.BtnImport.Size = new System.Drawing.Size(54, 23);
            this.BtnImport.TabIndex = 9;
            this.BtnImport.Text = "Import";
            this.BtnImport.UseVisualStyleBackColor = true;
            this.BtnImport.Click += new System.EventHandler(this.BtnImport_Click);
            // 
            // contactListView
            // 
            this.contactListView.CheckBoxes = true;
            this.contactListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ContactName,
            this.MobileNumber});
            this.contactListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contactListView.FullRowSelect = true;
            this.contactListView.Location = new System.Drawing.Point(196, 43);
            this.contactListView.MultiSelect = false;
            this.contactListView.Name = "contactListView";
            this.contactListView.Size = new System.Drawing.Size(228, 238);
            this.contactListView.TabIndex = 8;
            this.contactListView.UseCompatibleStateImageBehavior = false;
            this.contactListView.View = System.Windows.Forms.View.Details;
            // 
            // ContactName
            // 
            this.ContactName.Text = "Name";
            this.ContactName.Width = 85;
            // 
            // MobileNumber
            // 
            this.MobileNumber.Text = "Mobile Number";
            this.MobileNumber.Width = 150;
            // 
            // lblCntct
            // 
            this.lblCntct.AutoSize = true;
            this.lblCntct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCntct.Location = new System.Drawing.Point(193, 27);
            this.lblCntct.Name = "lblCntct";
            this.lblCntct.Size = new System.Drawing.Size(44, 13);
            this.lblCntct.TabIndex = 6;
            this.lblCntct.Text = "Contact";
            // 
            // lblgrpname
            // 
            this.lblgrpname.AutoSize = true;
            this.lblgrpname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblgrpname.Location = new System.Drawing.Point(6, 27);
            this.lblgrpname.Name = "lblgrpname";
            this.lblgrpname.Size = new System.Drawing.Size(67, 13);
            this.lblgrpname.TabIndex = 3;
            this.lblgrpname.Text = "Group Name";
            // 
            // ManageGroupDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 322);
            this.Controls.Add(this.grpMngGrpDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Manage Group Details";
            this.Load += new System.EventHandler(this.ManageGroupDetails_Load);
            this.grpMngGrpDetails.ResumeLayout(false);
            this.grpMngGrpDetails.PerformLayout();
            this.grpboxDList.ResumeLayout(false);
            this.grpboxDList.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        public ManageGroupDetails()
        {
            InitializeComponent();
        }
        private void ManageGroupDetails_Load(object sender, System.EventArgs e)
        {
            Boolean GRP = false;
            Boolean Dlist = false;
            xmlDListData = Utilities.ImportGrpDList();
            // The reply is expected as three parts joined by "||;||"; e.g. "G||;||C||;||D" gives
            // XmlGrpData "G", XmlContData "C" and XmlDListdata "D", each skip of 5 passing over
            // the separator.
            if (xmlDListData.Contains("||;||"))
            {
                XmlGrpData = xmlDListData.Substring(0, xmlDListData.IndexOf("||;||"));
                XmlContDListData = xmlDListData.Substring(XmlGrpData.Length + 5);
                XmlContData = XmlContDListData.Substring(0, XmlContDListData.IndexOf("||;||"));
                XmlDListdata = XmlContDListData.Substring(XmlContData.Length + 5);
            }
            else
            {
                // "0" marks both sections as absent; XmlContData stays null, but the && below
                // stops before comparing it.
                XmlGrpData = XmlDListdata = "0";
            }
            // Groups are shown only when contact XML is present too, because selecting a group
            // filters the contacts in ds2.
            if (XmlGrpData != "0" && XmlContData != "")
            {
                StringReader theReaderc = new StringReader(XmlContData);
                ds2 = new DataSet("Name");
                ds2.ReadXml(theReaderc);
                // Contact rows come from elements named "Number", group rows from elements named
                // "Name".
                dtSource2 = ds2.Tables["Number"];
                StringReader theReaderg = new StringReader(XmlGrpData);
                ds1 = new DataSet("Name");
                ds1.ReadXml(theReaderg);
                dtSource1 = ds1.Tables["Name"];
                // Display and value members are set before binding so the list shows names from
                // its first fill.
                GrpListBx.DisplayMember = "sGroupName";
                GrpListBx.ValueMember = "iGroupId";
                GrpListBx.DataSource = dtSource1;
                GRP = true;
            }
            else
            {
                GRP = false;
            }
            if (XmlDListdata != "0")
            {
                StringReader theReaderd = new StringReader(XmlDListdata);
                ds = new DataSet("Name");
                ds.ReadXml(theReaderd);
                dtSource = ds.Tables["Name"];
                dd_DList.DisplayMember = "sDistrName";
                dd_DList.ValueMember = "iDistrId";
                dd_DList.DataSource = dtSource;
                Dlist = true;
            }
            else
            {
                Dlist = false;
            }
            // The form closes only when neither groups nor a distribution list could be loaded.
            if ((GRP == false) && (Dlist == false))
            {
                MessageBox.Show("No Records Found!! \nPlease Add Contact Details from Address Book.!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }
        /// <summary>
        /// Walks the rows in list order and appends each checked name and number with a trailing
        /// comma, then drops the last comma; e.g. checked Ann/111 and Bob/222 give "Ann,Bob" and
        /// "111,222".
        /// </summary>
        private void BtnImport_Click(object sender, System.EventArgs e)
        {
            int countForText = contactListView.Items.Count;
            string[] All_Exist_ID = new string[countForText];

            for (int i = 0; i < contactListView.Items.Count; i++)
            {
                if (contactListView.Items[i].Checked)
                {
                    string sContName = contactListView.Items[i].Text;
                    string sContNum = contactListView.Items[i].SubItems[1].Text;
                    string sContId = contactListView.Items[i].Name;
                    All_Exist_ID[i] = sContId;
                    ContName += sContName + ",";
                    ContNumber += sContNum + ",";
                }
            }
            // An empty name string means no row was checked.
            if (ContName == "")
            {
                MessageBox.Show("Please Select atleast one Contact", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                Utilities.ImportContName = ContName.Remove(ContName.Length - 1, 1);
                Utilities.ImportContNo = ContNumber.Remove(ContNumber.Length - 1, 1);
                Close();
            }
        }

        private void BtnImportList_Click(object sender, System.EventArgs e)
        {
            // SelectedValue is null when the combo box has no bound items, so the click does
            // nothing.
            if (dd_DList.SelectedValue == null)
            {
                return;
            }
            string DList = dd_DList.Text;
            string DList_ID = dd_DList.SelectedValue.ToString();
            // e.g. list "Staff" with id 7 gives "#Staff" and "D-7", so one recipient string stands
            // for the whole list.
            Utilities.ImportContName = "#" + DList;
            Utilities.ImportContNo = "D-" + DList_ID;
            Close();
        }
        /// <summary>
        /// Sets every row in the contact list to the check box's state; with no rows the loops do
        /// not run.
        /// </summary>
        private void chkCheckAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkCheckAll.Checked == true)
            {
                if (this.contactListView.Items.Count != 0)
                {
                    for (int i = 0; i < this.contactListView.Items.Count; i++)
                    {
                        this.contactListView.Items[i].Checked = true;
                    }
                }
            }
            else
            {
                if (this.contactListView.Items.Count != 0)
                {
                    for (int i = 0; i < this.contactListView.Items.Count; i++)
                    {
                        this.contactListView.Items[i].Checked = false;
                    }
                }
            }
        }
        private void GrpListBx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clearing Check All first unchecks the old rows through its own handler before they
            // are replaced.
            this.chkCheckAll.Checked = false;
            multyGrpId = "";
            arrText.Clear();
            ExpTbl.Clear();
            foreach (DataRowView dr in GrpListBx.SelectedItems)
            {
                // The group id is read from the first column of the bound row, not by the iGroupId
                // name.
                string GrpId = dr.Row.ItemArray[0].ToString();
                arrText.Add(GrpId);
            }
            for (int g = 0; g < arrText.Count; g++)
            {
                // Builds one row filter per group, e.g. "iGroupId='12'".
                ExpTbl.Add("iGroupId='" + arrText[g] + "'");
            }
            // Clone copies only the schema, so rows from every selected group can be appended to
            // an empty table; ImportRow copies each row in.
            SelectedContDt = dtSource2.Clone();
            for (int filterIndex = 0; filterIndex < ExpTbl.Count; filterIndex++)
            {
                string filter = ExpTbl[filterIndex].ToString();
                DataRow[] dtr = ds2.Tables[0].Select(filter);
                for (int count = 0; count < dtr.Length; count++)
                {
                    SelectedContDt.ImportRow(dtr[count]);
                }
            }
            contactListView.Items.Clear();
            for (int i = 0; i < SelectedContDt.Rows.Count; i++)
            {
                DataRow dr = SelectedContDt.Rows[i];
                // Deleted rows are skipped because their fields cannot be read.
                if (dr.RowState != DataRowState.Deleted)
                {
                    var item = new ListViewItem(dr["sContactName"].ToString());
                    // The item's Name keeps the contact id; its first subitem holds the number
                    // that BtnImport_Click reads.
                    item.Name = dr["iContactId"].ToString();
                    item.SubItems.Add(dr["sContactNo"].ToString());
                    contactListView.Items.Add(item);
                }
            }
        }        
    }    
}
