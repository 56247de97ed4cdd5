/*
 * Builds one SMS and sends it through Utilities.SendMessage. The contact and unicode dialogs leave
 * their results in Utilities' static fields, which are read once ShowDialog returns. UnicodeMsg
 * switches the message box between free text counted by Utilities.charCount and a read-only
 * unicode text whose length and part count come from Utilities. txtMessage_TextChanged keeps
 * MsgCount current, and BtnSend_Click sends that stored value with the message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmsPlusDesktop
{
    /// <summary>
    /// Sends one message to comma-separated numbers. Recipients can be picked through
    /// ManageGroupDetails and a unicode message made through unicodeData; both hand their result
    /// back through Utilities.
    /// </summary>
    public class QuickSMS : UserControl
    {
        private System.Windows.Forms.GroupBox grpQuickSMS;
        private System.Windows.Forms.Label lblMobileNo;
        private System.Windows.Forms.TextBox txtMobileNo;
        private System.Windows.Forms.LinkLabel lnkSelectContacts;
        private System.Windows.Forms.Label lblContactNames;
        private System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.TextBox txtSender;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.LinkLabel lnkUnicode;
        private System.Windows.Forms.Label lblCharCount;
        private System.Windows.Forms.Label lblMsgCount;
        private System.Windows.Forms.Button BtnSend;
        private System.Windows.Forms.Button BtnReset;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True while the message box holds a message set by unicodeData, until Reset.
        /// </summary>
        private bool UnicodeMsg = false;
        /// <summary>
        /// Holds the number of parts from the last txtMessage_TextChanged run; BtnSend_Click sends
        /// it as is rather than recounting.
        /// </summary>
        private int MsgCount = 0;

        public QuickSMS()
        {
            InitializeComponent();
        }

        private void lnkSelectContacts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both fields are emptied before the dialog opens, so a non-empty ImportContNo
            // afterwards can only come from this dialog run, not from an earlier one.
            Utilities.ImportContName = "";
            Utilities.ImportContNo = "";
            ManageGroupDetails mngGrp = new ManageGroupDetails();
            mngGrp.ShowDialog();
            if (Utilities.ImportContNo != "")
            {
                txtMobileNo.Text = Utilities.ImportContNo;
                lblContactNames.Text = Utilities.ImportContName;
                // Cleared again once copied, so the shared fields hold nothing for the next
                // reader.
                Utilities.ImportContName = "";
                Utilities.ImportContNo = "";
            }
        }

        private void lnkUnicode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            unicodeData uniData = new unicodeData();
            uniData.ShowDialog();
            if (Utilities.UnicodeMessage != "")
            {
                // The flag is set before Text because assigning Text fires txtMessage_TextChanged,
                // which must already see UnicodeMsg to use the unicode count.
                UnicodeMsg = true;
                // Read-only keeps typed edits from changing text whose counts came from the
                // dialog; only Reset lifts it.
                txtMessage.ReadOnly = true;
                txtMessage.Text = Utilities.UnicodeMessage;
            }
        }

        /// <summary>
        /// Normal text is counted by Utilities.charCount: up to 160 is one message, beyond that 153
        /// a part. A unicode message takes the count unicodeData worked out.
        /// </summary>
        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            int totalChar;
            if (UnicodeMsg)
            {
                // The shown count is the text length divided by four, rounded down: a 42-character
                // text shows 10.
                totalChar = txtMessage.Text.Length / 4;
                MsgCount = Utilities.UnicodeMessageCount;
            }
            else
            {
                totalChar = Utilities.charCount(txtMessage.Text);
                if (totalChar <= 160)
                {
                    // An empty box counts as 0 parts, and any 1 to 160 characters count as one.
                    MsgCount = totalChar == 0 ? 0 : 1;
                }
                else
                {
                    // This is the ceiling of totalChar / 153: 161 gives 313 / 153 = 2, 306 gives
                    // 458 / 153 = 2, and 307 gives 459 / 153 = 3.
                    MsgCount = (totalChar + 152) / 153;
                }
            }
            lblCharCount.Text = "No Of Characters : " + totalChar;
            lblMsgCount.Text = "Message Count : " + MsgCount;
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtMobileNo.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Mobile Number", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Checks only that the trimmed message is not blank; the untrimmed text is what
                // gets sent.
                if (txtMessage.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Message", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string msgType = UnicodeMsg ? "unicode" : "normal";
                // A unicode message's length comes from Utilities.UnicodeMessageLength, not from
                // the length-over-four figure shown on the label.
                string msgLength = UnicodeMsg ? Utilities.UnicodeMessageLength.ToString() : Utilities.charCount(txtMessage.Text).ToString();
                string response = Utilities.SendMessage(txtMobileNo.Text.Trim(), txtSender.Text.Trim(), msgType, txtMessage.Text, msgLength, MsgCount.ToString());
                // Only "1701" and "1703" get their own messages; any other reply is shown raw
                // after "Service Error :".
                if (response == "1701")
                {
                    MessageBox.Show("Message Sent Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (response == "1703")
                {
                    MessageBox.Show("Insufficient Credit!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Service Error :" + response, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // UnicodeMsg is cleared before the message box is emptied, so the TextChanged that the
            // clearing fires counts in normal mode.
            UnicodeMsg = false;
            txtMessage.ReadOnly = false;
            txtMobileNo.Text = "";
            lblContactNames.Text = "";
            txtSender.Text = "";
            txtMessage.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sender box is capped at 11 characters, and only txtMessage's TextChanged is wired,
        /// so the counts follow the message box alone.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpQuickSMS = new System.Windows.Forms.GroupBox();
            this.lblMobileNo = new System.Windows.Forms.Label();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.lnkSelectContacts = new System.Windows.Forms.LinkLabel();
            this.lblContactNames = new System.Windows.Forms.Label();
            this.lblSender = new System.Windows.Forms.Label();
            this.txtSender = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.lnkUnicode = new System.Windows.Forms.LinkLabel();
            this.lblCharCount = new System.Windows.Forms.Label();
            this.lblMsgCount = new System.Windows.Forms.Label();
            this.BtnSend = new System.Windows.Forms.Button();
            this.BtnReset = new System.Windows.Forms.Button();
            this.grpQuickSMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpQuickSMS
            // 
            this.grpQuickSMS.Controls.Add(this.lblMobileNo);
            this.grpQuickSMS.Controls.Add(this.txtMobileNo);
            this.grpQuickSMS.Controls.Add(this.lnkSelectContacts);
            this.grpQuickSMS.Controls.Add(this.lblContactNames);
            this.grpQuickSMS.Controls.Add(this.lblSender);
            this.grpQuickSMS.Controls.Add(this.txtSender);
            this.grpQuickSMS.Controls.Add(this.lblMessage);
            this.grpQuickSMS.Controls.Add(this.txtMessage);
            this.grpQuickSMS.Controls.Add(this.lnkUnicode);
            this.grpQuickSMS.Controls.Add(this.lblCharCount);
            this.grpQuickSMS.Controls.Add(this.lblMsgCount);
            this.grpQuickSMS.Controls.Add(this.BtnSend);
            this.grpQuickSMS.Controls.Add(this.BtnReset);
            this.grpQuickSMS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpQuickSMS.Location = new System.Drawing.Point(3, 3);
            this.grpQuickSMS.Name = "grpQuickSMS";
            this.grpQuickSMS.Size = new System.Drawing.Size(548, 382);
            this.grpQuickSMS.TabIndex = 0;
            this.grpQuickSMS.TabStop = false;
            this.grpQuickSMS.Text = "Quick SMS";
            // 
            // lblMobileNo
            // 
            this.lblMobileNo.AutoSize = true;
            this.lblMobileNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileNo.Location = new System.Drawing.Point(15, 28);
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Size = new System.Drawing.Size(83, 13);
            this.lblMobileNo.TabIndex = 0;
            this.lblMobileNo.Text = "Mobile Numbers";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobileNo.Location = new System.Drawing.Point(120, 25);
            this.txtMobileNo.Multiline = true;
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMobileNo.Size = new System.Drawing.Size(300, 50);
            this.txtMobileNo.TabIndex = 1;
            // 
            // lnkSelectContacts
            // 
            this.lnkSelectContacts.AutoSize = true;
            this.lnkSelectContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkSelectContacts.Location = new System.Drawing.Point(430, 28);
            this.lnkSelectContacts.Name = "lnkSelectContacts";
            this.lnkSelectContacts.Size = new System.Drawing.Size(82, 13);
            this.lnkSelectContacts.TabIndex = 2;
            this.lnkSelectContacts.TabStop = true;
            this.lnkSelectContacts.Text = "Select Contacts";
            this.lnkSelectContacts.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSelectContacts_LinkClicked);
            // 
            // lblContactNames
            // 
            this.lblContactNames.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactNames.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblContactNames.Location = new System.Drawing.Point(120, 80);
            this.lblContactNames.Name = "lblContactNames";
            this.lblContactNames.Size = new System.Drawing.Size(400, 30);
            this.lblContactNames.TabIndex = 3;
            // 
            // lblSender
            // 
            this.lblSender.AutoSize = true;
            this.lblSender.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSender.Location = new System.Drawing.Point(15, 118);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(41, 13);
            this.lblSender.TabIndex = 4;
            this.lblSender.Text = "Sender";
            // 
            // txtSender
            // 
            this.txtSender.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSender.Location = new System.Drawing.Point(120, 115);
            this.txtSender.MaxLength = 11;
            this.txtSender.Name = "txtSender";
            this.txtSender.Size = new System.Drawing.Size(150, 20);
            this.txtSender.TabIndex = 5;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(15, 148);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(50, 13);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "Message";
            // 
            // txtMessage
            // 
            this.txtMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessage.Location = new System.Drawing.Point(120, 145);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(400, 150);
            this.txtMessage.TabIndex = 7;
            this.txtMessage.TextChanged += new System.EventHandler(this.txtMessage_TextChanged);
            // 
            // lnkUnicode
            // 
            this.lnkUnicode.AutoSize = true;
            this.lnkUnicode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkUnicode.Location = new System.Drawing.Point(430, 300);
            this.lnkUnicode.Name = "lnkUnicode";
            this.lnkUnicode.Size = new System.Drawing.Size(88, 13);
            this.lnkUnicode.TabIndex = 8;
            this.lnkUnicode.TabStop = true;
            this.lnkUnicode.Text = "Unicode Message";
            this.lnkUnicode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUnicode_LinkClicked);
            // 
            // lblCharCount
            // 
            this.lblCharCount.AutoSize = true;
            this.lblCharCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCharCount.Location = new System.Drawing.Point(120, 300);
            this.lblCharCount.Name = "lblCharCount";
            this.lblCharCount.Size = new System.Drawing.Size(110, 13);
            this.lblCharCount.TabIndex = 9;
            this.lblCharCount.Text = "No Of Characters : 0";
            // 
            // lblMsgCount
            // 
            this.lblMsgCount.AutoSize = true;
            this.lblMsgCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsgCount.Location = new System.Drawing.Point(270, 300);
            this.lblMsgCount.Name = "lblMsgCount";
            this.lblMsgCount.Size = new System.Drawing.Size(96, 13);
            this.lblMsgCount.TabIndex = 10;
            this.lblMsgCount.Text = "Message Count : 0";
            // 
            // BtnSend
            // 
            this.BtnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnSend.Location = new System.Drawing.Point(200, 335);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(54, 23);
            this.BtnSend.TabIndex = 11;
            this.BtnSend.Text = "Send";
            this.BtnSend.UseVisualStyleBackColor = true;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // BtnReset
            // 
            this.BtnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnReset.Location = new System.Drawing.Point(260, 335);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(54, 23);
            this.BtnReset.TabIndex = 12;
            this.BtnReset.Text = "Reset";
            this.BtnReset.UseVisualStyleBackColor = true;
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // QuickSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpQuickSMS);
            this.Name = "QuickSMS";
            this.Size = new System.Drawing.Size(564, 388);
            this.grpQuickSMS.ResumeLayout(false);
            this.grpQuickSMS.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
