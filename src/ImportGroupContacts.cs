/*
 * Takes contacts typed one per line as "name,number", keeps only lines with exactly one comma, a
 * name of at most 25 characters and a second part that Utilities.IsNumeric accepts, and sends them
 * to Utilities.ADD_GroupImportContacts for the group in Utilities.GrpId. The reply is split into
 * an XML part, read into the static dtSource table, and a trailing response code that picks the
 * message shown. The form closes after any non-empty submission.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmsPlusDesktop
{
	public class ImportGroupContacts : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so the table read by the last import can still be reached after the form closes;
        /// each import replaces it.
        /// </summary>
        public static DataTable dtSource = new DataTable();
        private System.Windows.Forms.Button BtnGrpContImport;
        private System.Windows.Forms.RichTextBox richtxtgrpContact;
        public string FilteredMobile;
        private System.Windows.Forms.Label label1;
        public string ContResponse, XmlString;
        private DataSet ds = null;
        public int cnt = 0;

		private System.ComponentModel.IContainer components = null;
		public ImportGroupContacts()
		{			
           InitializeComponent();
		}
        private void BtnGrpContImport_Click(object sender, System.EventArgs e)
        {
            FilteredMobile = "";
            if (richtxtgrpContact.Text == "")
            {
                MessageBox.Show("Please Enter atleast one Contact Detail", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                string[] splt = richtxtgrpContact.Text.Split('\n');
                for (int i = 0; i < splt.Length; i++)
                {
                    string[] SplitStr = splt[i].Split(',');
                    // Lines with no comma or with extra commas are dropped without notice, e.g.
                    // "Ann,Lee,555" splits into three parts and is skipped.
                    if (SplitStr.Length == 2)
                    {
                        if ((SplitStr[0].Length <= 25) & (Utilities.IsNumeric(SplitStr[1])))
                        {
                            FilteredMobile += SplitStr[0] + "," + SplitStr[1] + "\n";
                        }
                    }
                }

                if (FilteredMobile != "")
                {
                    // Removes the trailing newline left by the loop so the split count matches the
                    // kept contacts, e.g. "A,1\nB,2\n" becomes "A,1\nB,2" and cnt becomes 2.
                    FilteredMobile = FilteredMobile.Substring(0, FilteredMobile.Length - 1);
                    string[] External_splt = FilteredMobile.Split('\n');
                    string xmlData = Utilities.ADD_GroupImportContacts(Utilities.GrpId, FilteredMobile);
                    // With "@@" present, the last six characters are cut off to get the XML and
                    // the last four are kept as the code, e.g. "<x/>@@1701" gives XmlString "<x/>"
                    // and ContResponse "1701"; otherwise ContResponse keeps its earlier value.
                    if (xmlData.Contains("@@"))
                    {
                        XmlString = xmlData.Substring(0, xmlData.Length - 6);
                        ContResponse = xmlData.Remove(0, xmlData.Length - 4);
                    }
                    else
                    {
                        XmlString = xmlData;
                    }
                    StringReader theReaderg = new StringReader(XmlString);
                    ds = new DataSet("Name");
                    ds.ReadXml(theReaderg);
                    dtSource = ds.Tables["Name"];
                    // Counts the lines sent, not anything the reply reports.
                    cnt = External_splt.Length;                 
                    // Any other code shows no message, but the form still closes below.
                    if (ContResponse == "1701")
                    {
                        MessageBox.Show(cnt + " Contacts Added Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (ContResponse == "1729")
                    {
                        MessageBox.Show("Invalid Contacts!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    richtxtgrpContact.Text = "";
                    xmlData = "";
                    XmlString = "";
                    Close();
                }
                else
                {
                    // Nothing passed the filter, so no request is sent.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportGroupContacts));
            this.BtnGrpContImport = new System.Windows.Forms.Button();
            this.richtxtgrpContact = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // BtnGrpContImport
            // 
            this.BtnGrpContImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnGrpContImport.Location = new System.Drawing.Point(163, 379);
            this.BtnGrpContImport.Name = "BtnGrpContImport";
            this.BtnGrpContImport.Size = new System.Drawing.Size(75, 23);
            this.BtnGrpContImport.TabIndex = 12;
            this.BtnGrpContImport.Text = "Import";
            this.BtnGrpContImport.UseVisualStyleBackColor = true;
            this.BtnGrpContImport.Click += new System.EventHandler(this.BtnGrpContImport_Click);
            // 
            // richtxtgrpContact
            // 
            this.richtxtgrpContact.Location = new System.Drawing.Point(57, 138);
            this.richtxtgrpContact.Name = "richtxtgrpContact";
            this.richtxtgrpContact.Size = new System.Drawing.Size(287, 236);
            this.richtxtgrpContact.TabIndex = 11;
            this.richtxtgrpContact.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(383, 120);
            this.label1.TabIndex = 14;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // ImportGroupContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 409);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BtnGrpContImport);
            this.Controls.Add(this.richtxtgrpContact);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ImportGroupContacts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Address Book Import ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
