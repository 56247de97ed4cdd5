/*
 * Lets the user type a message, turns each UTF-16 code unit into four uppercase hex digits, and
 * hands the result back through shared static fields on Utilities. Each edit updates a character
 * count and an estimated message count based on four digits per character. In Bulk format, the
 * UnicodeMessageLength already accumulated is added in first. Convert fills the read-only box, and
 * Set As Message copies that box to Utilities.UnicodeMessage and closes the form, so callers read
 * those fields after the form closes. The two radio buttons switch text direction and clear both
 * boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmsPlusDesktop
{
    public class unicodeData : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox unicode;
        private System.Windows.Forms.Button resetbtn;
        private System.Windows.Forms.RichTextBox unicodetxtBox;
        private System.Windows.Forms.Button convertbtn;
        private System.Windows.Forms.Label charIndicator;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button setUnicodeMessage;
        private System.Windows.Forms.Label MsgIndicator;
        private Label unicodeLen;
        private System.Windows.Forms.RadioButton arabicMsgRadioBtn;
        private RadioButton defaultMsgRadioBtn;
        private TextBox arabicMsgtxtBox;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Skin engine attached to this form on Load, with its skin file path built from Utilities
        /// values.
        /// </summary>
        private Sunisoft.IrisSkin.SkinEngine skinEngine1
          = new Sunisoft.IrisSkin.SkinEngine();
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            unicode = new System.Windows.Forms.GroupBox();
            this.arabicMsgtxtBox = new System.Windows.Forms.TextBox();
            this.arabicMsgRadioBtn = new System.Windows.Forms.RadioButton();
            this.defaultMsgRadioBtn = new System.Windows.Forms.RadioButton();
            this.unicodeLen = new System.Windows.Forms.Label();
            this.MsgIndicator = new System.Windows.Forms.Label();
            this.setUnicodeMessage = new System.Windows.Forms.Button();
            resetbtn = new System.Windows.Forms.Button();
            unicodetxtBox = new System.Windows.Forms.RichTextBox();
            convertbtn = new System.Windows.Forms.Button();
            charIndicator = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            unicode.SuspendLayout();
            this.SuspendLayout();
            // 
            // unicode
            // 
            unicode.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            unicode.Controls.Add(this.arabicMsgtxtBox);
            unicode.Controls.Add(this.arabicMsgRadioBtn);
            unicode.Controls.Add(this.defaultMsgRadioBtn);
            unicode.Controls.Add(this.unicodeLen);
            unicode.Controls.Add(this.MsgIndicator);
            unicode.Controls.Add(this.setUnicodeMessage);
            unicode.Controls.Add(resetbtn);
            unicode.Controls.Add(unicodetxtBox);
            unicode.Controls.Add(convertbtn);
            unicode.Controls.Add(charIndicator);
            unicode.Controls.Add(label3);
            unicode.Controls.Add(label1);
            unicode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            unicode.Location = new System.Drawing.Point(11, 4);
            unicode.Name = "unicode";
            unicode.Size = new System.Drawing.Size(436, 401);
            unicode.TabIndex = 0;
            unicode.TabStop = false;
            unicode.Text = "Unicode Converter";

            // 
            // arabicMsgtxtBox
            // 
            this.arabicMsgtxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.arabicMsgtxtBox.Location = new System.Drawing.Point(24, 58);
            this.arabicMsgtxtBox.MaxLength = 250;
            this.arabicMsgtxtBox.Multiline = true;
            this.arabicMsgtxtBox.Name = "arabicMsgtxtBox";
            this.arabicMsgtxtBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.arabicMsgtxtBox.Size = new System.Drawing.Size(388, 96);
            this.arabicMsgtxtBox.TabIndex = 0;
            this.arabicMsgtxtBox.TextChanged += new System.EventHandler(this.arabicMsgtxtBox_TextChanged);
            // 
            // arabicMsgRadioBtn
            // 
            this.arabicMsgRadioBtn.AutoSize = true;
            this.arabicMsgRadioBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.arabicMsgRadioBtn.Location = new System.Drawing.Point(292, 15);
            this.arabicMsgRadioBtn.Name = "arabicMsgRadioBtn";
            this.arabicMsgRadioBtn.Size = new System.Drawing.Size(106, 17);
            this.arabicMsgRadioBtn.TabIndex = 2;
            this.arabicMsgRadioBtn.Text = "Arabic Messsage";
            this.arabicMsgRadioBtn.UseVisualStyleBackColor = true;
            this.arabicMsgRadioBtn.CheckedChanged += new System.EventHandler(this.arabicMsgRadioBtn_CheckedChanged);
            // 
            // defaultMsgRadioBtn
            // 
            this.defaultMsgRadioBtn.AutoSize = true;
            this.defaultMsgRadioBtn.Checked = true;
            this.defaultMsgRadioBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.defaultMsgRadioBtn.Location = new System.Drawing.Point(177, 15);
            this.defaultMsgRadioBtn.Name = "defaultMsgRadioBtn";
            this.defaultMsgRadioBtn.Size = new System.Drawing.Size(104, 17);
            this.defaultMsgRadioBtn.TabIndex = 1;
            this.defaultMsgRadioBtn.TabStop = true;
            this.defaultMsgRadioBtn.Text = "Normal Message";
            this.defaultMsgRadioBtn.UseVisualStyleBackColor = true;
            this.defaultMsgRadioBtn.CheckedChanged += new System.EventHandler(this.defaultMsgRadioBtn_CheckedChanged);
            // 
            // unicodeLen
            // 
            this.unicodeLen.AutoSize = true;
            this.unicodeLen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.unicodeLen.Location = new System.Drawing.Point(21, 340);
            this.unicodeLen.Name = "unicodeLen";
            this.unicodeLen.Size = new System.Drawing.Size(135, 13);
            this.unicodeLen.TabIndex = 6;
            this.unicodeLen.Text = "Unicode Message Length :";
            // 
            // MsgIndicator
            // 
            this.MsgIndicator.AutoSize = true;
            this.MsgIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.MsgIndicator.Location = new System.Drawing.Point(21, 168);
            this.MsgIndicator.Name = "MsgIndicator";
            this.MsgIndicator.Size = new System.Drawing.Size(113, 13);
            this.MsgIndicator.TabIndex = 5;
            this.MsgIndicator.Text = "Number  Of Message :";
            this.MsgIndicator.Visible = false;

            // 
            // setUnicodeMessage
            // 
            this.setUnicodeMessage.BackColor = System.Drawing.SystemColors.Control;
            this.setUnicodeMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.setUnicodeMessage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(111)))), ((int)(((byte)(140)))));
            this.setUnicodeMessage.FlatAppearance.BorderSize = 2;
            this.setUnicodeMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.setUnicodeMessage.Location = new System.Drawing.Point(315, 368);
            this.setUnicodeMessage.Name = "setUnicodeMessage";
            this.setUnicodeMessage.Size = new System.Drawing.Size(97, 27);
            this.setUnicodeMessage.TabIndex = 7;
            this.setUnicodeMessage.Text = "Set As Message";
            this.setUnicodeMessage.UseVisualStyleBackColor = false;
            this.setUnicodeMessage.Click += new System.EventHandler(this.setUnicodeMessage_Click);
            // 
            // resetbtn
            // 
            resetbtn.BackColor = System.Drawing.SystemColors.Control;
            resetbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            resetbtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(111)))), ((int)(((byte)(140)))));
            resetbtn.FlatAppearance.BorderSize = 2;
            resetbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            resetbtn.Location = new System.Drawing.Point(267, 368);
            resetbtn.Name = "resetbtn";
            resetbtn.Size = new System.Drawing.Size(46, 27);
            resetbtn.TabIndex = 6;
            resetbtn.Text = "Reset";
            resetbtn.UseVisualStyleBackColor = false;
            resetbtn.Click += new System.EventHandler(this.resetbtn_Click);
            // 
            // unicodetxtBox
            // 
            unicodetxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            unicodetxtBox.Location = new System.Drawing.Point(24, 232);
            unicodetxtBox.Name = "unicodetxtBox";
            unicodetxtBox.ReadOnly = true;
            unicodetxtBox.Size = new System.Drawing.Size(388, 96);
            unicodetxtBox.TabIndex = 4;
            unicodetxtBox.Text = "";
            // 
            // convertbtn
            // 
            convertbtn.BackColor = System.Drawing.SystemColors.Control;
            convertbtn.Cursor = System.Windows.Forms.Cursors.Hand;
            convertbtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(111)))), ((int)(((byte)(140)))));
            convertbtn.FlatAppearance.BorderSize = 2;
            convertbtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            convertbtn.Location = new System.Drawing.Point(208, 368);
            convertbtn.Name = "convertbtn";
            convertbtn.Size = new System.Drawing.Size(56, 27);
            convertbtn.TabIndex = 5;
            convertbtn.Text = "Convert";
            convertbtn.UseVisualStyleBackColor = false;
            convertbtn.Click += new System.EventHandler(this.convertbtn_Click);
            // 
            // charIndicator
            // 
            charIndicator.AutoSize = true;
            charIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            charIndicator.Location = new System.Drawing.Point(275, 168);
            charIndicator.Name = "charIndicator";
            charIndicator.Size = new System.Drawing.Size(127, 13);
            charIndicator.TabIndex = 3;
            charIndicator.Text = "Number Of Characters : 0";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            label3.Location = new System.Drawing.Point(21, 206);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(93, 13);
            label3.TabIndex = 2;
            label3.Text = "Unicode Message";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            label1.Location = new System.Drawing.Point(21, 33);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 13);
            label1.TabIndex = 0;
            label1.Text = "Type Message";
            // 
            // unicodeData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 416);
            this.Controls.Add(unicode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "unicodeData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Unicode Message";
            this.Load += new System.EventHandler(this.unicodeData_Load);
            unicode.ResumeLayout(false);
            unicode.PerformLayout();
            this.ResumeLayout(false);

        }

        public unicodeData()
        {

            InitializeComponent();

        }
        private void unicodeData_Load(object sender, EventArgs e)
        {
            // Opening the form clears the shared count and message, so closing it without Set As
            // Message leaves Utilities.UnicodeMessage empty. The input starts left-to-right, even
            // though the designer set right-to-left, to match the Normal option that is checked by
            // default.
            skinEngine1.SerialNumber = Utilities.skinSerial;
            skinEngine1.AddForm(this);
            skinEngine1.SkinFile = Application.StartupPath + Utilities.skinpath + Utilities.Skin + ".ssk";
            Utilities.UnicodeMessageCount = 0;
            Utilities.UnicodeMessage = "";
            arabicMsgtxtBox.RightToLeft = RightToLeft.No;
            arabicMsgtxtBox.ScrollBars = ScrollBars.Vertical;
            if (arabicMsgRadioBtn.Checked)
                label1.Text = "Type Arabic Message";
            else
                label1.Text = "Type Normal Message";
        }

        private void convertbtn_Click(object sender, EventArgs e)
        {
            // Whitespace-only input counts as empty, but other input is converted untrimmed, so
            // its spaces are kept.
            if (arabicMsgtxtBox.Text.Trim() == "")
            {
                MessageBox.Show("Please Enter Message.", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                unicodetxtBox.Text = ConvertToUnicode(arabicMsgtxtBox.Text);
                unicodeLen.Text = "Unicode Message Length :" + unicodetxtBox.Text.Length;
            }
        }

        /// <summary>
        /// Pads each code unit's hex form to four digits, so the output is always four times the
        /// input length. For example, 'A' (0x41) gives "0041", and a character above U+FFFF, being
        /// two code units, gives two groups. Empty input returns an empty string.
        /// </summary>
        public string ConvertToUnicode(string unicodeString)
        {
            System.Text.StringBuilder final = new System.Text.StringBuilder();
            char[] ch = unicodeString.ToCharArray();
            for (int i = 0; i < ch.Length; i++)
            {
                int ic = ch[i];
                string letter = ic.ToString("X");
                if (letter.Length == 1)
                    letter = "000" + letter;
                else if (letter.Length == 2)
                    letter = "00" + letter;
                else if (letter.Length == 3)
                    letter = "0" + letter;
                final.Append(letter);
            }
            return final.ToString();
        }

        private void arabicMsgtxtBox_TextChanged(object sender, EventArgs e)
        {
            MsgIndicator.Visible = true;
            // A conversion of the earlier text no longer matches, so it has to be made again.
            unicodetxtBox.Text = "";
            unicodeLen.Text = "Unicode Message Length :";
            int totalChar = 0;
            int digits, remainder, parts;
            if (!arabicMsgRadioBtn.Checked)
            {
                // Normal mode counts with Utilities.charCount, which can exceed Text.Length. Once
                // the count reaches 250, the text is shortened by the excess: Length 240 with a
                // count of 255 keeps 250 - 15 = 235 characters. Assigning Text raises TextChanged
                // again, which recounts.
                totalChar = Utilities.charCount(arabicMsgtxtBox.Text);
                if (totalChar >= 250 && arabicMsgtxtBox.Text.Length <= 250)
                {
                    arabicMsgtxtBox.Text = arabicMsgtxtBox.Text.Substring(0, 250 - (totalChar - arabicMsgtxtBox.Text.Length));

                }
                totalChar = Utilities.charCount(arabicMsgtxtBox.Text);
            }
            else
            {
                // Arabic mode counts code units directly.
                totalChar = arabicMsgtxtBox.Text.Length;
            }
            if (Utilities.MsgFormat == "Bulk")
            {
                charIndicator.Text = "No Of Characters :" + totalChar;
                // Four hex digits per character, plus the length accumulated by earlier Set As
                // Message clicks in Bulk format.
                digits = totalChar * 4 + Utilities.UnicodeMessageLength;
                // Up to 280 digits (70 characters) counts as one message. Beyond that, parts of
                // 268 digits are rounded up: 300 digits gives 300 / 268 = 1 with remainder 32, so
                // 2 parts. Zero digits falls through to the else branch and gives 0 parts.
                if (digits <= 280 && digits != 0)
                {
                    Utilities.UnicodeMessageCount = 1;
                    MsgIndicator.Text = "Message Count : 1";
                }
                else
                {
                    remainder = digits % 268;
                    parts = digits / 268;
                    if (remainder != 0)
                    {
                        parts++;
                    }
                    MsgIndicator.Text = "Message Count : " + parts;
                    Utilities.UnicodeMessageCount = parts;

                }
            }
            else
            {
                charIndicator.Text = "No Of Characters :" + totalChar;
                // Outside Bulk format, any previously set length is ignored.
                digits = totalChar * 4;

                if (digits <= 280 && digits != 0)
                {
                    Utilities.UnicodeMessageCount = 1;
                    MsgIndicator.Text = "Message Count : 1";
                }
                else
                {
                    remainder = digits % 268;
                    parts = digits / 268;
                    if (remainder != 0)
                    {
                        parts++;
                    }
                    MsgIndicator.Text = "Message Count : " + parts;
                    Utilities.UnicodeMessageCount = parts;

                }
            }
        }

        /// <summary>
        /// An empty box means Convert has not run since the last edit, because TextChanged clears
        /// it. Bulk format adds the converted length to a running total so later counts include
        /// earlier pieces, while other formats replace the total.
        /// </summary>
        private void setUnicodeMessage_Click(object sender, EventArgs e)
        {
            Utilities.UnicodeMessage = "";
            if (unicodetxtBox.Text != "")
            {
                if (Utilities.MsgFormat == "Bulk")
                {
                    Utilities.UnicodeMessageLength += unicodetxtBox.Text.Length;
                }
                else
                {
                    Utilities.UnicodeMessageLength = unicodetxtBox.Text.Length;
                }
                Utilities.UnicodeMessage = unicodetxtBox.Text;
                this.Close();
            }
            else
            {
                MessageBox.Show("Please Enter Message And Click Convert Button To Convert It Into Unicode Message.", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void resetbtn_Click(object sender, EventArgs e)
        {
            // Bulk format keeps the accumulated shared values, and only other formats clear them.
            if (Utilities.MsgFormat != "Bulk")
            {
                Utilities.UnicodeMessageCount = 0;
                Utilities.UnicodeMessage = "";
                Utilities.UnicodeMessageLength = 0;
            }
            // If the Normal option was not already checked, this runs its CheckedChanged handler,
            // which also clears the boxes.
            defaultMsgRadioBtn.Checked = true;
            arabicMsgtxtBox.RightToLeft = RightToLeft.No;
            arabicMsgtxtBox.ScrollBars = ScrollBars.Vertical;
            arabicMsgtxtBox.Text = "";

            unicodetxtBox.Text = "";
            unicodeLen.Text = "Unicode Message Length :";
            MsgIndicator.Visible = false;
            charIndicator.Text = "Number Of Characters : 0";
        }

        /// <summary>
        /// Switching options raises CheckedChanged on both buttons, and the Checked test ignores
        /// the one being cleared. Emptying the input raises TextChanged, which recounts for the new
        /// mode.
        /// </summary>
        private void defaultMsgRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (defaultMsgRadioBtn.Checked)
            {
                Utilities.UniArabic = false;
                label1.Text = "Type Normal Message";
                arabicMsgtxtBox.Text = "";
                arabicMsgtxtBox.ScrollBars = ScrollBars.None;
                unicodetxtBox.Text = "";
                unicodeLen.Text = "Unicode Message Length :";
                arabicMsgtxtBox.RightToLeft = RightToLeft.No;
                arabicMsgtxtBox.ScrollBars = ScrollBars.Vertical;


            }
        }

        private void arabicMsgRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (arabicMsgRadioBtn.Checked)
            {
                // Utilities.UniArabic records the chosen mode for code outside this form, and the
                // input switches to right-to-left.
                Utilities.UniArabic = true;
                label1.Text = "Type Arabic Message";
                arabicMsgtxtBox.Text = "";
                unicodetxtBox.Text = "";
                arabicMsgtxtBox.ScrollBars = ScrollBars.None;
                unicodeLen.Text = "Unicode Message Length :";
                arabicMsgtxtBox.RightToLeft = RightToLeft.Yes;
                arabicMsgtxtBox.ScrollBars = ScrollBars.Vertical;
            }
        }


    }
}
