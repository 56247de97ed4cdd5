/*
 * Shows one user control at a time inside pnlMain, swapped in by ShowPanel from the menu handlers.
 * Exit closes this form, and Login's FormClosed handler then closes the login window in turn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmsPlusDesktop
{
    /// <summary>
    /// The window shown after login. Each menu entry shows its panel, made anew so that its Load
    /// fetches fresh data.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuSendSMS;
        private System.Windows.Forms.ToolStripMenuItem mnuAddressBook;
        private System.Windows.Forms.ToolStripMenuItem mnuCreditDetails;
        private System.Windows.Forms.ToolStripMenuItem mnuSMSSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.Panel pnlMain;
        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
        }

        private void ShowPanel(UserControl panel)
        {
            // Disposing a child also removes it from pnlMain.Controls, so Count drops on each pass
            // and the loop ends with the panel empty. The old control is released rather than left
            // hidden.
            while (pnlMain.Controls.Count > 0)
            {
                pnlMain.Controls[0].Dispose();
            }
            // The new control sits at the panel's top-left corner; QuickSMS is sized 564 by 388,
            // the same as pnlMain, so it fills the panel.
            pnlMain.Controls.Add(panel);
        }

        private void mnuSendSMS_Click(object sender, EventArgs e)
        {
            ShowPanel(new QuickSMS());
        }

        private void mnuAddressBook_Click(object sender, EventArgs e)
        {
            ShowPanel(new AddressBook());
        }

        private void mnuCreditDetails_Click(object sender, EventArgs e)
        {
            ShowPanel(new CreditDetails());
        }

        private void mnuSMSSummary_Click(object sender, EventArgs e)
        {
            ShowPanel(new SMSSummaryRpt());
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Closing this form raises FormClosed, which is the event the login window listens
            // for.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuSendSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddressBook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreditDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSMSSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSendSMS,
            this.mnuAddressBook,
            this.mnuCreditDetails,
            this.mnuSMSSummary,
            this.mnuExit});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(564, 24);
            this.mnuMain.TabIndex = 0;
            // 
            // mnuSendSMS
            // 
            this.mnuSendSMS.Name = "mnuSendSMS";
            this.mnuSendSMS.Size = new System.Drawing.Size(70, 20);
            this.mnuSendSMS.Text = "Send SMS";
            this.mnuSendSMS.Click += new System.EventHandler(this.mnuSendSMS_Click);
            // 
            // mnuAddressBook
            // 
            this.mnuAddressBook.Name = "mnuAddressBook";
            this.mnuAddressBook.Size = new System.Drawing.Size(90, 20);
            this.mnuAddressBook.Text = "Address Book";
            this.mnuAddressBook.Click += new System.EventHandler(this.mnuAddressBook_Click);
            // 
            // mnuCreditDetails
            // 
            this.mnuCreditDetails.Name = "mnuCreditDetails";
            this.mnuCreditDetails.Size = new System.Drawing.Size(90, 20);
            this.mnuCreditDetails.Text = "Credit Details";
            this.mnuCreditDetails.Click += new System.EventHandler(this.mnuCreditDetails_Click);
            // 
            // mnuSMSSummary
            // 
            this.mnuSMSSummary.Name = "mnuSMSSummary";
            this.mnuSMSSummary.Size = new System.Drawing.Size(90, 20);
            this.mnuSMSSummary.Text = "SMS Summary";
            this.mnuSMSSummary.Click += new System.EventHandler(this.mnuSMSSummary_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(37, 20);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Location = new System.Drawing.Point(0, 24);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(564, 388);
            this.pnlMain.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 412);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.mnuMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.mnuMain;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Utilities.CompanyName;
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
