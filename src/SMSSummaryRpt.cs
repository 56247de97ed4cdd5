/*
 * Hosts a browser inside a single tab and, when the control loads, posts the stored user name and
 * password as a form body to monthSummary.php under the configured base path, so the page the
 * server returns appears in the tab. The constructor must call InitializeComponent first, because
 * that is where the Load handler is attached.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace SmsPlusDesktop
{
    public class SMSSummaryRpt : UserControl
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.WebBrowser WebSmsSumry;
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.WebSmsSumry = new System.Windows.Forms.WebBrowser();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(548, 382);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.WebSmsSumry);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(540, 356);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Sms Summary";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // WebSmsSumry
            // 
            this.WebSmsSumry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebSmsSumry.Location = new System.Drawing.Point(3, 3);
            this.WebSmsSumry.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebSmsSumry.Name = "WebSmsSumry";
            this.WebSmsSumry.Size = new System.Drawing.Size(534, 350);
            this.WebSmsSumry.TabIndex = 0;
            // 
            // SMSSummaryRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "SMSSummaryRpt";
            this.Size = new System.Drawing.Size(564, 388);
            this.Load += new System.EventHandler(this.SMSSummaryRpt_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public SMSSummaryRpt()
        {
            InitializeComponent();
        }

        private void SMSSummaryRpt_Load(object sender, EventArgs e)
        {
            byte[] postDataBytes;
            string header;
            string post;
            string TargetURI = Utilities.WebBrwserUrlPath + "monthSummary.php";
            post = "username=" + Utilities.EncryptedUName + "&password=" + Utilities.EncryptedPwd;
            header = "Content-Type: application/x-www-form-urlencoded\r\n";
            postDataBytes = System.Text.Encoding.ASCII.GetBytes(post);
            // With post data and a header, Navigate sends a POST, and the empty target frame name
            // loads the reply into this browser itself.
            WebSmsSumry.Navigate(TargetURI, "", postDataBytes, header);
        }
    }
}
