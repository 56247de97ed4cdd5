/*
 * Exercises the quick SMS panel: its character and message-part counters, its checks on empty
 * input, and sending, which must reduce the balance read back from the credit details panel. Side
 * dialogs for Unicode input and contact picking are driven through registered handlers, and their
 * results are checked in the fields they fill on the panel. The picker test also seeds groups,
 * contacts and a distribution list directly through Utilities so it knows the ids they receive.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SmsPlusDesktop.Tests.Harness;

namespace SmsPlusDesktop.Tests
{
    public class SendTests
    {
        /// <summary>
        /// Opening credit details switches the main window's panel, so callers must reopen the SMS
        /// panel before using it again.
        /// </summary>
        static string Balance(MainForm main)
        {
            return Field<Label>(Open<CreditDetails>(main, "mnuCreditDetails"), "lblBalVal").Text;
        }

        [Fact]
        public void NormalMessageIsCountedRefusedWhenEmptyAndPaidFromTheBalance()
        {
            Run(h =>
            {
                MainForm main = h.LogIn();
                QuickSMS sms = Open<QuickSMS>(main, "mnuSendSMS");
                // The first send has no number and the second has no message, giving the two
                // prompts in that order.
                Click(sms, "BtnSend");
                Set(sms, "txtMobileNo", "111, 222");
                Click(sms, "BtnSend");
                Assert.Equal(new[] { "Please Enter Mobile Number", "Please Enter Message" }, h.Messages);

                // These are 160 characters, yet the counter shows 161, so the euro sign counts as
                // two; that one extra pushes the text past 160 and into a second part.
                Set(sms, "txtMessage", new string('a', 159) + "€");
                Assert.Equal("No Of Characters : 161", Field<Label>(sms, "lblCharCount").Text);
                Assert.Equal("Message Count : 2", Field<Label>(sms, "lblMsgCount").Text);
                Set(sms, "txtMessage", new string('a', 160));
                Assert.Equal("Message Count : 1", Field<Label>(sms, "lblMsgCount").Text);
                Click(sms, "BtnSend");
                Assert.Equal("Message Sent Successfully!!!", h.LastMessage);
                // The expected balances in this file fit a charge of 0.05 per recipient per part
                // from 12.35: two recipients here leave 12.25, one Unicode recipient leaves 12.30,
                // and six recipients in the picker test leave 12.05.
                Assert.Equal("12.25", Balance(main));
            });
        }

        [Fact]
        public void SendBeyondTheBalanceIsRefused()
        {
            Run(h =>
            {
                MainForm main = h.LogIn("office", "office123");
                QuickSMS sms = Open<QuickSMS>(main, "mnuSendSMS");
                // Three recipients are enough to exceed the 0.10 balance, and the refused send
                // must leave that balance unchanged.
                Set(sms, "txtMobileNo", "111,222,333");
                Set(sms, "txtMessage", "Hello");
                Click(sms, "BtnSend");
                Assert.Equal("Insufficient Credit!!!", h.LastMessage);
                Assert.Equal("0.10", Balance(main));
            });
        }

        [Fact]
        public void UnicodeDialogCountsConvertsAndHandsItsMessageToTheSend()
        {
            Run(h =>
            {
                MainForm main = h.LogIn();
                QuickSMS sms = Open<QuickSMS>(main, "mnuSendSMS");
                string[] counts = new string[3];
                h.Dialogs[typeof(unicodeData)] = f =>
                {
                    // In the Unicode dialog 70 characters fit one part and the 71st starts a
                    // second.
                    Set(f, "arabicMsgtxtBox", new string('x', 70));
                    counts[0] = Field<Label>(f, "MsgIndicator").Text;
                    Set(f, "arabicMsgtxtBox", new string('x', 71));
                    counts[1] = Field<Label>(f, "MsgIndicator").Text;
                    Click(f, "convertbtn");
                    // Reset must empty both the character count and the converted text, which
                    // counts[2] captures as "0|".
                    Click(f, "resetbtn");
                    counts[2] = Field<Label>(f, "charIndicator").Text + "|" + Field<RichTextBox>(f, "unicodetxtBox").Text;
                    // With the input now empty, converting gives "Please Enter Message." and
                    // setting the message gives the first request to convert.
                    Click(f, "convertbtn");
                    Click(f, "setUnicodeMessage");
                    Set(f, "arabicMsgtxtBox", "Hi");
                    Click(f, "convertbtn");
                    Set(f, "arabicMsgtxtBox", "Hi ع");
                    // The text changed after the last conversion, so setting the message is
                    // refused again until Convert runs on the new text.
                    Click(f, "setUnicodeMessage");
                    Click(f, "convertbtn");
                    Click(f, "setUnicodeMessage");
                };
                Link(sms, "lnkUnicode");
                Assert.Equal(new[] { "Message Count : 1", "Message Count : 2", "Number Of Characters : 0|" }, counts);
                Assert.Equal(new[] { "Please Enter Message.",
                    "Please Enter Message And Click Convert Button To Convert It Into Unicode Message.",
                    "Please Enter Message And Click Convert Button To Convert It Into Unicode Message." }, h.Messages);
                TextBox message = Field<TextBox>(sms, "txtMessage");
                // Four hex digits for each of the four characters of "Hi ع", and the box is locked
                // so the converted text cannot be edited.
                Assert.Equal("0048006900200639", message.Text);
                Assert.True(message.ReadOnly);

                Set(sms, "txtMobileNo", "111");
                Click(sms, "BtnSend");
                Assert.Equal("Message Sent Successfully!!!", h.LastMessage);
                Assert.Equal("12.30", Balance(main));

                sms = Open<QuickSMS>(main, "mnuSendSMS");
                // The handler registered above is still in h.Dialogs and runs again for this
                // dialog, so the panel holds a locked converted message before Reset is clicked.
                Link(sms, "lnkUnicode");
                Click(sms, "BtnReset");
                message = Field<TextBox>(sms, "txtMessage");
                Assert.False(message.ReadOnly);
                Assert.Equal("", message.Text);
            });
        }

        [Fact]
        public void PickerHandsBackContactsOfTwoGroupsOrAListAndTheSendReachesThemAll()
        {
            Run(h =>
            {
                MainForm main = h.LogIn();
                QuickSMS sms = Open<QuickSMS>(main, "mnuSendSMS");
                // An empty handler leaves the picker to the application's own flow; only the
                // message it shows is checked.
                h.Dialogs[typeof(ManageGroupDetails)] = f => { };
                Link(sms, "lnkSelectContacts");
                Assert.StartsWith("No Records Found!!", h.LastMessage);
                // A password the service no longer takes gets a bare "@@1702", with no sections.
                string password = Utilities.EncryptedPwd;
                Utilities.EncryptedPwd = "";
                Link(sms, "lnkSelectContacts");
                Assert.Equal(2, h.Messages.Count(m => m.StartsWith("No Records Found!!")));
                Utilities.EncryptedPwd = password;

                // Ids are handed out in order: groups 1 and 4, their contacts 2, 3 and 5, list 6.
                Utilities.ADDGroup("Friends");
                Utilities.AddContact("Ann@@111", "1");
                Utilities.AddContact("Bob@@222", "1");
                Utilities.ADDGroup("Work");
                Utilities.AddContact("Cy@@333", "4");
                Utilities.ADD_Dlist("Team");
                Utilities.ADD_DListImportContacts("6", "444\n555\n666");
                string[] listed = null;
                // Both groups are selected, so the list shows the contacts of both; the first
                // import with nothing ticked must be refused.
                h.Dialogs[typeof(ManageGroupDetails)] = f =>
                {
                    ListBox groups = Field<ListBox>(f, "GrpListBx");
                    groups.SetSelected(0, true);
                    groups.SetSelected(1, true);
                    ListView contacts = Field<ListView>(f, "contactListView");
                    listed = contacts.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    Click(f, "BtnImport");
                    Field<CheckBox>(f, "chkCheckAll").Checked = true;
                    Click(f, "BtnImport");
                };
                Link(sms, "lnkSelectContacts");
                Assert.Equal(new[] { "Ann", "Bob", "Cy" }, listed);
                Assert.Equal("Please Select atleast one Contact", h.LastMessage);
                // The ticked contacts are handed back comma-joined, numbers in the box and names
                // in the label, in the order the picker listed them.
                Assert.Equal("111,222,333", Field<TextBox>(sms, "txtMobileNo").Text);
                Assert.Equal("Ann,Bob,Cy", Field<Label>(sms, "lblContactNames").Text);
                Assert.Equal("", Utilities.ImportContNo);
                Set(sms, "txtMessage", "Hello");
                Click(sms, "BtnSend");

                // Picking the list instead of contacts fills the box with "D-" and the list's id
                // and labels it with "#" and the list name.
                h.Dialogs[typeof(ManageGroupDetails)] = f => Click(f, "BtnImportList");
                Link(sms, "lnkSelectContacts");
                Assert.Equal("D-6", Field<TextBox>(sms, "txtMobileNo").Text);
                Assert.Equal("#Team", Field<Label>(sms, "lblContactNames").Text);
                Click(sms, "BtnSend");
                Assert.Equal("Message Sent Successfully!!!", h.LastMessage);
                Assert.Equal("12.05", Balance(main));
            });
        }
    }
}
