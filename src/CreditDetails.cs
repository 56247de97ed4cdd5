/*
 * A WinForms user control that shows the account's current overdraft and balance, and a grid of
 * credit history for a chosen date range. On load, it asks Utilities for a pipe-separated status
 * string and splits it into the two status labels. The Search button sends both picker dates as
 * short-date strings to Utilities.GetOverDraftDetails, then reads the returned XML into a DataSet
 * and binds its "Credit" table to the grid. Errors in either handler are caught and shown in a
 * message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;

namespace SmsPlusDesktop
{
	public class CreditDetails : UserControl
	{
		private System.Windows.Forms.TabControl CreditControl;
		private System.Windows.Forms.TabPage CreditTab;
		private System.Windows.Forms.DataGridView dgCreditDetails;
		private System.Windows.Forms.Label lblshowCreditDetails;
		private System.Windows.Forms.GroupBox credtSearch;
		private System.Windows.Forms.DateTimePicker ddCreditTo;
		private System.Windows.Forms.DateTimePicker ddCreditFrom;
		private System.Windows.Forms.Button BtnSearchCredt;
		private System.Windows.Forms.Label lblcrdtTo;
		private System.Windows.Forms.Label lblcrdtfrom;
		private System.Windows.Forms.GroupBox grpcrdtstatus;
		private System.Windows.Forms.Label lblBalVal;
		private System.Windows.Forms.Label lbloverdraftVal;
		private System.Windows.Forms.Label lblCrdtBal;
		private System.Windows.Forms.Label lbloutstanding;

		private System.ComponentModel.IContainer components = null;
		DataSet ds = null;
		/// <summary>
		/// Static, so every instance shares it; each successful search replaces it.
		/// </summary>
		public static DataTable dtSource = new System.Data.DataTable();
		public CreditDetails()
		{
			InitializeComponent();
		}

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
			this.CreditControl = new System.Windows.Forms.TabControl();
			this.CreditTab = new System.Windows.Forms.TabPage();
			this.dgCreditDetails = new System.Windows.Forms.DataGridView();
			this.lblshowCreditDetails = new System.Windows.Forms.Label();
			this.credtSearch = new System.Windows.Forms.GroupBox();
			this.ddCreditTo = new System.Windows.Forms.DateTimePicker();
			this.ddCreditFrom = new System.Windows.Forms.DateTimePicker();
			this.BtnSearchCredt = new System.Windows.Forms.Button();
			this.lblcrdtTo = new System.Windows.Forms.Label();
			this.lblcrdtfrom = new System.Windows.Forms.Label();
			this.grpcrdtstatus = new System.Windows.Forms.GroupBox();
			this.lblBalVal = new System.Windows.Forms.Label();
			this.lbloverdraftVal = new System.Windows.Forms.Label();
			this.lblCrdtBal = new System.Windows.Forms.Label();
			this.lbloutstanding = new System.Windows.Forms.Label();
			this.CreditControl.SuspendLayout();
			this.CreditTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCreditDetails)).BeginInit();
			this.credtSearch.SuspendLayout();
			this.grpcrdtstatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// CreditControl
			// 
			this.CreditControl.Controls.Add(this.CreditTab);
			this.CreditControl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CreditControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CreditControl.Location = new System.Drawing.Point(3, 3);
			this.CreditControl.Name = "CreditControl";
			this.CreditControl.SelectedIndex = 0;
			this.CreditControl.Size = new System.Drawing.Size(558, 382);
			this.CreditControl.TabIndex = 1;
			// 
			// CreditTab
			// 
			this.CreditTab.Controls.Add(this.dgCreditDetails);
			this.CreditTab.Controls.Add(this.lblshowCreditDetails);
			this.CreditTab.Controls.Add(this.credtSearch);
			this.CreditTab.Controls.Add(this.grpcrdtstatus);
			this.CreditTab.Location = new System.Drawing.Point(4, 24);
			this.CreditTab.Name = "CreditTab";
			this.CreditTab.Padding = new System.Windows.Forms.Padding(3);
			this.CreditTab.Size = new System.Drawing.Size(550, 354);
			this.CreditTab.TabIndex = 0;
			this.CreditTab.Text = "Credit Details";
			this.CreditTab.UseVisualStyleBackColor = true;
			// 
			// dgCreditDetails
			// 
			this.dgCreditDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgCreditDetails.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgCreditDetails.Location = new System.Drawing.Point(7, 140);
			this.dgCreditDetails.MultiSelect = false;
			this.dgCreditDetails.Name = "dgCreditDetails";
			this.dgCreditDetails.ReadOnly = true;
			this.dgCreditDetails.Size = new System.Drawing.Size(534, 175);
			this.dgCreditDetails.TabIndex = 7;
			// 
			// lblshowCreditDetails
			// 
			this.lblshowCreditDetails.AutoSize = true;
			this.lblshowCreditDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblshowCreditDetails.ForeColor = System.Drawing.Color.RoyalBlue;
			this.lblshowCreditDetails.Location = new System.Drawing.Point(5, 122);
			this.lblshowCreditDetails.Name = "lblshowCreditDetails";
			this.lblshowCreditDetails.Size = new System.Drawing.Size(94, 15);
			this.lblshowCreditDetails.TabIndex = 6;
			this.lblshowCreditDetails.Text = "Credit Details";
			// 
			// credtSearch
			// 
			this.credtSearch.Controls.Add(this.ddCreditTo);
			this.credtSearch.Controls.Add(this.ddCreditFrom);
			this.credtSearch.Controls.Add(this.BtnSearchCredt);
			this.credtSearch.Controls.Add(this.lblcrdtTo);
			this.credtSearch.Controls.Add(this.lblcrdtfrom);
			this.credtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.credtSearch.Location = new System.Drawing.Point(294, 16);
			this.credtSearch.Name = "credtSearch";
			this.credtSearch.Size = new System.Drawing.Size(225, 100);
			this.credtSearch.TabIndex = 5;
			this.credtSearch.TabStop = false;
			this.credtSearch.Text = " Search Category  ";
			// 
			// ddCreditTo
			// 
			this.ddCreditTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ddCreditTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.ddCreditTo.Location = new System.Drawing.Point(79, 47);
			this.ddCreditTo.Name = "ddCreditTo";
			this.ddCreditTo.Size = new System.Drawing.Size(140, 20);
			this.ddCreditTo.TabIndex = 4;
			// 
			// ddCreditFrom
			// 
			this.ddCreditFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ddCreditFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.ddCreditFrom.Location = new System.Drawing.Point(79, 20);
			this.ddCreditFrom.Name = "ddCreditFrom";
			this.ddCreditFrom.Size = new System.Drawing.Size(140, 20);
			this.ddCreditFrom.TabIndex = 3;
			// 
			// BtnSearchCredt
			// 
			this.BtnSearchCredt.Cursor = System.Windows.Forms.Cursors.Hand;
			this.BtnSearchCredt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BtnSearchCredt.Location = new System.Drawing.Point(79, 73);
			this.BtnSearchCredt.Name = "BtnSearchCredt";
			this.BtnSearchCredt.Size = new System.Drawing.Size(57, 23);
			this.BtnSearchCredt.TabIndex = 2;
			this.BtnSearchCredt.Text = "Search";
			this.BtnSearchCredt.UseVisualStyleBackColor = true;
			this.BtnSearchCredt.Click += new System.EventHandler(this.BtnSearchCredt_Click);
			// 
			// lblcrdtTo
			// 
			this.lblcrdtTo.AutoSize = true;
			this.lblcrdtTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblcrdtTo.Location = new System.Drawing.Point(7, 51);
			this.lblcrdtTo.Name = "lblcrdtTo";
			this.lblcrdtTo.Size = new System.Drawing.Size(46, 13);
			this.lblcrdtTo.TabIndex = 1;
			this.lblcrdtTo.Text = "Date To";
			// 
			// lblcrdtfrom
			// 
			this.lblcrdtfrom.AutoSize = true;
			this.lblcrdtfrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblcrdtfrom.Location = new System.Drawing.Point(7, 24);
			this.lblcrdtfrom.Name = "lblcrdtfrom";
			this.lblcrdtfrom.Size = new System.Drawing.Size(56, 13);
			this.lblcrdtfrom.TabIndex = 0;
			this.lblcrdtfrom.Text = "Date From";
			// 
			// grpcrdtstatus
			// 
			this.grpcrdtstatus.Controls.Add(this.lblBalVal);
			this.grpcrdtstatus.Controls.Add(this.lbloverdraftVal);
			this.grpcrdtstatus.Controls.Add(this.lblCrdtBal);
			this.grpcrdtstatus.Controls.Add(this.lbloutstanding);
			this.grpcrdtstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpcrdtstatus.Location = new System.Drawing.Point(29, 16);
			this.grpcrdtstatus.Name = "grpcrdtstatus";
			this.grpcrdtstatus.Size = new System.Drawing.Size(244, 100);
			this.grpcrdtstatus.TabIndex = 4;
			this.grpcrdtstatus.TabStop = false;
			this.grpcrdtstatus.Text = " Credit Status  ";
			// 
			// lblBalVal
			// 
			this.lblBalVal.AutoSize = true;
			this.lblBalVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBalVal.Location = new System.Drawing.Point(114, 50);
			this.lblBalVal.Name = "lblBalVal";
			this.lblBalVal.Size = new System.Drawing.Size(51, 13);
			this.lblBalVal.TabIndex = 4;
			this.lblBalVal.Text = "Bal value";
			// 
			// lbloverdraftVal
			// 
			this.lbloverdraftVal.AutoSize = true;
			this.lbloverdraftVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbloverdraftVal.Location = new System.Drawing.Point(146, 24);
			this.lbloverdraftVal.Name = "lbloverdraftVal";
			this.lbloverdraftVal.Size = new System.Drawing.Size(52, 13);
			this.lbloverdraftVal.TabIndex = 3;
			this.lbloverdraftVal.Text = "OD value";
			// 
			// lblCrdtBal
			// 
			this.lblCrdtBal.AutoSize = true;
			this.lblCrdtBal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCrdtBal.Location = new System.Drawing.Point(6, 50);
			this.lblCrdtBal.Name = "lblCrdtBal";
			this.lblCrdtBal.Size = new System.Drawing.Size(85, 13);
			this.lblCrdtBal.TabIndex = 2;
			this.lblCrdtBal.Text = "Credit Balance : ";
			// 
			// lbloutstanding
			// 
			this.lbloutstanding.AutoSize = true;
			this.lbloutstanding.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbloutstanding.Location = new System.Drawing.Point(6, 24);
			this.lbloutstanding.Name = "lbloutstanding";
			this.lbloutstanding.Size = new System.Drawing.Size(120, 13);
			this.lbloutstanding.TabIndex = 1;
			this.lbloutstanding.Text = "Outstanding Overdraft : ";
			// 
			// CreditDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.CreditControl);
			this.Name = "CreditDetails";
			this.Size = new System.Drawing.Size(564, 388);
			this.Load += new System.EventHandler(this.CreditDetails_Load);
			this.CreditControl.ResumeLayout(false);
			this.CreditTab.ResumeLayout(false);
			this.CreditTab.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCreditDetails)).EndInit();
			this.credtSearch.ResumeLayout(false);
			this.credtSearch.PerformLayout();
			this.grpcrdtstatus.ResumeLayout(false);
			this.grpcrdtstatus.PerformLayout();
			this.ResumeLayout(false);
		}

		private void CreditDetails_Load(object sender, EventArgs e)
		{
			try
			{
				string creditDetails = Utilities.getCreditDetails();

				// The string is split at the first pipe, e.g. "50|120" gives overdraft "50" and
				// balance "120", and "1|2|3" gives "1" and "2|3". Without a pipe, the labels keep
				// their designer text.
				if (creditDetails.Contains("|"))
				{

					string overdraft = creditDetails.Substring(0, creditDetails.IndexOf('|'));
					string balance = creditDetails.Substring(overdraft.Length + 1);

					lbloverdraftVal.Text = overdraft;
					lblBalVal.Text = balance;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error:" + ex.Message + ex.StackTrace, Utilities.CompanyName,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void BtnSearchCredt_Click(object sender, EventArgs e)
		{
			try
			{
				// ToShortDateString formats with the current culture's short date pattern, so the
				// strings sent depend on the machine's locale.
				string fromDate = this.ddCreditFrom.Value.ToShortDateString();
				string toDate = this.ddCreditTo.Value.ToShortDateString();

				string sResult = Utilities.GetOverDraftDetails(fromDate, toDate);
				if (sResult == "")
				{
					MessageBox.Show("There are no Records to display!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					dgCreditDetails.DataSource = null;
					return;
				}
				else
				{
					StringReader theReader = new StringReader(sResult);
					ds = new DataSet("CreditDetails");
					// DTDs are ignored and no resolver is set, so no external resources are
					// fetched while parsing.
					ds.ReadXml(XmlReader.Create(theReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null }));
					dtSource = ds.Tables["Credit"];
					dgCreditDetails.DataSource = dtSource;
					// The column indexes assume the Credit table has at least seven columns in
					// this order; columns 0 and 3 are hidden.
					dgCreditDetails.Columns[0].Visible = false;
					dgCreditDetails.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					dgCreditDetails.Columns[1].HeaderText = "Date";
					dgCreditDetails.Columns[2].HeaderText = "Credit Adjusted (€)";
					dgCreditDetails.Columns[3].Visible = false;
					dgCreditDetails.Columns[4].HeaderText = "Overdraft Adjusted (€)";
					dgCreditDetails.Columns[5].HeaderText = "Balance (€)";
					dgCreditDetails.Columns[6].HeaderText = "Total Overdraft (€)";

				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error:" + ex.Message + ex.StackTrace, Utilities.CompanyName,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}
	}

}
