/*
 * Checks that the address is not blank and that the trimmed port passes Utilities.IsNumeric, then
 * copies all four values into Utilities' static proxy fields and closes. Each failed check returns
 * before anything is written, so earlier proxy values stay as they were.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmsPlusDesktop
{
    /// <summary>
    /// Takes the proxy address, port and optional credentials that Utilities.getProxy builds the
    /// service's proxy from. It has no close box, so it closes only through OK with valid values.
    /// </summary>
    public class ProxySettings : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox grpProxy;
        private System.Windows.Forms.Label lblProxyAddress;
        private System.Windows.Forms.Label lblProxyPort;
        private System.Windows.Forms.Label lblProxyUser;
        private System.Windows.Forms.Label lblProxyPwd;
        private System.Windows.Forms.TextBox txtProxyAddress;
        private System.Windows.Forms.TextBox txtProxyPort;
        private System.Windows.Forms.TextBox txtProxyUser;
        private System.Windows.Forms.TextBox txtProxyPwd;
        private System.Windows.Forms.Button BtnOK;
        private System.ComponentModel.IContainer components = null;

        public ProxySettings()
        {
            InitializeComponent();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (txtProxyAddress.Text.Trim() == "")
            {
                MessageBox.Show("Please Enter Proxy Address", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The port is trimmed both before the check and when stored, so " 8080 " is saved as
            // "8080". Nothing here checks its range.
            if (Utilities.IsNumeric(txtProxyPort.Text.Trim()) == false)
            {
                MessageBox.Show("Please Enter Valid Proxy Port", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Utilities.ProxyAddress = txtProxyAddress.Text.Trim();
            Utilities.ProxyPort = txtProxyPort.Text.Trim();
            // The user name and password may be left empty, in which case empty strings are
            // stored; only the user name is trimmed.
            Utilities.ProxyUser = txtProxyUser.Text.Trim();
            Utilities.ProxyPwd = txtProxyPwd.Text;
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

        /// <summary>
        /// AcceptButton lets Enter run BtnOK_Click, and the password box masks its text with '*'.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpProxy = new System.Windows.Forms.GroupBox();
            this.lblProxyAddress = new System.Windows.Forms.Label();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.lblProxyUser = new System.Windows.Forms.Label();
            this.lblProxyPwd = new System.Windows.Forms.Label();
            this.txtProxyAddress = new System.Windows.Forms.TextBox();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.txtProxyUser = new System.Windows.Forms.TextBox();
            this.txtProxyPwd = new System.Windows.Forms.TextBox();
            this.BtnOK = new System.Windows.Forms.Button();
            this.grpProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpProxy
            // 
            this.grpProxy.Controls.Add(this.lblProxyAddress);
            this.grpProxy.Controls.Add(this.txtProxyAddress);
            this.grpProxy.Controls.Add(this.lblProxyPort);
            this.grpProxy.Controls.Add(this.txtProxyPort);
            this.grpProxy.Controls.Add(this.lblProxyUser);
            this.grpProxy.Controls.Add(this.txtProxyUser);
            this.grpProxy.Controls.Add(this.lblProxyPwd);
            this.grpProxy.Controls.Add(this.txtProxyPwd);
            this.grpProxy.Controls.Add(this.BtnOK);
            this.grpProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpProxy.Location = new System.Drawing.Point(6, 2);
            this.grpProxy.Name = "grpProxy";
            this.grpProxy.Size = new System.Drawing.Size(300, 160);
            this.grpProxy.TabIndex = 0;
            this.grpProxy.TabStop = false;
            this.grpProxy.Text = "Proxy Settings";
            // 
            // lblProxyAddress
            // 
            this.lblProxyAddress.AutoSize = true;
            this.lblProxyAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxyAddress.Location = new System.Drawing.Point(10, 27);
            this.lblProxyAddress.Name = "lblProxyAddress";
            this.lblProxyAddress.Size = new System.Drawing.Size(74, 13);
            this.lblProxyAddress.TabIndex = 0;
            this.lblProxyAddress.Text = "Proxy Address";
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProxyAddress.Location = new System.Drawing.Point(110, 24);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Size = new System.Drawing.Size(175, 20);
            this.txtProxyAddress.TabIndex = 1;
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxyPort.Location = new System.Drawing.Point(10, 53);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(26, 13);
            this.lblProxyPort.TabIndex = 2;
            this.lblProxyPort.Text = "Port";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProxyPort.Location = new System.Drawing.Point(110, 50);
            this.txtProxyPort.Name = "txtProxyPort";
            this.txtProxyPort.Size = new System.Drawing.Size(60, 20);
            this.txtProxyPort.TabIndex = 3;
            // 
            // lblProxyUser
            // 
            this.lblProxyUser.AutoSize = true;
            this.lblProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxyUser.Location = new System.Drawing.Point(10, 79);
            this.lblProxyUser.Name = "lblProxyUser";
            this.lblProxyUser.Size = new System.Drawing.Size(60, 13);
            this.lblProxyUser.TabIndex = 4;
            this.lblProxyUser.Text = "User Name";
            // 
            // txtProxyUser
            // 
            this.txtProxyUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProxyUser.Location = new System.Drawing.Point(110, 76);
            this.txtProxyUser.Name = "txtProxyUser";
            this.txtProxyUser.Size = new System.Drawing.Size(175, 20);
            this.txtProxyUser.TabIndex = 5;
            // 
            // lblProxyPwd
            // 
            this.lblProxyPwd.AutoSize = true;
            this.lblProxyPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxyPwd.Location = new System.Drawing.Point(10, 105);
            this.lblProxyPwd.Name = "lblProxyPwd";
            this.lblProxyPwd.Size = new System.Drawing.Size(53, 13);
            this.lblProxyPwd.TabIndex = 6;
            this.lblProxyPwd.Text = "Password";
            // 
            // txtProxyPwd
            // 
            this.txtProxyPwd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProxyPwd.Location = new System.Drawing.Point(110, 102);
            this.txtProxyPwd.Name = "txtProxyPwd";
            this.txtProxyPwd.PasswordChar = '*';
            this.txtProxyPwd.Size = new System.Drawing.Size(175, 20);
            this.txtProxyPwd.TabIndex = 7;
            // 
            // BtnOK
            // 
            this.BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnOK.Location = new System.Drawing.Point(125, 130);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(54, 23);
            this.BtnOK.TabIndex = 8;
            this.BtnOK.Text = "OK";
            this.BtnOK.UseVisualStyleBackColor = true;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // ProxySettings
            // 
            this.AcceptButton = this.BtnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 168);
            this.ControlBox = false;
            this.Controls.Add(this.grpProxy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ProxySettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proxy Settings";
            this.grpProxy.ResumeLayout(false);
            this.grpProxy.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
