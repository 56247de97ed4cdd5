/*
 * Manages the address book in two tabs: groups with their contacts, and distribution lists with
 * their numbers. Each action calls a Utilities method that returns XML, sometimes followed by "@@"
 * and a four-character status code. The handler splits the reply, reads the XML into a new
 * DataSet, takes its "Name" table into the static dtSource, and rebinds the combo box or grid.
 * String fields carry ids between handlers: gid and lid are read from the combo boxes, and cID is
 * set by a grid Edit click and later read by the contact update. Binding a combo box fires its
 * SelectedIndexChanged handler, which fetches the selected item's rows and lays out the grid
 * columns by position: designer columns come first, bound columns after.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Services;
using System.Data;
using System.Windows.Forms;
using System.Web;
using System.IO;


namespace SmsPlusDesktop
{
    public partial class AddressBook : UserControl
    {
       

        /// <summary>
        /// Holds the ids of the checked contact rows, collected by BtnContDelete_Click. That
        /// handler clears it first, so it never keeps ids from an earlier delete.
        /// </summary>
        public ArrayList arrText = new ArrayList();
        /// <summary>
        /// Static, so every AddressBook instance shares one field. Each handler replaces it with
        /// the newest "Name" table. A control keeps the table it was bound to, so overwriting the
        /// field does not change what is already shown.
        /// </summary>
        public static DataTable dtSource = new DataTable();
        /// <summary>
        /// Holds the ids of the checked distribution-list rows, collected by
        /// BtnDlistContDelete_Click and cleared at the start of each run.
        /// </summary>
        public ArrayList arrDlCont = new ArrayList();
        /// <summary>
        /// Replaced by a new DataSet on every parse. ReadXml infers tables from the XML, and the
        /// handlers take only the table named "Name". If the reply makes no such table,
        /// Tables["Name"] returns null and the bound control is cleared.
        /// </summary>
        DataSet ds = null;
        /// <summary>
        /// One ToolTip instance serves every button and link that the constructor registers.
        /// </summary>
        ToolTip tooltiptab = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// InitializeComponent must run before the SetToolTip calls, because they need the buttons
        /// and links it creates.
        /// </summary>
        public AddressBook()
        {
            InitializeComponent();
            //Tool Tips for Group
            tooltiptab.SetToolTip(this.BtnAdd, "Click here to Add new Group");
            tooltiptab.SetToolTip(this.BtnReset, "Click here to Reset the values");
            tooltiptab.SetToolTip(this.BtnGrpModify, "Click here to modify the selected group");
            tooltiptab.SetToolTip(this.BtnGrpDelete, "Click here to Delete the Selected group");
            tooltiptab.SetToolTip(this.BtnGrpUpdate, "Click here to Update the Group");
            tooltiptab.SetToolTip(this.BtnContADD, "Click here to Add the contact for the Selected Group");
            tooltiptab.SetToolTip(this.BtnContDelete, "Click here to delete the Selected Contact");
            tooltiptab.SetToolTip(this.BtnContReset, "Click here to Reset the Contact Details");
            tooltiptab.SetToolTip(this.BtnContUpdate, "Click here to update the Contact Details");
            // Tool Tips for Distribution List
            tooltiptab.SetToolTip(this.BtnListAdd, "Click here to add new Distribution List");
            tooltiptab.SetToolTip(this.BtnListReset, "Click here to Reset the value");
            tooltiptab.SetToolTip(this.BtnListModify, "Click here to modify the selected distribution list");
            tooltiptab.SetToolTip(this.BtnListUpdate, "Click here to update the Distribution list");
            tooltiptab.SetToolTip(this.BtnListDelete, "Click here to delete the selected Distribution List");
            tooltiptab.SetToolTip(this.BtnDlistContDelete, "Click here to delete Selected Contact");
            tooltiptab.SetToolTip(this.lnlImportCont, "Click here to Add Contact for the selected DistributionList");
            tooltiptab.SetToolTip(this.lnkImportGrpContact, "Click here to Import Contact");
        }
        /// <summary>
        /// The public string fields below keep state from one event handler to the next. Several
        /// handlers write the same field, so each value belongs to whichever handler ran last.
        /// </summary>
        public string gName;
        public string GrpResponse;
        public string tempstr;
        public string newgname;
        public string oldgname;
        /// <summary>
        /// Group id read from ddGroup.SelectedValue just before each group or contact call.
        /// </summary>
        public string gid;
        public string xmldata;
        public string testcode;
        public string newcName;
        public string newCNo;
        /// <summary>
        /// Contact id taken from the hidden column 3 when a grid Edit or Delete link is clicked.
        /// BtnContUpdate_Click sends it, so an update needs an Edit click first.
        /// </summary>
        public string cID;
        public string ContResponse;
        /// <summary>
        /// XML part of the latest reply, with the trailing "@@" and status code removed when they
        /// are present. Reset to "" after each successful handler.
        /// </summary>
        public string XmlString;
        public string lname;
        public string newlname;
        /// <summary>
        /// Distribution list id read from ddList.SelectedValue before each list call.
        /// </summary>
        public string lid;
        public string ListResp;
        public string DListCId;
        public string DListResponse;
        /// <summary>
        /// The checked list-contact ids joined with "@@", rebuilt on each multi-delete.
        /// </summary>
        private string MultiDlistCId;
        /// <summary>
        /// The checked group-contact ids joined with "@@", rebuilt on each multi-delete.
        /// </summary>
        private string MultiContId;
        /// <summary>
        /// Checks the group name, asks the service to add it, rebinds ddGroup to the returned group
        /// table, and reports the status code.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Trim first, so a name of only spaces is rejected the same as an empty one.
                if (txtgrpName.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter GroupName", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The length limit applies to the trimmed text. A 22-character name with
                // surrounding spaces is still rejected.
                if (txtgrpName.Text.Trim().Length > 20)
                {
                    MessageBox.Show("GroupName should not contain more than 20 characters", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                gName = txtgrpName.Text.Trim();

                // The reply is expected to be the full group list as XML, optionally followed by
                // "@@" and a four-character status.
                xmldata = Utilities.ADDGroup(gName);
                // Only a reply that contains "@@" sets GrpResponse. A bare XML reply is parsed as
                // it is.
                if (xmldata.Contains("@@"))
                {
                    // Dropping six characters removes "@@" plus the four-character code. With
                    // "<x/>@@1701" (length 10), Substring(0, 4) gives "<x/>".
                    XmlString = xmldata.Substring(0, xmldata.Length - 6);
                    // Remove(0, Length - 4) keeps only the last four characters. With
                    // "<x/>@@1701", Remove(0, 6) leaves "1701".
                    GrpResponse = xmldata.Remove(0, xmldata.Length - 4);
                }
                else
                {
                    XmlString = xmldata;
                }
                // A StringReader lets DataSet.ReadXml parse the string in memory.
                StringReader sr = new StringReader(XmlString);
                ds = new DataSet("Name");
               
                ds.ReadXml(sr);
                dtSource = ds.Tables["Name"];
                // DisplayMember and ValueMember are set before DataSource. Binding fires
                // ddGroup_SelectedIndexChanged, and that handler needs SelectedValue to already be
                // the id column and not a DataRowView.
                ddGroup.DisplayMember = "sGroupName";
                ddGroup.ValueMember = "iGroupId";
                ddGroup.DataSource = dtSource;

                // Once the group table is bound again, a group is selected, so the contact import
                // link can be offered.
                lnkImportGrpContact.Visible = true;

                // The branches show the success message for "1701" and the duplicate-name message
                // for "1729". Any other code is shown as a service error.
                if (GrpResponse == "1701")
                {
                    MessageBox.Show("Group Added Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (GrpResponse == "1729")
                {
                    MessageBox.Show("Duplicate GroupName!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Service Error :" + GrpResponse, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Returns the group box to add mode: clears the name, hides Update and shows Add.
                txtgrpName.Text = "";
                BtnGrpUpdate.Visible = false;
                BtnAdd.Visible = true;
                xmldata = "";
                XmlString = "";
            }
            catch (Exception msg)
            {
                // Every exception is caught and shown with its stack trace, so a failing service
                // call or parse never closes the control.
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs when the control first loads. It hides the group actions, then fills ddGroup from
        /// the service, or puts the tab in its empty state.
        /// </summary>
        private void AddressBook_Load(object sender, EventArgs e)
        {
            try
            {
                lnkImportGrpContact.Visible = false;
                BtnGrpModify.Visible = false;
                BtnGrpDelete.Visible = false;
                ChkAll.Checked = false;
                chkAllDlist.Checked = false;
                // This local xmldata hides the field of the same name, so the field is left
                // untouched here.
                string xmldata = Utilities.getGroup();
                // A reply of "0" takes the empty path. Any other reply is parsed as the group
                // list.
                if (xmldata != "0")
                {
                    StringReader reader = new StringReader(xmldata);
                    ds = new DataSet("Name");
                    ds.ReadXml(reader);
                    dtSource = ds.Tables["Name"];
                   

                   ddGroup.DisplayMember = "sGroupName";
                  ddGroup.ValueMember = "iGroupId";
                   // Binding here fires ddGroup_SelectedIndexChanged, which loads the contacts of
                   // the first group into dataGridView1.
                   ddGroup.DataSource = dtSource;
                    
                    xmldata = "";

                    lnkImportGrpContact.Visible = true;
                }
                else
                {
                    // Setting DataSource to null unbinds the combo box. The selection handler then
                    // sees a null DataSource and only clears the label and the link.
                    ddGroup.DataSource = null;
                    lnkImportGrpContact.Visible = false;
                    BtnContDelete.Visible = false;
                    ChkAll.Visible = false;
                    // Columns 0 to 2 are the designer's checkbox, Edit and Delete columns. They
                    // are hidden so an empty grid shows no stray headers.
                    dataGridView1.Columns[0].Visible = false;
                    dataGridView1.Columns[1].Visible = false;
                    dataGridView1.Columns[2].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message + ex.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the contacts of the selected group into dataGridView1 and shows the group's Modify
        /// and Delete buttons. It also runs whenever ddGroup is rebound.
        /// </summary>
        private void ddGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ddGroup.DataSource is null after the last group is deleted or when the service
            // returns "0". In that case only the label and the import link are reset.
            if (ddGroup.DataSource != null)
            {
                lnkImportGrpContact.Visible = true;
                lblViewContact.Text = "Contact List For Group : ";

                // Unchecking a "Check All" box runs its CheckedChanged handler, which clears the
                // select cell on every row of its grid.
                ChkAll.Checked = false;
                chkAllDlist.Checked = false;
                BtnGrpModify.Visible = true;
                BtnGrpDelete.Visible = true;
                lblViewContact.Text += ddGroup.Text;

                // ValueMember is "iGroupId", so SelectedValue is the group id. This assumes an
                // item is selected, since ToString on a null value would throw.
                gid = ddGroup.SelectedValue.ToString();
                gName = ddGroup.Text;

                // An empty reply means the group has no contact rows, and the else branch hides
                // the grid's action columns.
                xmldata = Utilities.GetContact(gid);
                if (xmldata != "")
                {
                    StringReader reader = new StringReader(xmldata);
                    ds = new DataSet("Name");

                    ds.ReadXml(reader);

                    dtSource = ds.Tables["Name"];
                    // Binding appends the table's columns after the three designer columns, so the
                    // bound id, name and number land at indexes 3, 4 and 5.
                    dataGridView1.DataSource = dtSource;
                    // Name and number are read-only in the grid. They change only through the text
                    // boxes and the Update button.
                    dataGridView1.Columns[4].ReadOnly = true;
                    dataGridView1.Columns[5].ReadOnly = true;
                    dataGridView1.Columns[0].Visible = true;
                    dataGridView1.Columns[1].Visible = true;
                    dataGridView1.Columns[2].Visible = true;
                    dataGridView1.Columns[4].Width = 105;
                    dataGridView1.Columns[5].Width = 110;
                    // Column 3 holds the contact id. It stays hidden but is still read by the
                    // delete and edit handlers.
                    dataGridView1.Columns[3].Visible = false;
                    dataGridView1.Columns[4].HeaderText = "ContactName";
                    dataGridView1.Columns[5].HeaderText = "ContactNo";
                    ChkAll.Visible = true;
                   
                    // Sets the display order to checkbox, hidden id, name, number, Edit, Delete.
                    // The indexes used by the code do not change.
                    dataGridView1.Columns[0].DisplayIndex = 0;
                    dataGridView1.Columns[1].DisplayIndex = 4;
                    dataGridView1.Columns[2].DisplayIndex = 5;
                    dataGridView1.Columns[3].DisplayIndex = 1;
                    dataGridView1.Columns[4].DisplayIndex = 2;
                    dataGridView1.Columns[5].DisplayIndex = 3;
                    xmldata = "";
                    BtnContDelete.Visible = true;
                }
                else
                {
                    // Unbinding drops the bound columns. Only the three designer columns remain,
                    // and they are hidden.
                    dataGridView1.DataSource = null;
                    dataGridView1.Columns[0].Visible = false;
                    dataGridView1.Columns[1].Visible = false;
                    dataGridView1.Columns[2].Visible = false;
                    ChkAll.Visible = false;
                    BtnContDelete.Visible = false;
                }
            }
            else
            {
                lblViewContact.Text = " ";
                lnkImportGrpContact.Visible = false;
            }
        }

        /// <summary>
        /// Puts the group box into rename mode: the Update button replaces Add, and the text box is
        /// filled with the selected group's name.
        /// </summary>
        private void BtnGrpModify_Click(object sender, EventArgs e)
        {
            BtnGrpUpdate.Visible = true;
            BtnAdd.Visible = false;
            txtgrpName.Text = ddGroup.Text;
            ChkAll.Checked = false;
            chkAllDlist.Checked = false;
        }

        /// <summary>
        /// Leaves rename mode without calling the service, and unchecks both "Check All" boxes.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            txtgrpName.Text = "";
            BtnAdd.Visible = true;
            BtnGrpUpdate.Visible = false;
            ChkAll.Checked = false;
            chkAllDlist.Checked = false;
        }

        /// <summary>
        /// Sends the selected group's id with the new name, rebinds ddGroup to the returned list,
        /// and reports the status code.
        /// </summary>
        private void BtnGrpUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtgrpName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter GroupName", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The id comes from the combo box when Update is clicked. If the user picks
                // another group after Modify, that group is the one renamed.
                gid = ddGroup.SelectedValue.ToString();
                newgname = txtgrpName.Text.Trim();

                xmldata = Utilities.UpdateGroup(gid, newgname);
                // The reply has the same XML-plus-"@@"-code shape as the add reply, and it is
                // split the same way.
                if (xmldata.Contains("@@"))
                {
                    XmlString = xmldata.Substring(0, xmldata.Length - 6);
                    GrpResponse = xmldata.Remove(0, xmldata.Length - 4);
                }
                else
                {
                    XmlString = xmldata;
                }
                StringReader sr = new StringReader(XmlString);
                ds = new DataSet("Name");

                ds.ReadXml(sr);
                dtSource = ds.Tables["Name"];

                // Rebinding triggers ddGroup_SelectedIndexChanged, which reloads the contact grid
                // for the newly selected group.
                ddGroup.DisplayMember = "sGroupName";
                ddGroup.ValueMember = "iGroupId";
                ddGroup.DataSource = dtSource;

                if (GrpResponse == "1701")
                {
                    MessageBox.Show("Group Updated Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (GrpResponse == "1729")
                {
                    MessageBox.Show("Duplicate GroupName!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Service Error :" + GrpResponse, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                txtgrpName.Text = "";
                BtnGrpUpdate.Visible = false;
                BtnAdd.Visible = true;
                xmldata = "";
                XmlString = "";
            }
            catch (Exception msg)
            {
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Confirms, deletes the selected group, then rebinds ddGroup to the remaining groups or
        /// clears the tab when the reply holds none.
        /// </summary>
        private void BtnGrpDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string message = "Are you sure to delete this group";
                string caption = Utilities.CompanyName;
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                // Nothing is sent unless the user answers Yes.
                DialogResult result = MessageBox.Show(message, caption, buttons);
                if (result == DialogResult.Yes)
                {
                    gid = ddGroup.SelectedValue.ToString();

                    xmldata = Utilities.DeleteGroup(gid);
                    if (xmldata.Contains("@@"))
                    {
                        XmlString = xmldata.Substring(0, xmldata.Length - 6);
                        GrpResponse = xmldata.Remove(0, xmldata.Length - 4);
                    }
                    else
                    {
                        XmlString = xmldata;
                    }
                    // An empty XML part, or "0", takes the empty path. Any other value is parsed
                    // as the remaining groups.
                    if (XmlString != "" && XmlString != "0")
                    {
                        StringReader sr = new StringReader(XmlString);
                        ds = new DataSet("Name");

                        ds.ReadXml(sr);
                        dtSource = ds.Tables["Name"];

                        ddGroup.DisplayMember = "sGroupName";
                        ddGroup.ValueMember = "iGroupId";
                        ddGroup.DataSource = dtSource;
                        lnkImportGrpContact.Visible = true;
                        xmldata = "";
                        XmlString = "";
                    }
                    else
                    {
                        lnkImportGrpContact.Visible = false;
                        // Unbinding makes the selection handler take its null-source branch. The
                        // grid's designer columns are hidden directly here.
                        ddGroup.DataSource = null;
                        dataGridView1.Columns[0].Visible = false;
                        dataGridView1.Columns[1].Visible = false;
                        dataGridView1.Columns[2].Visible = false;
                    }
                    // Only "1701" shows the success message. The delete reply has no duplicate
                    // case.
                    if (GrpResponse == "1701")
                    {
                        MessageBox.Show("Group Deleted Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Service Error :" + GrpResponse, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Clears the contact fields and returns to add mode. It also ends an edit that a grid Edit
        /// click started.
        /// </summary>
        private void BtnContReset_Click(object sender, EventArgs e)
        {
            BtnContADD.Visible = true;
            BtnContUpdate.Visible = false;
            txtcontName.Text = "";
            txtContNum.Text = "";
            ChkAll.Checked = false;
            chkAllDlist.Checked = false;
        }

        /// <summary>
        /// Checks the edited name and number, sends them for the contact stored in cID, rebinds the
        /// grid to the returned contacts, and reports the status code.
        /// </summary>
        private void BtnContUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtcontName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Contact Name", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txtContNum.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Contact Number", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Utilities.IsNumeric decides which numbers are accepted. The text is trimmed
                // before the check, the same as before sending.
                if (Utilities.IsNumeric(txtContNum.Text.Trim()) == false)
                {
                    MessageBox.Show("Please Enter Valid Contact Number.", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                newcName = txtcontName.Text.Trim();
                newCNo = txtContNum.Text.Trim();
                // The contact stays in the group selected in ddGroup when Update is clicked.
                gid = ddGroup.SelectedValue.ToString();

                // Packs id, name and number into one "@@"-separated string. For id 12, name "Shop"
                // and number 5551234, this gives "12@@Shop@@5551234".
                string ParamStr = cID + "@@" + newcName + "@@" + newCNo;

                xmldata = Utilities.UpdateContact(ParamStr, gid);
                if (xmldata.Contains("@@"))
                {
                    XmlString = xmldata.Substring(0, xmldata.Length - 6);
                    ContResponse = xmldata.Remove(0, xmldata.Length - 4);
                }
                else
                {
                    XmlString = xmldata;
                }
                StringReader sr = new StringReader(XmlString);
                ds = new DataSet("Name");

                ds.ReadXml(sr);
                dtSource = ds.Tables["Name"];
                // Rebinding recreates the bound columns, so the layout below is set again. The
                // designer columns' visibility is not changed here.
                dataGridView1.DataSource = dtSource;
                dataGridView1.Columns[4].ReadOnly = true;
                dataGridView1.Columns[5].ReadOnly = true;
                dataGridView1.Columns[4].Width = 105;
                dataGridView1.Columns[5].Width = 110;
                dataGridView1.Columns[3].Visible = false;
                dataGridView1.Columns[4].HeaderText = "ContactName";
                dataGridView1.Columns[5].HeaderText = "ContactNo";
                dataGridView1.Columns[0].DisplayIndex = 0;
                dataGridView1.Columns[1].DisplayIndex = 4;
                dataGridView1.Columns[2].DisplayIndex = 5;
                dataGridView1.Columns[3].DisplayIndex = 1;
                dataGridView1.Columns[4].DisplayIndex = 2;
                dataGridView1.Columns[5].DisplayIndex = 3;
                // "1701" shows the updated message and "1729" the duplicate message. Any other
                // code is a service error.
                if (ContResponse == "1701")
                {
                    MessageBox.Show("Contact Updated Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (ContResponse == "1729")
                {
                    MessageBox.Show("Duplicate Contact!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Service Error :" + ContResponse, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Whatever the status, the form returns to add mode and the text boxes are
                // cleared.
                BtnContADD.Visible = true;
                BtnContUpdate.Visible = false;
                BtnContDelete.Visible = true;

                txtcontName.Text = "";
                txtContNum.Text = "";
                xmldata = "";
                XmlString = "";
               
            }
            catch (Exception msg)
            {
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes every contact whose select box is checked in one service call, then rebinds the
        /// grid to what remains.
        /// </summary>
        private void BtnContDelete_Click(object sender, EventArgs e)
        {
            MultiContId = "";
            arrText.Clear();
            try
            {
                foreach (DataGridViewRow dataitem in dataGridView1.Rows)
                {
                    // A checkbox cell's Value is null until it is set. The lowercase compare
                    // matches both a bool true, whose ToString is "True", and the string "true".
                    if (dataitem.Cells[0].Value != null && dataitem.Cells[0].Value.ToString().ToLower() == "true")
                    {
                        // Column 3 is the hidden bound contact id column.
                        arrText.Add(dataitem.Cells[3].Value.ToString());
                    }
                }
                // The confirmation is asked for only when at least one row is checked.
                if (arrText.Count == 0)
                {
                    MessageBox.Show("Please Select one record to delete!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Each id is followed by "@@". For ids 4 and 9 the loop builds "4@@9@@".
                for (int Count = 0; Count < arrText.Count; Count++)
                {
                    MultiContId = MultiContId + arrText[Count].ToString() + "@@";
                }
                // Drops the final "@@", so "4@@9@@" becomes "4@@9". Because arrText is not empty
                // here, the string is always at least three characters long.
                MultiContId = MultiContId.Substring(0, MultiContId.Length - 2);
                string message = "Are you sure to delete this Contact";
                string caption = Utilities.CompanyName;
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                if (result == DialogResult.Yes)
                {
                    // The group id is read only after the user confirms.
                    gid = ddGroup.SelectedValue.ToString();

                    // The argument order is group id first, then ids. DeleteDListContact takes its
                    // ids first.
                    xmldata = Utilities.DeleteContact(gid, MultiContId);
                    if (xmldata.Contains("@@"))
                    {
                        XmlString = xmldata.Substring(0, xmldata.Length - 6);
                        ContResponse = xmldata.Remove(0, xmldata.Length - 4);
                    }
                    else
                    {
                        XmlString = xmldata;
                    }
                    // With no contacts left, the grid is unbound and the delete button and "Check
                    // All" box are hidden.
                    if (XmlString != "" && XmlString != "0")
                    {
                        StringReader sr = new StringReader(XmlString);
                        ds = new DataSet("Name");

                        ds.ReadXml(sr);
                        dtSource = ds.Tables["Name"];
                        dataGridView1.DataSource = dtSource;
                        dataGridView1.Columns[4].ReadOnly = true;
                        dataGridView1.Columns[5].ReadOnly = true;
                        dataGridView1.Columns[0].Visible = true;
                        dataGridView1.Columns[1].Visible = true;
                        dataGridView1.Columns[2].Visible = true;
                        dataGridView1.Columns[4].Width = 105;
                        dataGridView1.Columns[5].Width = 110;
                        dataGridView1.Columns[3].Visible = false;
                        dataGridView1.Columns[4].HeaderText = "ContactName";
                        dataGridView1.Columns[5].HeaderText = "ContactNo";
                        dataGridView1.Columns[0].DisplayIndex = 0;
                        dataGridView1.Columns[1].DisplayIndex = 4;
                        dataGridView1.Columns[2].DisplayIndex = 5;
                        dataGridView1.Columns[3].DisplayIndex = 1;
                        dataGridView1.Columns[4].DisplayIndex = 2;
                        dataGridView1.Columns[5].DisplayIndex = 3;
                        BtnContDelete.Visible = true;
                    }
                    else
                    {
                        // The grid is cleared here as well when the reply carries no XML part.
                        dataGridView1.DataSource = null;
                        dataGridView1.Columns[0].Visible = false;
                        dataGridView1.Columns[1].Visible = false;
                        dataGridView1.Columns[2].Visible = false;
                        BtnContDelete.Visible = false;
                        ChkAll.Visible = false;
                    }
                    if (ContResponse == "1701")
                    {
                        MessageBox.Show("Contact Deleted Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Service Error :" + ContResponse, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    BtnContADD.Visible = true;
                    BtnContUpdate.Visible = false;
                    txtcontName.Text = "";
                    txtContNum.Text = "";
                    xmldata = "";
                    XmlString = "";
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the new contact's name and number, adds it to the selected group, rebinds the
        /// grid to the returned contacts, and reports the status code.
        /// </summary>
        private void BtnContADD_Click(object sender, EventArgs e)
        {
            // Both "Check All" boxes are cleared before validating. Their handlers uncheck every
            // row in both grids, even when validation stops the add.
            ChkAll.Checked = false;
            chkAllDlist.Checked = false;
            try
            {
                if (txtcontName.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Contact Name", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The name limit is checked after trimming.
                if (txtcontName.Text.Trim().Length > 30)
                {
                    MessageBox.Show("ContactName should not contain more than 30 characters", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (txtContNum.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Contact Number", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (Utilities.IsNumeric(txtContNum.Text.Trim()) == false)
                {
                    MessageBox.Show("Please Enter Valid Contact Number.", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                newcName = txtcontName.Text.Trim();
                newCNo = txtContNum.Text.Trim();
                gid = ddGroup.SelectedValue.ToString();

                // The add request has no id part: the name and number joined by "@@", such as
                // "Shop@@5551234".
                string ParamStr = newcName + "@@" + newCNo;

                xmldata = Utilities.AddContact(ParamStr, gid);
                if (xmldata.Contains("@@"))
                {
                    XmlString = xmldata.Substring(0, xmldata.Length - 6);
                    ContResponse = xmldata.Remove(0, xmldata.Length - 4);
                }
                else
                {
                    XmlString = xmldata;
                }
                // An empty XML part leaves the grid unbound with its action columns, "Check All"
                // box and delete button hidden.
                if (XmlString != "")
                {
                    StringReader sr = new StringReader(XmlString);
                    ds = new DataSet("Name");

                    ds.ReadXml(sr);
                    dtSource = ds.Tables["Name"];
                    dataGridView1.DataSource = dtSource;
                    dataGridView1.Columns[4].ReadOnly = true;
                    dataGridView1.Columns[5].ReadOnly = true;
                    dataGridView1.Columns[4].Width = 105;
                    dataGridView1.Columns[5].Width = 110;
                    dataGridView1.Columns[3].Visible = false;
                    dataGridView1.Columns[4].HeaderText = "ContactName";
                    dataGridView1.Columns[5].HeaderText = "ContactNo";
                    dataGridView1.Columns[0].DisplayIndex = 0;
                    dataGridView1.Columns[1].DisplayIndex = 4;
                    dataGridView1.Columns[2].DisplayIndex = 5;
                    dataGridView1.Columns[3].DisplayIndex = 1;
                    dataGridView1.Columns[4].DisplayIndex = 2;
                    dataGridView1.Columns[5].DisplayIndex = 3;
                    // The designer columns are shown again, since adding the first contact to an
                    // empty group must bring them back.
                    dataGridView1.Columns[0].Visible = true;
                    dataGridView1.Columns[1].Visible = true;
                    dataGridView1.Columns[2].Visible = true;
                }
                else
                {
                    dataGridView1.DataSource = null;
                    dataGridView1.Columns[0].Visible = false;
                    dataGridView1.Columns[1].Visible = false;
                    dataGridView1.Columns[2].Visible = false;
                    ChkAll.Visible = false;
                    BtnContDelete.Visible = false;
                }
                // "1701" reports success and "1729" a duplicate. Any other code is a service
                // error.
                if (ContResponse == "1701")
                {
                    MessageBox.Show("Contact Added Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (ContResponse == "1729")
                {
                    MessageBox.Show("Duplicate Contact!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Service Error :" + ContResponse, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The delete button is shown whatever the reply, even when the grid was cleared
                // above.
                BtnContADD.Visible = true;
                BtnContUpdate.Visible = false;
                BtnContDelete.Visible = true;

                txtcontName.Text = "";
                txtContNum.Text = "";
                xmldata = "";
                XmlString = "";
                
            }
            catch (Exception msg)
            {
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads the numbers of the selected distribution list into dataGridView2 and shows the
        /// list's Modify and Delete buttons. It also runs whenever ddList is rebound.
        /// </summary>
        private void ddList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ddList.DataSource != null)
            {
                lnlImportCont.Visible = true;
                ChkAll.Checked = false;
                chkAllDlist.Checked = false;
                // Stores the selected list id in the shared Utilities.DistListId.
                // lnlImportCont_LinkClicked sets it again before opening the import dialog.
                Utilities.DistListId = ddList.SelectedValue.ToString();
                lblDistList.Text = "List Name : ";

                BtnListDelete.Visible = true;
                BtnListModify.Visible = true;

                lblDistList.Text += ddList.Text;

                lid = ddList.SelectedValue.ToString();
                lname = ddList.Text;

                xmldata = Utilities.GetDListContact(lid);
                // Both an empty reply and "0" take the empty path that hides the grid's action
                // columns.
                if (xmldata != "" && xmldata != "0")
                { 
                StringReader sr = new StringReader(xmldata);
                ds = new DataSet("Name");

                ds.ReadXml(sr);
                dtSource = ds.Tables["Name"];
                // The designer adds columns 0 and 1, the checkbox and the Delete link. The bound
                // id and number follow at indexes 2 and 3.
                dataGridView2.DataSource = dtSource;
                dataGridView2.Columns[0].Visible = true;
                dataGridView2.Columns[1].Visible = true;
                dataGridView2.Columns[3].ReadOnly = true;
                // Column 2 is the bound id that the delete handlers read. It is hidden from view.
                dataGridView2.Columns[2].Visible = false;
                dataGridView2.Columns[3].Width = 100;
                dataGridView2.Columns[3].HeaderText = "MobileNo";
                // Sets the display order to checkbox, hidden id, number, Delete.
                dataGridView2.Columns[0].DisplayIndex = 0;
                dataGridView2.Columns[1].DisplayIndex = 3;
                dataGridView2.Columns[2].DisplayIndex = 1;
                dataGridView2.Columns[3].DisplayIndex = 2;
                xmldata = "";
                BtnDlistContDelete.Visible = true;
                chkAllDlist.Visible = true;
                }
                else
                {
                    // Unbinding removes the bound columns, so only columns 0 and 1 are hidden
                    // here.
                    dataGridView2.DataSource = null;
                     chkAllDlist.Visible = false;
                    dataGridView2.Columns[0].Visible = false;
                    dataGridView2.Columns[1].Visible = false;
                    BtnDlistContDelete.Visible = false;
                }
            }
            else
            {
                lnlImportCont.Visible = false;
                lblDistList.Text = "";
            }
        }

        /// <summary>
        /// Checks the list name, asks the service to add it, rebinds ddList to the returned lists,
        /// and reports the status code.
        /// </summary>
        private void BtnListAdd_Click(object sender, EventArgs e)
        {
             ChkAll.Checked = false;
             chkAllDlist.Checked = false;
            try
            {
                if (txtlistname.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter DistributionList Name", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The limit of 25 matches the text box's MaxLength, so after trimming it only
                // catches text set from code.
                if (txtlistname.Text.Trim().Length > 25)
                {
                    MessageBox.Show("DistributionList Name Should not be more than 25 characters", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                lname = txtlistname.Text.Trim();

                xmldata = Utilities.ADD_Dlist(lname);
                if (xmldata.Contains("@@"))
                {
                    XmlString = xmldata.Substring(0, xmldata.Length - 6);
                    // The status goes into GrpResponse, the same field the group handlers use.
                    GrpResponse = xmldata.Remove(0, xmldata.Length - 4);
                }
                else
                {
                    XmlString = xmldata;
                }

                StringReader sr = new StringReader(XmlString);
                ds = new DataSet("Name");

                ds.ReadXml(sr);
                dtSource = ds.Tables["Name"];
                // Display and value members are set before DataSource, so
                // ddList_SelectedIndexChanged sees the list id as SelectedValue when binding fires
                // it.
                ddList.DisplayMember = "sDistrName";
                ddList.ValueMember = "iDistrId";
                ddList.DataSource = dtSource;
                if (GrpResponse == "1701")
                {
                    MessageBox.Show("Distribution List Added Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (GrpResponse == "1729")
                {
                    MessageBox.Show("Duplicate Distribution List!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Service Error :" + GrpResponse, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                txtlistname.Text = "";
                xmldata = "";
                XmlString = "";
            }
            catch (Exception msg)
            {
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Puts the list box into rename mode with the selected list's trimmed name. It makes no
        /// service call.
        /// </summary>
        private void BtnListModify_Click(object sender, EventArgs e)
        {
            BtnListUpdate.Visible = true;
            BtnListAdd.Visible = false;
            txtlistname.Text = ddList.Text.Trim();
        }

        /// <summary>
        /// Sends the selected list id with the new name, rebinds ddList to the returned lists, and
        /// reports the status code.
        /// </summary>
        private void BtnListUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtlistname.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter DistributionList Name", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                lid = ddList.SelectedValue.ToString();
                newlname = txtlistname.Text.Trim();

                xmldata = Utilities.UpdateDlist(lid, newlname);
                if (xmldata.Contains("@@"))
                {
                    XmlString = xmldata.Substring(0, xmldata.Length - 6);
                    // The list status is kept in ListResp, apart from the group and contact status
                    // fields.
                    ListResp = xmldata.Remove(0, xmldata.Length - 4);
                }
                else
                {
                    XmlString = xmldata;
                }

                StringReader sr = new StringReader(XmlString);
                ds = new DataSet("Name");

                ds.ReadXml(sr);
                dtSource = ds.Tables["Name"];
                ddList.DisplayMember = "sDistrName";
                ddList.ValueMember = "iDistrId";
                ddList.DataSource = dtSource;
                // "1701" shows the updated message and "1729" the duplicate message. Any other
                // code is a service error.
                if (ListResp == "1701")
                {
                    MessageBox.Show("Distribution List Updated Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (ListResp == "1729")
                {
                    MessageBox.Show("Duplicate Distribution List!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Service Error :" + ListResp, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                txtlistname.Text = "";
                BtnListAdd.Visible = true;
                BtnListUpdate.Visible = false;
                XmlString = "";
                xmldata = "";
            }
            catch (Exception msg)
            {
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Leaves rename mode and clears the list name without calling the service.
        /// </summary>
        private void BtnListReset_Click(object sender, EventArgs e)
        {
            txtlistname.Text = "";
            BtnListUpdate.Visible = false;
            BtnListAdd.Visible = true;
            ChkAll.Checked = false;
            chkAllDlist.Checked = false;
        }

        /// <summary>
        /// Confirms, deletes the selected distribution list, then rebinds ddList to the remaining
        /// lists or unbinds it.
        /// </summary>
        private void BtnListDelete_Click(object sender, EventArgs e)
        {
            try
            {
                string message = "Are you sure to delete this Distribution List";
                string caption = Utilities.CompanyName;
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result = MessageBox.Show(message, caption, buttons);
                if (result == DialogResult.Yes)
                {
                    lid = ddList.SelectedValue.ToString();

                    xmldata = Utilities.DeleteDlist(lid);
                    if (xmldata.Contains("@@"))
                    {
                        XmlString = xmldata.Substring(0, xmldata.Length - 6);
                        ListResp = xmldata.Remove(0, xmldata.Length - 4);
                    }
                    else
                    {
                        XmlString = xmldata;
                    }
                    // An empty XML part, or "0", means no lists remain. Unbinding ddList makes its
                    // selection handler hide the import link and clear the label.
                    if (XmlString != "" && XmlString != "0")
                    {
                        StringReader sr = new StringReader(XmlString);
                        ds = new DataSet("Name");

                        ds.ReadXml(sr);
                        dtSource = ds.Tables["Name"];
                        ddList.DisplayMember = "sDistrName";
                        ddList.ValueMember = "iDistrId";
                        ddList.DataSource = dtSource;
                        XmlString = "";
                        xmldata = "";
                    }
                    else
                    {
                        // Only the combo box is unbound here. The number grid keeps the rows it
                        // already had.
                        ddList.DataSource = null;
                    }
                    // Only "1701" shows the success message. Any other code is a service error.
                    if (ListResp == "1701")
                    {
                        MessageBox.Show("Distribution List Deleted Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Service Error :" + ListResp, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception msg)
            {
                MessageBox.Show("Error:" + msg.Message + msg.StackTrace, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the import dialog for the selected distribution list. After it closes, reloads
        /// that list's numbers into dataGridView2 as the selection handler does.
        /// </summary>
        private void lnlImportCont_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChkAll.Checked = false;
            chkAllDlist.Checked = false;
            // Sets the shared list id before the dialog is created, so it holds the current
            // selection when ImportDListContacts is shown.
            Utilities.DistListId = ddList.SelectedValue.ToString();
            ImportDListContacts imprt = new ImportDListContacts();
            // ShowDialog is modal, so the reload below runs only after the dialog closes.
            imprt.ShowDialog();

            //----------------- Get the DistributionList for the joined Distribution Id--------
            lblDistList.Text = "List Name : ";

            BtnListDelete.Visible = true;
            BtnListModify.Visible = true;

            lblDistList.Text += ddList.Text;

            lid = ddList.SelectedValue.ToString();
            lname = ddList.Text.Trim();
            xmldata = Utilities.GetDListContact(lid);
            // Both "" and "0" take the empty path, the same check that ddList_SelectedIndexChanged
            // uses.
            if (xmldata != "" && xmldata != "0")
            {
                StringReader sr = new StringReader(xmldata);
                ds = new DataSet("Name");

                ds.ReadXml(sr);
                dtSource = ds.Tables["Name"];
                dataGridView2.DataSource = dtSource;
                dataGridView2.Columns[0].Visible = true;
                dataGridView2.Columns[1].Visible = true;
                dataGridView2.Columns[3].ReadOnly = true;
                dataGridView2.Columns[2].Visible = false;
                dataGridView2.Columns[3].Width = 100;
                dataGridView2.Columns[3].HeaderText = "MobileNo";
                dataGridView2.Columns[0].DisplayIndex = 0;
                dataGridView2.Columns[1].DisplayIndex = 3;
                dataGridView2.Columns[2].DisplayIndex = 1;
                dataGridView2.Columns[3].DisplayIndex = 2;
                BtnDlistContDelete.Visible = true;
                chkAllDlist.Visible = true;
                xmldata = "";
            }
           
            else
            {
                dataGridView2.DataSource = null;
                dataGridView2.Columns[0].Visible = false;
                dataGridView2.Columns[1].Visible = false;
                BtnDlistContDelete.Visible = false;
                chkAllDlist.Visible = false;
            }
        }

        /// <summary>
        /// Deletes every checked number from the selected distribution list in one call, then
        /// rebinds dataGridView2. It has no try block, so a failing call is not caught here.
        /// </summary>
        private void BtnDlistContDelete_Click(object sender, EventArgs e)
        {
            MultiDlistCId = "";
            arrDlCont.Clear();
            foreach (DataGridViewRow dataitem2 in dataGridView2.Rows)
            {
                // Null is skipped because an untouched checkbox cell has no value. The lowercase
                // compare matches a bool true.
                if (dataitem2.Cells[0].Value != null && dataitem2.Cells[0].Value.ToString().ToLower() == "true")
                {
                    // Column 2 of this grid is the hidden bound id.
                    arrDlCont.Add(dataitem2.Cells[2].Value.ToString());
                }
            }
            if (arrDlCont.Count == 0)
            {
                MessageBox.Show("Please Select one record to delete!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            for (int Count = 0; Count < arrDlCont.Count; Count++)
            {
                MultiDlistCId = MultiDlistCId + arrDlCont[Count].ToString() + "@@";
            }
            // Removes the last "@@". For ids 3 and 8, "3@@8@@" becomes "3@@8".
            MultiDlistCId = MultiDlistCId.Substring(0, MultiDlistCId.Length - 2);
            string message = "Are you sure to delete this Contact";
            string caption = Utilities.CompanyName;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(message, caption, buttons);
            if (result == DialogResult.Yes)
            {
                lid = ddList.SelectedValue.ToString();

                // The argument order is ids first, then the list id. This is the reverse of
                // DeleteContact.
                xmldata = Utilities.DeleteDListContact(MultiDlistCId, lid);
                if (xmldata.Contains("@@"))
                {
                    XmlString = xmldata.Substring(0, xmldata.Length - 6);
                    DListResponse = xmldata.Remove(0, xmldata.Length - 4);
                }
                else
                {
                    XmlString = xmldata;
                }
                // With no XML part left, the grid is unbound and its action controls are hidden.
                if (XmlString != "" && XmlString != "0")
                {
                    StringReader sr = new StringReader(XmlString);
                    ds = new DataSet("Name");

                    ds.ReadXml(sr);
                    dtSource = ds.Tables["Name"];
                    dataGridView2.DataSource = dtSource;
                    dataGridView2.Columns[0].Visible = true;
                    dataGridView2.Columns[1].Visible = true;
                    dataGridView2.Columns[3].ReadOnly = true;
                    dataGridView2.Columns[2].Visible = false;
                    dataGridView2.Columns[3].Width = 100;
                    dataGridView2.Columns[3].HeaderText = "MobileNo";
                    dataGridView2.Columns[0].DisplayIndex = 0;
                    dataGridView2.Columns[1].DisplayIndex = 3;
                    dataGridView2.Columns[2].DisplayIndex = 1;
                    dataGridView2.Columns[3].DisplayIndex = 2;
                    chkAllDlist.Visible = true;
                    BtnDlistContDelete.Visible = true;
                }
                else
                {
                    dataGridView2.DataSource = null;
                    dataGridView2.Columns[0].Visible = false;
                    dataGridView2.Columns[1].Visible = false;
                    chkAllDlist.Visible = false;
                    BtnDlistContDelete.Visible = false;
                }
                // Only "1701" shows the success message. Any other code is a service error.
                if (DListResponse == "1701")
                {
                    MessageBox.Show("Contact Deleted Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Service Error :" + DListResponse, Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                xmldata = "";
                XmlString = "";
            }
        }

        /// <summary>
        /// Opens the group contact import dialog for the selected group. After it closes, reloads
        /// the group's contacts into dataGridView1 with the same layout as the selection handler.
        /// </summary>
        private void lnkImportGrpContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The selected group id is put in the shared Utilities.GrpId before the dialog is
            // created.
            Utilities.GrpId = ddGroup.SelectedValue.ToString();
            ImportGroupContacts imprt = new ImportGroupContacts();
            // Modal: the contact reload below waits until the import dialog closes.
            imprt.ShowDialog();

            //-----------------Get the Contact for the group Id-----------------------------
            lblViewContact.Text = "Contact List For Group : ";

            BtnGrpModify.Visible = true;
            BtnGrpDelete.Visible = true;

            lblViewContact.Text += ddGroup.Text;

            gid = ddGroup.SelectedValue.ToString();
            gName = ddGroup.Text;

            xmldata = Utilities.GetContact(gid);
            // Only an empty reply takes the empty path, as in ddGroup_SelectedIndexChanged.
            if (xmldata != "")
            {
                StringReader sr = new StringReader(xmldata);
                ds = new DataSet("Name");

                ds.ReadXml(sr);

                dtSource = ds.Tables["Name"];
                dataGridView1.DataSource = dtSource;
                dataGridView1.Columns[4].ReadOnly = true;
                dataGridView1.Columns[5].ReadOnly = true;
                dataGridView1.Columns[0].Visible = true;
                dataGridView1.Columns[1].Visible = true;
                dataGridView1.Columns[2].Visible = true;
                dataGridView1.Columns[4].Width = 105;
                dataGridView1.Columns[5].Width = 110;
                dataGridView1.Columns[3].Visible = false;
                dataGridView1.Columns[4].HeaderText = "ContactName";
                dataGridView1.Columns[5].HeaderText = "ContactNo";
                dataGridView1.Columns[0].DisplayIndex = 0;
                dataGridView1.Columns[1].DisplayIndex = 4;
                dataGridView1.Columns[2].DisplayIndex = 5;
                dataGridView1.Columns[3].DisplayIndex = 1;
                dataGridView1.Columns[4].DisplayIndex = 2;
                dataGridView1.Columns[5].DisplayIndex = 3;
                xmldata = "";
                BtnContDelete.Visible = true;
                ChkAll.Visible = true;
            }
            else
            {
                dataGridView1.DataSource = null;
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[1].Visible = false;
                dataGridView1.Columns[2].Visible = false;
                ChkAll.Visible = false;
                BtnContDelete.Visible = false;
            }
        }

        /// <summary>
        /// Reloads the data of the tab that is selected when the tab control is clicked. The tab is
        /// matched by its caption text.
        /// </summary>
        private void AddressTab_Click(object sender, EventArgs e)
        {
            ChkAll.Checked = false;
            chkAllDlist.Checked = false;
            // The compare uses the designer's tab Text values, "Group" and "DistributionList".
            // Renaming a tab's caption would stop it from being refreshed here.
            if (AddressTab.SelectedTab.Text == "Group")
            {
                lnkImportGrpContact.Visible = false;
                BtnGrpModify.Visible = false;
                BtnGrpDelete.Visible = false;
                string grpXml = Utilities.getGroup();
                // A reply of "0" takes the empty path. Any other reply is parsed and bound, which
                // fires the group selection handler.
                if (grpXml != "0")
                {
                    StringReader srgroup = new StringReader(grpXml);
                    ds = new DataSet("Name");

                    ds.ReadXml(srgroup);
                    dtSource = ds.Tables["Name"];

                    ddGroup.DisplayMember = "sGroupName";
                    ddGroup.ValueMember = "iGroupId";
                    ddGroup.DataSource = dtSource;
                    grpXml = "";

                    lnkImportGrpContact.Visible = true;
                }
                else
                {
                    ddGroup.DataSource = null;
                    lnkImportGrpContact.Visible = false;
                    BtnContDelete.Visible = false;
                    ChkAll.Visible = false;
                    dataGridView1.Columns[0].Visible = false;
                    dataGridView1.Columns[1].Visible = false;
                    dataGridView1.Columns[2].Visible = false;
                }
            }
            else if (AddressTab.SelectedTab.Text == "DistributionList")
            {
                // The distribution list reply is bound to ddList, which fires
                // ddList_SelectedIndexChanged to load the first list's numbers.
                xmldata = Utilities.GetDList();
                if (xmldata != "0")
                {

                    StringReader srdlist = new StringReader(xmldata);
                    ds = new DataSet("Name");

                    ds.ReadXml(srdlist);
                    dtSource = ds.Tables["Name"];
                    ddList.DisplayMember = "sDistrName";
                    ddList.ValueMember = "iDistrId";
                    ddList.DataSource = dtSource;
                    
                    lnlImportCont.Visible = true;
                    xmldata = "";
                }
                else
                {
                    // Unbinding ddList sends its selection handler to the null branch, which hides
                    // the import link and clears the label.
                    ddList.DataSource = null;
                    BtnDlistContDelete.Visible = false;
                    chkAllDlist.Visible = false;
                    dataGridView2.Columns[0].Visible = false;    
                    dataGridView2.Columns[1].Visible = false;
                    lnlImportCont.Visible = false;
                }
            }
        }

        /// <summary>
        /// Acts on clicks in the Edit and Delete link columns of the contact grid. Edit loads the
        /// row into the text boxes, and Delete removes that one contact.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row and column come from the current cell, not from the event arguments. They
            // are the cell that the click made current.
            int currentMouseOverRow = dataGridView1.CurrentCellAddress.Y;
            int currentmouseOverColumn = dataGridView1.CurrentCellAddress.X;
            // Column 0 is the checkbox. Its value may be null and it needs no action, so it is
            // skipped before any Value.ToString call.
            if (currentmouseOverColumn != 0)
            {
                // The link cells hold "Edit" or "Delete", the column texts that
                // dataGridView_DataBindingComplete copies into every link cell.
                if (dataGridView1.Rows[currentMouseOverRow].Cells[currentmouseOverColumn].Value.ToString() == "Edit")
                {
                    BtnContUpdate.Visible = true;
                    BtnContADD.Visible = false;
                    // Stores the contact id so that BtnContUpdate_Click sends the change for this
                    // row.
                    cID = dataGridView1.Rows[currentMouseOverRow].Cells[3].Value.ToString();
                    txtcontName.Text = dataGridView1.Rows[currentMouseOverRow].Cells[4].Value.ToString();
                    txtContNum.Text = dataGridView1.Rows[currentMouseOverRow].Cells[5].Value.ToString();
                }
                else if (dataGridView1.Rows[currentMouseOverRow].Cells[currentmouseOverColumn].Value.ToString() == "Delete")
                {
                    cID = dataGridView1.Rows[currentMouseOverRow].Cells[3].Value.ToString();
                    string message = "Are you sure to delete this Contact";
                    string caption = Utilities.CompanyName;
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    if (result == DialogResult.Yes)
                    {
                        gid = ddGroup.SelectedValue.ToString();

                        // A single id is sent in the same argument as the joined ids of the
                        // multi-delete.
                        xmldata = Utilities.DeleteContact(gid, cID);
                        if (xmldata.Contains("@@"))
                        {
                            XmlString = xmldata.Substring(0, xmldata.Length - 6);
                            ContResponse = xmldata.Remove(0, xmldata.Length - 4);
                        }
                        else
                        {
                            XmlString = xmldata;
                        }
                        if (XmlString != "" && XmlString != "0")
                        {
                            StringReader sr = new StringReader(XmlString);
                            ds = new DataSet("Name");

                            ds.ReadXml(sr);
                            dtSource = ds.Tables["Name"];
                            dataGridView1.DataSource = dtSource;
                            dataGridView1.Columns[4].ReadOnly = true;
                            dataGridView1.Columns[5].ReadOnly = true;
                            dataGridView1.Columns[0].Visible = true;
                            dataGridView1.Columns[1].Visible = true;
                            dataGridView1.Columns[2].Visible = true;
                            dataGridView1.Columns[4].Width = 105;
                            dataGridView1.Columns[5].Width = 110;
                            dataGridView1.Columns[3].Visible = false;
                            dataGridView1.Columns[4].HeaderText = "ContactName";
                            dataGridView1.Columns[5].HeaderText = "ContactNo";
                            dataGridView1.Columns[0].DisplayIndex = 0;
                            dataGridView1.Columns[1].DisplayIndex = 4;
                            dataGridView1.Columns[2].DisplayIndex = 5;
                            dataGridView1.Columns[3].DisplayIndex = 1;
                            dataGridView1.Columns[4].DisplayIndex = 2;
                            dataGridView1.Columns[5].DisplayIndex = 3;
                            BtnContDelete.Visible = true;
                            ChkAll.Visible = true;
                        }
                        else
                        {
                            dataGridView1.DataSource = null;
                            dataGridView1.Columns[0].Visible = false;
                            dataGridView1.Columns[1].Visible = false;
                            dataGridView1.Columns[2].Visible = false;
                            ChkAll.Visible = false;
                            BtnContDelete.Visible = false;
                        }
                        // Only success is reported. Any other status shows no message.
                        if (ContResponse == "1701")
                        {
                            MessageBox.Show("Contact Deleted Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        BtnContADD.Visible = true;
                        BtnContUpdate.Visible = false;
                        txtcontName.Text = "";
                        txtContNum.Text = "";
                        xmldata = "";
                        XmlString = "";
                    }
                }
            }
        }

        /// <summary>
        /// Gives every link cell its column's text as its value, which Mono's link cells don't take
        /// from UseColumnTextForLinkValue; the click handlers pick the action by that text.
        /// </summary>
        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // This handler is attached to both grids, so it takes the grid from sender and works
            // for both.
            foreach (DataGridViewRow row in ((DataGridView)sender).Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell is DataGridViewLinkCell)
                    {
                        cell.Value = ((DataGridViewLinkColumn)cell.OwningColumn).Text;
                    }
                }
            }
        }

        /// <summary>
        /// Acts on a click in the Delete link column of the distribution list grid and removes that
        /// one number after confirmation.
        /// </summary>
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            int currentMouseOverRow = dataGridView2.CurrentCellAddress.Y;
            int currentmouseOverColumn = dataGridView2.CurrentCellAddress.X;
            // Column 0 is the checkbox. Skipping it avoids reading a select cell whose value may
            // be null.
            if (currentmouseOverColumn != 0)
            {
                if (dataGridView2.Rows[currentMouseOverRow].Cells[currentmouseOverColumn].Value.ToString() == "Delete")
                {
                    string message = "Are you sure to delete this Contact";
                    string caption = Utilities.CompanyName;
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    DialogResult result = MessageBox.Show(message, caption, buttons);
                    if (result == DialogResult.Yes)
                    {
                        lid = ddList.SelectedValue.ToString();
                        // Column 2 holds this grid's hidden bound id.
                        DListCId = dataGridView2.Rows[currentMouseOverRow].Cells[2].Value.ToString();
                        xmldata = Utilities.DeleteDListContact(DListCId, lid);
                        if (xmldata.Contains("@@"))
                        {
                            XmlString = xmldata.Substring(0, xmldata.Length - 6);
                            DListResponse = xmldata.Remove(0, xmldata.Length - 4);
                        }
                        else
                        {
                            XmlString = xmldata;
                        }
                        if (XmlString != "" && XmlString != "0")
                        {
                            StringReader sr = new StringReader(XmlString);
                            ds = new DataSet("Name");

                            ds.ReadXml(sr);
                            dtSource = ds.Tables["Name"];
                            dataGridView2.DataSource = dtSource;
                            dataGridView2.Columns[0].Visible = true;
                            dataGridView2.Columns[1].Visible = true;
                            dataGridView2.Columns[3].ReadOnly = true;
                            dataGridView2.Columns[2].Visible = false;
                            dataGridView2.Columns[3].Width = 100;
                            dataGridView2.Columns[3].HeaderText = "MobileNo";
                            dataGridView2.Columns[0].DisplayIndex = 0;
                            dataGridView2.Columns[1].DisplayIndex = 3;
                            dataGridView2.Columns[2].DisplayIndex = 1;
                            dataGridView2.Columns[3].DisplayIndex = 2;
                            chkAllDlist.Visible = true;
                            BtnDlistContDelete.Visible = true;
                        }
                        else
                        {
                            dataGridView2.DataSource = null;
                            dataGridView2.Columns[0].Visible = false;
                            dataGridView2.Columns[1].Visible = false;
                            chkAllDlist.Visible = false;
                            BtnDlistContDelete.Visible = false;
                        }
                        // Only success is reported. Any other status shows no message.
                        if (DListResponse == "1701")
                        {
                            MessageBox.Show("Contact Deleted Successfully!!!", Utilities.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        xmldata = "";
                        XmlString = "";
                    }

                }
            }
        }

        /// <summary>
        /// Copies the "Check All" state into the select cell of every row in dataGridView1. Other
        /// handlers also run it when they uncheck the box.
        /// </summary>
        private void ChkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkAll.Checked)
            {
                foreach (DataGridViewRow item in dataGridView1.Rows)
                {
                    // BtnContDelete_Click later reads these values with a lowercase "true"
                    // compare.
                    item.Cells[0].Value = true;
                }
            }
            else 
            {
                foreach (DataGridViewRow item in dataGridView1.Rows)
                {
                    item.Cells[0].Value = false;
                }
            }
        }

        /// <summary>
        /// The same as ChkAll_CheckedChanged, applied to the select cells of dataGridView2.
        /// </summary>
        private void chkAllDlist_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAllDlist.Checked)
            {
                foreach (DataGridViewRow item in dataGridView2.Rows)
                {
                    item.Cells[0].Value = true;
                }
            }
            else
            {
                foreach (DataGridViewRow item in dataGridView2.Rows)
                {
                    item.Cells[0].Value = false;
                }
            }
        }
    }
}
