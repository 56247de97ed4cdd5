/*
 * Drives the address book panel end to end against the service replacement: each test logs in,
 * opens the panel from the main menu, and then types into its boxes and clicks its buttons, links
 * and grid cells through the harness helpers. Message boxes are answered by the harness, which
 * records their text in order, so every test checks its outcome through the recorded texts and the
 * rebound combo boxes and grids. Import dialogs are driven by handlers registered in h.Dialogs,
 * which the harness runs once each dialog becomes visible.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SmsPlusDesktop.Tests.Harness;

namespace SmsPlusDesktop.Tests
{
    public class AddressBookTests
    {
        /// <summary>
        /// GetItemText applies the box's DisplayMember, so items bound to data rows come back as
        /// their shown names rather than as the type name of the row object.
        /// </summary>
        static string[] Names(ComboBox box)
        {
            return box.Items.Cast<object>().Select(box.GetItemText).ToArray();
        }

        /// <summary>
        /// Reads each row's value at the given column index as text; a cell holding null throws
        /// rather than yielding an empty string.
        /// </summary>
        static string[] Column(DataGridView grid, int column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        /// <summary>
        /// Sets the text first because the button handler reads the box when it runs, which is
        /// during Click.
        /// </summary>
        static void Add(Harness h, AddressBook book, string box, string button, string name)
        {
            Set(book, box, name);
            Click(book, button);
        }

        [Fact]
        public void GroupsAreAddedRenamedAndDeletedAfterYes()
        {
            Run(h =>
            {
                AddressBook book = Open<AddressBook>(h.LogIn(), "mnuAddressBook");
                ComboBox groups = Field<ComboBox>(book, "ddGroup");
                // What the selection handler reads as the group id on each rebinding.
                var ids = new System.Collections.Generic.List<object>();
                // SelectedIndexChanged fires on each rebinding after an add, rename or delete, so
                // this records every value the form could read while its list is being refreshed.
                groups.SelectedIndexChanged += (s, e) => ids.Add(groups.SelectedValue);
                // Each name exercises one rule in turn: empty, 21 characters against a limit of
                // 20, two new names, and a repeat of "Work" that must be refused.
                foreach (string name in new[] { "", "ABCDEFGHIJKLMNOPQRSTU", "Friends", "Work", "Work" })
                    Add(h, book, "txtgrpName", "BtnAdd", name);
                Assert.Equal(new[] { "Please enter GroupName", "GroupName should not contain more than 20 characters",
                    "Group Added Successfully!!!", "Group Added Successfully!!!", "Duplicate GroupName!!!" }, h.Messages);
                Assert.Equal(new[] { "Friends", "Work" }, Names(groups));

                // Index 1 is "Work", because the list shows the names in the order they were
                // added.
                groups.SelectedIndex = 1;
                Click(book, "BtnGrpModify");
                Assert.Equal("Work", Field<TextBox>(book, "txtgrpName").Text);
                Add(h, book, "txtgrpName", "BtnGrpUpdate", "Office");
                Assert.Equal("Group Updated Successfully!!!", h.LastMessage);
                Assert.Equal(new[] { "Friends", "Office" }, Names(groups));

                groups.SelectedIndex = 0;
                // Answers are consumed in order by the next message boxes, so "No" must leave both
                // groups in place and the second click, answered "Yes", removes "Friends" at index
                // 0.
                h.Answers.Enqueue(DialogResult.No);
                Click(book, "BtnGrpDelete");
                Assert.Equal(2, groups.Items.Count);
                h.Answers.Enqueue(DialogResult.Yes);
                Click(book, "BtnGrpDelete");
                Assert.Equal("Group Deleted Successfully!!!", h.LastMessage);
                Assert.Equal(new[] { "Office" }, Names(groups));
                // A DataRowView here would mean SelectedValue returned the bound row itself rather
                // than the value member, which happens when a combo box is bound before its
                // ValueMember is set.
                Assert.DoesNotContain(ids, id => id is System.Data.DataRowView);
            });
        }

        [Fact]
        public void GroupContactsAreCheckedAddedEditedAndDeletedByLinkAndInBulk()
        {
            Run(h =>
            {
                AddressBook book = Open<AddressBook>(h.LogIn(), "mnuAddressBook");
                DataGridView grid = Field<DataGridView>(book, "dataGridView1");
                Add(h, book, "txtgrpName", "BtnAdd", "Friends");
                h.Messages.Clear();
                // Pairs are name then number: both empty, a 31-character name against a limit of
                // 30, a missing number, a number with a letter, a valid one, a second name with
                // the same number, and two more valid contacts.
                foreach (string[] contact in new[] { new[] { "", "" }, new[] { "ABCDEFGHIJKLMNOPQRSTUVWXYZABCDE", "1" },
                    new[] { "Ann", "" }, new[] { "Ann", "12a" }, new[] { "Ann", "111" }, new[] { "Dup", "111" },
                    new[] { "Bob", "222" }, new[] { "Cy", "333" } })
                {
                    // The number is set before Add because Add clicks the button straight after
                    // setting the name.
                    Set(book, "txtContNum", contact[1]);
                    Add(h, book, "txtcontName", "BtnContADD", contact[0]);
                    // Right after the repeated number is refused, the grid must still hold only
                    // Ann, so a rejected duplicate is never added to the rows.
                    if (contact[0] == "Dup")
                        Assert.Equal(new[] { "Ann" }, Column(grid, 4));
                }
                Assert.Equal(new[] { "Please Enter Contact Name", "ContactName should not contain more than 30 characters",
                    "Please Enter Contact Number", "Please Enter Valid Contact Number.", "Contact Added Successfully!!!",
                    "Duplicate Contact!!!", "Contact Added Successfully!!!", "Contact Added Successfully!!!" }, h.Messages);
                Assert.Equal(new[] { "Ann", "Bob", "Cy" }, Column(grid, 4));

                // Column 1 of a row acts as its edit link: it loads that contact into the boxes,
                // which the number box then shows as "111".
                CellClick(grid, 0, 1);
                Assert.Equal("111", Field<TextBox>(book, "txtContNum").Text);
                Add(h, book, "txtcontName", "BtnContUpdate", "Anna");
                Assert.Equal("Contact Updated Successfully!!!", h.LastMessage);
                Assert.Equal(new[] { "Anna", "Bob", "Cy" }, Column(grid, 4));

                h.Answers.Enqueue(DialogResult.Yes);
                // Column 2 acts as the delete link; with "Yes" queued, row 1 ("Bob") goes and Anna
                // and Cy stay.
                CellClick(grid, 1, 2);
                Assert.Equal(new[] { "Anna", "Cy" }, Column(grid, 4));

                // With no row ticked the bulk delete only warns, and ticking ChkAll then selects
                // every row for the confirmed delete.
                Click(book, "BtnContDelete");
                Assert.Equal("Please Select one record to delete!!!", h.LastMessage);
                Field<CheckBox>(book, "ChkAll").Checked = true;
                h.Answers.Enqueue(DialogResult.Yes);
                Click(book, "BtnContDelete");
                Assert.Equal("Contact Deleted Successfully!!!", h.LastMessage);
                Assert.Empty(grid.Rows);
            });
        }

        [Fact]
        public void GroupImportAddsTheValidLinesAndRefreshesTheGrid()
        {
            Run(h =>
            {
                AddressBook book = Open<AddressBook>(h.LogIn(), "mnuAddressBook");
                Add(h, book, "txtgrpName", "BtnAdd", "Friends");
                string helpText = null;
                // Each dialog opening takes the next text: five lines of which only "Eve,444" and
                // "Gus,666" are well formed, then "Eve,444" again, then a line whose number has a
                // letter.
                var pasted = new System.Collections.Generic.Queue<string>(new[] { "Eve,444\nno comma\nFred,55x\nA,B,1\nGus,666", "Eve,444", "Fred,55x" });
                h.Dialogs[typeof(ImportGroupContacts)] = f =>
                {
                    // The hint label is read before anything is typed, so the format it shows can
                    // be checked after the dialog closes.
                    helpText = Field<Label>(f, "label1").Text;
                    // The first click, with the box still empty, is what produces each "Please
                    // Enter atleast one Contact Detail" message below.
                    Click(f, "BtnGrpContImport");
                    Set(f, "richtxtgrpContact", pasted.Dequeue());
                    Click(f, "BtnGrpContImport");
                };
                h.Messages.Clear();
                // Three link clicks open the import dialog three times, and the handler takes one
                // pasted text from the queue for each.
                for (int i = 0; i < 3; i++)
                    Link(book, "lnkImportGrpContact");
                Assert.Contains("Name,Number", helpText);
                // The pastes report in turn: 2 added from the five lines, a refusal for re-adding
                // "Eve,444", and 0 added for the line with a letter in its number.
                Assert.Equal(new[] { "Please Enter atleast one Contact Detail", "2 Contacts Added Successfully!!!",
                    "Please Enter atleast one Contact Detail", "Invalid Contacts!!!",
                    "Please Enter atleast one Contact Detail", "0 Contacts Added Successfully!!!" }, h.Messages);
                // Column 5 holds the numbers, so only the two accepted lines reach the grid.
                Assert.Equal(new[] { "444", "666" }, Column(Field<DataGridView>(book, "dataGridView1"), 5));
            });
        }

        /// <summary>
        /// Setting SelectedIndex raises no Click, so the protected OnClick is invoked by reflection
        /// as a mouse click would raise it; the list tab's content is expected to load from that.
        /// </summary>
        static void ListTab(AddressBook book)
        {
            TabControl tabs = Field<TabControl>(book, "AddressTab");
            tabs.SelectedIndex = 1;
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabs, new object[] { System.EventArgs.Empty });
        }

        [Fact]
        public void DistributionListsLoadOnTheirTabAndAreAddedRenamedAndDeleted()
        {
            Run(h =>
            {
                MainForm main = h.LogIn();
                // The list is created through Utilities before the panel opens, so it must already
                // be in the combo box once the tab loads.
                Utilities.ADD_Dlist("Seeded");
                AddressBook book = Open<AddressBook>(main, "mnuAddressBook");
                ComboBox lists = Field<ComboBox>(book, "ddList");
                ListTab(book);
                Assert.Equal(new[] { "Seeded" }, Names(lists));
                // Empty, 26 characters against a limit of 25, a new name, and a repeat of it.
                foreach (string name in new[] { "", "ABCDEFGHIJKLMNOPQRSTUVWXYZ", "Team", "Team" })
                    Add(h, book, "txtlistname", "BtnListAdd", name);
                Assert.Equal(new[] { "Please Enter DistributionList Name", "DistributionList Name Should not be more than 25 characters",
                    "Distribution List Added Successfully!!!", "Duplicate Distribution List!!!" }, h.Messages);

                lists.SelectedIndex = 1;
                Click(book, "BtnListModify");
                // Renaming "Team" to the name another list already has must be refused with the
                // duplicate message.
                Add(h, book, "txtlistname", "BtnListUpdate", "Seeded");
                Assert.Equal("Duplicate Distribution List!!!", h.LastMessage);
                lists.SelectedIndex = 1;
                Click(book, "BtnListModify");
                Add(h, book, "txtlistname", "BtnListUpdate", "Crew");
                Assert.Equal(new[] { "Seeded", "Crew" }, Names(lists));

                // Index 0 is "Seeded"; once it is deleted, only the renamed list remains.
                lists.SelectedIndex = 0;
                h.Answers.Enqueue(DialogResult.Yes);
                Click(book, "BtnListDelete");
                Assert.Equal("Distribution List Deleted Successfully!!!", h.LastMessage);
                Assert.Equal(new[] { "Crew" }, Names(lists));
            });
        }

        [Fact]
        public void ListImportAddsNumbersThatAreDeletedByLinkAndInBulk()
        {
            Run(h =>
            {
                MainForm main = h.LogIn();
                Utilities.ADD_Dlist("Team");
                AddressBook book = Open<AddressBook>(main, "mnuAddressBook");
                DataGridView grid = Field<DataGridView>(book, "dataGridView2");
                ListTab(book);
                // The first paste has three valid numbers, while "abc" and "22 2" are rejected;
                // the next two pastes repeat a number already added and send one that is not
                // numeric.
                var pasted = new System.Collections.Generic.Queue<string>(new[] { "111\nabc\n22 2\n222\n333", "111", "abc" });
                h.Dialogs[typeof(ImportDListContacts)] = f =>
                {
                    Click(f, "BtnDListContImport");
                    Set(f, "richtxtDListContact", pasted.Dequeue());
                    Click(f, "BtnDListContImport");
                };
                for (int i = 0; i < 3; i++)
                    Link(book, "lnlImportCont");
                Assert.Equal(new[] { "Please Enter atleast one Contact Detail", "3 Contacts Added Successfully!!!",
                    "Please Enter atleast one Contact Detail", "Invalid Contacts!!!",
                    "Please Enter atleast one Contact Detail", "0 Contacts Added Successfully!!!" }, h.Messages);
                // Column 3 of the list grid holds the numbers, in the order they were pasted.
                Assert.Equal(new[] { "111", "222", "333" }, Column(grid, 3));

                h.Answers.Enqueue(DialogResult.Yes);
                // In this grid, column 1 of a row deletes that row once confirmed, with no
                // separate edit step.
                CellClick(grid, 0, 1);
                Assert.Equal("Contact Deleted Successfully!!!", h.LastMessage);
                Assert.Equal(new[] { "222", "333" }, Column(grid, 3));

                Click(book, "BtnDlistContDelete");
                Assert.Equal("Please Select one record to delete!!!", h.LastMessage);
                Field<CheckBox>(book, "chkAllDlist").Checked = true;
                h.Answers.Enqueue(DialogResult.Yes);
                Click(book, "BtnDlistContDelete");
                Assert.Empty(grid.Rows);
            });
        }
    }
}
