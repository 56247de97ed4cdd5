/*
 * Keeps the settings and selections the forms share in static fields and wraps each web service
 * operation in a one-line method over the single proxy srv. The wrappers send EncryptedUName and
 * EncryptedPwd exactly as stored, so they go out as empty strings until those fields are set. The
 * address-book wrappers go through three private helpers. These fill in the fixed mode and action
 * strings and pass empty strings in every slot an action does not use. Each reply comes back
 * unparsed.
 */
using System;
using System.Net;

namespace SmsPlusDesktop
{
    /// <summary>
    /// State shared by the forms, and every call to the SMS service. Each service member sends the
    /// stored encrypted user name and password first and returns the service's reply string, which
    /// its caller cuts as it needs.
    /// </summary>
    public static class Utilities
    {
        public const string CompanyName = "SMS Desktop";

        /// <summary>
        /// The one proxy every service call goes through.
        /// </summary>
        public static WebMethodsPHP.SmsPlus_desktop srv = new WebMethodsPHP.SmsPlus_desktop();
        /// <summary>
        /// getProxy does not read this flag, so the caller decides whether a proxy is applied at
        /// all.
        /// </summary>
        public static bool Proxy;
        public static string ProxyAddress = "";
        public static string ProxyPort = "";
        public static string ProxyUser = "";
        public static string ProxyPwd = "";

        /// <summary>
        /// The Base64 of the UTF-8 user name and password, set by Login.
        /// </summary>
        public static string EncryptedUName = "";
        public static string EncryptedPwd = "";

        public static string GrpId = "";
        public static string DistListId = "";
        public static string ImportContName = "";
        public static string ImportContNo = "";

        public static string UnicodeMessage = "";
        public static int UnicodeMessageCount;
        public static int UnicodeMessageLength;
        public static string MsgFormat = "";
        public static bool UniArabic;

        /// <summary>
        /// No serial is made up for the skin engine.
        /// </summary>
        public static string skinSerial = "";
        public static string skinpath = "\\";
        public static string Skin = "Default";

        /// <summary>
        /// The folder of the service URL, where the web pages are served.
        /// </summary>
        public static string WebBrwserUrlPath
        {
            get { return srv.Url.Substring(0, srv.Url.LastIndexOf('/') + 1); }
        }

        /// <summary>
        /// Builds a proxy from the stored proxy fields; ProxyPort must hold an integer, as
        /// Convert.ToInt32 throws FormatException on the default empty string or on any non-numeric
        /// text.
        /// </summary>
        public static WebProxy getProxy()
        {
            WebProxy proxy = new WebProxy(ProxyAddress, Convert.ToInt32(ProxyPort));
            // Credentials are attached only when a user name is given; with an empty user name
            // ProxyPwd is ignored.
            if (ProxyUser != "")
            {
                proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPwd);
            }
            return proxy;
        }

