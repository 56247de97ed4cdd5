/*
 * Everything happens in the Import click. It keeps each pasted line that Utilities.IsNumeric
 * accepts and sends the kept lines with Utilities.DistListId to Utilities.ADD_DListImportContacts
 * as one newline-joined string. It then reads a status code from the last four characters of the
 * reply. The public fields FilteredMobile, ContResponse and cnt hold that run's results on the
 * form object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmsPlusDesktop
{
	/// <summary>
	/// Takes pasted mobile numbers, one a line, keeps the valid ones and sends them to the server
	/// for the distribution list in Utilities.DistListId.
	/// </summary>
	public class ImportDListContacts : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button BtnDListContImport;
        private System.Windows.Forms.RichTextBox richtxtDListContact;
        public string FilteredMobile;
        private System.Windows.Forms.Label label1;
        public string ContResponse;
        public int cnt = 0;

		private System.ComponentModel.IContainer components = null;
		public ImportDListContacts()
		{
           InitializeComponent();
		}
        private void BtnDListContImport_Click(object sender, System.EventArgs e)
        {
            FilteredMobile = "";
            // Only a completely empty box is refused here; a box of spaces or blank lines goes on
            // to the filter.
            if (richtxtDListContact.Text == "")
            {
                MessageBox.Show("Please Enter atleast one Contact Detail", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // A line is kept only if it is a number; any other line is dropped without a
                // message.
                string[] splt = richtxtDListContact.Text.Split('\n');
                for (int i = 0; i < splt.Length; i++)
                {
                    if (Utilities.IsNumeric(splt[i]))
                    {
                        FilteredMobile += splt[i] + "\n";
                    }
                }

                if (FilteredMobile != "")
                {
                    // Drops the "\n" appended after the last kept line, so pasted lines "98765",
                    // "abc", "91234" become "98765\n91234" and split back into two entries.
                    FilteredMobile = FilteredMobile.Substring(0, FilteredMobile.Length - 1);
                    string[] External_splt = FilteredMobile.Split('\n');
                    string xmlData = Utilities.ADD_DListImportContacts(Utilities.DistListId, FilteredMobile);
                    // The code is taken only when the reply contains "@@". Remove keeps the last
                    // four characters, so a reply ending in "@@1701" gives "1701". Otherwise
                    // ContResponse keeps its earlier value.
                    if (xmlData.Contains("@@"))
                    {
                        ContResponse = xmlData.Remove(0, xmlData.Length - 4);
                    }
                    // cnt counts the lines kept here, not anything the server reports, and it is
                    // the number the success message shows.
                    cnt = External_splt.Length;
                    // For any code other than "1701" or "1729" no message appears, yet the box is
                    // still cleared and the form closed.
                    if (ContResponse == "1701")
                    {
                        MessageBox.Show(cnt + " Contacts Added Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (ContResponse == "1729")
                    {
                        MessageBox.Show("Invalid Contacts!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    richtxtDListContact.Text = "";
                    Close();
                }
                else
                {
                    // When no line passed the check, the server is never called.
                    MessageBox.Show("0 Contacts Added Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
            }
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnDListContImport = new System.Windows.Forms.Button();
            this.richtxtDListContact = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnDListContImport
            // 
            this.BtnDListContImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDListContImport.Location = new System.Drawing.Point(163, 379);
            this.BtnDListContImport.Name = "BtnDListContImport";
            this.BtnDListContImport.Size = new System.Drawing.Size(75, 23);
            this.BtnDListContImport.TabIndex = 12;
            this.BtnDListContImport.Text = "Import";
            this.BtnDListContImport.UseVisualStyleBackColor = true;
            this.BtnDListContImport.Click += new System.EventHandler(this.BtnDListContImport_Click);
            // 
            // richtxtDListContact
            // 
            this.richtxtDListContact.Location = new System.Drawing.Point(57, 138);
            this.richtxtDListContact.Name = "richtxtDListContact";
            this.richtxtDListContact.Size = new System.Drawing.Size(287, 236);
            this.richtxtDListContact.TabIndex = 11;
            this.richtxtDListContact.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(383, 120);
            this.label1.TabIndex = 14;
            this.label1.Text = "Enter one mobile number a line\r\nfor example:\r\n9876543210\r\n9123456789\r\n\r\nThe number may have digits only; any other line is\r\nleft out.";
            // 
            // ImportDListContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 409);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BtnDListContImport);
            this.Controls.Add(this.richtxtDListContact);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportDListContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Distribution List Import ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