        /// <summary>
        /// True for a non-empty run of digits.
        /// </summary>
        public static bool IsNumeric(string text)
        {
            // An empty string gives false; a null string passes this test and then throws when the
            // loop enumerates it.
            if (text == "")
            {
                return false;
            }
            foreach (char ch in text)
            {
                // Only ASCII 0–9 pass, so "0123" is true while "-5", "1.5", " 12" and non-ASCII
                // digits are false; nothing is parsed, so a very long run cannot overflow.
                if (ch < '0' || ch > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts the text as an SMS does: a GSM 7-bit extension character takes two places.
        /// </summary>
        public static int charCount(string text)
        {
            int count = 0;
            foreach (char ch in text)
            {
                // Each of the nine listed characters adds 2 and every other character adds 1, so
                // "a[b" counts 1 + 2 + 1 = 4.
                count += "^{}\\[~]|€".IndexOf(ch) >= 0 ? 2 : 1;
            }
            return count;
        }

        public static string GetUpdates()
        {
            return srv.getUpdates();
        }

        public static string UserLogin()
        {
            return srv.userLogin(EncryptedUName, EncryptedPwd, Environment.MachineName);
        }

        public static string SendMessage(string numbers, string sender, string msgType, string msg, string msgLength, string msgCount)
        {
            // The leading "quick" and the trailing "0", "", "" are fixed for every send made here;
            // length and count go over as the caller's strings, unchecked.
            return srv.sendMessage("quick", EncryptedUName, EncryptedPwd, numbers, sender, msgType, msg, msgLength, msgCount, "0", "", "");
        }

        public static string getCreditDetails()
        {
            return srv.getClientCredit(EncryptedUName, EncryptedPwd);
        }

        public static string GetOverDraftDetails(string fromDate, string toDate)
        {
            return srv.getClientODCredit(EncryptedUName, EncryptedPwd, fromDate, toDate);
        }

        public static string ImportGrpDList()
        {
            // Asks for every kind of address-book data at once with "all"; the two empty strings
            // are passed unchanged.
            return srv.importContact(EncryptedUName, EncryptedPwd, "all", "", "");
        }

        /// <summary>
        /// Group-level calls, with "group" as the main type; groupId is empty for view and add, and
        /// groupName is empty for view and delete.
        /// </summary>
        private static string Group(string subType, string groupName, string groupId, string contactData)
        {
            return srv.manageAddressBookGroup(EncryptedUName, EncryptedPwd, "group", subType, groupName, groupId, contactData);
        }

        /// <summary>
        /// Contact-level calls inside a group, with "contact" as the main type and the group name
        /// always empty; the contact text travels in the last argument.
        /// </summary>
        private static string GroupContact(string subType, string groupId, string contactData)
        {
            return srv.manageAddressBookGroup(EncryptedUName, EncryptedPwd, "contact", subType, "", groupId, contactData);
        }

        /// <summary>
        /// Unlike the group helpers, the caller supplies the main type, "dlist" for lists or
        /// "contact" for their members.
        /// </summary>
        private static string DList(string mainType, string subType, string distName, string distId, string contactData)
        {
            return srv.manageAddressBookDList(EncryptedUName, EncryptedPwd, mainType, subType, distName, distId, contactData);
        }

        public static string getGroup()
        {
            return Group("view", "", "", "");
        }

        public static string ADDGroup(string groupName)
        {
            return Group("add", groupName, "", "");
        }

        public static string UpdateGroup(string groupId, string groupName)
        {
            return Group("update", groupName, groupId, "");
        }

        public static string DeleteGroup(string groupId)
        {
            return Group("delete", "", groupId, "");
        }

        public static string GetContact(string groupId)
        {
            return GroupContact("view", groupId, "");
        }

        public static string AddContact(string contact, string groupId)
        {
            return GroupContact("add", groupId, contact);
        }

        public static string UpdateContact(string contact, string groupId)
        {
            return GroupContact("update", groupId, contact);
        }

        /// <summary>
        /// The group id comes before the contact ids here, while DeleteDListContact takes them the
        /// other way round.
        /// </summary>
        public static string DeleteContact(string groupId, string contactIds)
        {
            return GroupContact("delete", groupId, contactIds);
        }

        public static string ADD_GroupImportContacts(string groupId, string contacts)
        {
            return GroupContact("import", groupId, contacts);
        }

        public static string GetDList()
        {
            return DList("dlist", "view", "", "", "");
        }

        public static string ADD_Dlist(string distName)
        {
            return DList("dlist", "add", distName, "", "");
        }

        public static string UpdateDlist(string distId, string distName)
        {
            return DList("dlist", "update", distName, distId, "");
        }

        public static string DeleteDlist(string distId)
        {
            return DList("dlist", "delete", "", distId, "");
        }

        public static string GetDListContact(string distId)
        {
            return DList("contact", "view", "", distId, "");
        }

        /// <summary>
        /// The numbers go unchanged as the contact data of an "import" on the given list.
        /// </summary>
        public static string ADD_DListImportContacts(string distId, string numbers)
        {
            return DList("contact", "import", "", distId, numbers);
        }

        public static string DeleteDListContact(string contactIds, string distId)
        {
            return DList("contact", "delete", "", distId, contactIds);
        }
    }
}
