// Stand-in for the PHP service behind the generated proxy (urn:SmsPlus_desktop) and its
// monthSummary.php page, which can't be had here. It answers the operations that Utilities calls,
// in the RPC/encoded form the proxy sends and reads. It starts from seed.xml beside it and keeps
// everything the calls make in memory while it runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace SoapService
{
    public class Contact
    {
        public int Id;
        public int GroupId;
        public string Name;
        public string No;
    }

    public class Book
    {
        public int Id;
        public string Name;
        public List<Contact> Contacts = new List<Contact>();
    }

    public class User
    {
        public string Id, Name, Password;
        public decimal Rate, Balance, Overdraft;
        public List<string[]> Credit = new List<string[]>();
        public List<Book> Groups = new List<Book>();
        public List<Book> Lists = new List<Book>();
        // One entry a send: date, messages, parts, credit used.
        public List<Tuple<DateTime, int, int, decimal>> Sent = new List<Tuple<DateTime, int, int, decimal>>();
    }

    public class SmsService
    {
        const string Done = "1701", BadLogin = "1702", NoCredit = "1703", Duplicate = "1729";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly List<User> users = new List<User>();
        readonly string appInfo;
        readonly HttpListener listener = new HttpListener();
        int nextId = 1;

        public SmsService(string seedPath)
        {
            XmlDocument seed = new XmlDocument();
            seed.Load(seedPath);
            foreach (XmlElement u in seed.SelectNodes("/seed/user"))
            {
                User user = new User
                {
                    Id = u.GetAttribute("id"),
                    Name = u.GetAttribute("name"),
                    Password = u.GetAttribute("password"),
                    Rate = decimal.Parse(u.GetAttribute("rate"), Inv),
                    Balance = decimal.Parse(u.GetAttribute("balance"), Inv),
                    Overdraft = decimal.Parse(u.GetAttribute("overdraft"), Inv)
                };
                foreach (XmlElement c in u.SelectNodes("credit"))
                {
                    user.Credit.Add(new[] { c.GetAttribute("id"), c.GetAttribute("date"), c.GetAttribute("adjusted"), user.Id,
                        c.GetAttribute("overdraftAdjusted"), c.GetAttribute("balance"), c.GetAttribute("totalOverdraft") });
                }
                users.Add(user);
            }
            appInfo = seed.SelectSingleNode("/seed/appinfo").OuterXml;
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            new SmsService(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml")).Start(port);
            Console.WriteLine("Listening on http://localhost:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                string reply, type = "text/xml; charset=utf-8";
                lock (users)
                {
                    if (ctx.Request.Url.AbsolutePath.EndsWith("/monthSummary.php"))
                    {
                        reply = MonthSummary(body);
                        type = "text/html; charset=utf-8";
                    }
                    else
                    {
                        reply = Soap(body, ctx.Response);
                    }
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        string Soap(string body, HttpListenerResponse response)
        {
            const string env = "http://schemas.xmlsoap.org/soap/envelope/";
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            XmlElement call = doc.GetElementsByTagName("Body", env)[0].ChildNodes.OfType<XmlElement>().First();
            string[] p = call.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText).ToArray();
            string op = call.LocalName, result;
            try
            {
                result = Call(op, p);
            }
            catch (Exception ex)
            {
                response.StatusCode = 500;
                return "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"" + env + "\"><SOAP-ENV:Body>"
                    + "<SOAP-ENV:Fault><faultcode>SOAP-ENV:Server</faultcode><faultstring>" + SecurityElement.Escape(ex.Message)
                    + "</faultstring></SOAP-ENV:Fault></SOAP-ENV:Body></SOAP-ENV:Envelope>";
            }
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><SOAP-ENV:Envelope xmlns:SOAP-ENV=\"" + env
                + "\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\""
                + " SOAP-ENV:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><SOAP-ENV:Body>"
                + "<ns1:" + op + "Response xmlns:ns1=\"urn:SmsPlus_desktop\"><" + op + " xsi:type=\"xsd:string\">"
                + SecurityElement.Escape(result) + "</" + op + "></ns1:" + op + "Response></SOAP-ENV:Body></SOAP-ENV:Envelope>";
        }

        User Find(string encUsername, string encPassword)
        {
            try
            {
                string name = Encoding.UTF8.GetString(Convert.FromBase64String(encUsername));
                string password = Encoding.UTF8.GetString(Convert.FromBase64String(encPassword));
                return users.FirstOrDefault(u => u.Name == name && u.Password == password);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        string Call(string op, string[] p)
        {
            if (op == "getUpdates")
                return appInfo;
            if (op == "sendMessage")
                p = p.Skip(1).ToArray();
            User user = Find(p[0], p[1]);
            if (op == "userLogin")
                return user == null ? BadLogin : Done;
            if (user == null)
                return "@@" + BadLogin;
            switch (op)
            {
                case "getClientCredit":
                    return user.Overdraft.ToString("0.00", Inv) + "|" + user.Balance.ToString("0.00", Inv);
                case "getClientODCredit":
                    // The client sends its own short dates; it runs on this machine, under this culture.
                    DateTime from = DateTime.Parse(p[2]).Date, to = DateTime.Parse(p[3]).Date;
                    return Rows("Credit", user.Credit.Where(c => DateTime.Parse(c[1], Inv) >= from && DateTime.Parse(c[1], Inv) <= to),
                        "iCreditId", "dDate", "fCreditAdjusted", "iUserId", "fOverdraftAdjusted", "fBalance", "fTotalOverdraft");
                case "importContact":
                    return GroupRows(user) + "||;||"
                        + Rows("Number", user.Groups.SelectMany(g => g.Contacts).Select(c => new[] { c.GroupId.ToString(), c.Id.ToString(), c.Name, c.No }),
                            "iGroupId", "iContactId", "sContactName", "sContactNo")
                        + "||;||" + ListRows(user);
                case "manageAddressBookGroup":
                    return p[2] == "group" ? ManageBooks(user.Groups, p, () => GroupRows(user)) : ManageGroupContacts(Book(user.Groups, p[5]), p[3], p[6]);
                case "manageAddressBookDList":
                    return p[2] == "dlist" ? ManageBooks(user.Lists, p, () => ListRows(user)) : ManageListContacts(Book(user.Lists, p[5]), p[3], p[6]);
                case "sendMessage":
                    return Send(user, p[2], int.Parse(p[7]));
            }
            throw new InvalidOperationException("Unknown operation " + op);
        }

        static string Rows(string row, IEnumerable<string[]> rows, params string[] columns)
        {
            StringBuilder xml = new StringBuilder();
            foreach (string[] values in rows)
            {
                xml.Append("<" + row + ">");
                for (int i = 0; i < columns.Length; i++)
                    xml.Append("<" + columns[i] + ">" + SecurityElement.Escape(values[i]) + "</" + columns[i] + ">");
                xml.Append("</" + row + ">");
            }
            return xml.Length == 0 ? "" : "<NewDataSet>" + xml + "</NewDataSet>";
        }

        static string Books(List<Book> books, string id, string name)
        {
            return books.Count == 0 ? "0" : Rows("Name", books.Select(b => new[] { b.Id.ToString(), b.Name }), id, name);
        }

        static string GroupRows(User user)
        {
            return Books(user.Groups, "iGroupId", "sGroupName");
        }

        static string ListRows(User user)
        {
            return Books(user.Lists, "iDistrId", "sDistrName");
        }

        static Book Book(List<Book> books, string id)
        {
            return books.FirstOrDefault(b => b.Id.ToString() == id);
        }

        // Groups and lists alike: p[3] is view, add, update or delete, p[4] the name, p[5] the id.
        string ManageBooks(List<Book> books, string[] p, Func<string> view)
        {
            string name = p[4];
            switch (p[3])
            {
                case "view":
                    return view();
                case "add":
                    if (books.Any(b => b.Name == name))
                        return view() + "@@" + Duplicate;
                    books.Add(new Book { Id = nextId++, Name = name });
                    break;
                case "update":
                    if (books.Any(b => b.Name == name && b.Id.ToString() != p[5]))
                        return view() + "@@" + Duplicate;
                    Book(books, p[5]).Name = name;
                    break;
                case "delete":
                    books.Remove(Book(books, p[5]));
                    break;
                default:
                    throw new InvalidOperationException("Unknown action " + p[3]);
            }
            return view() + "@@" + Done;
        }

        static string GroupContacts(Book group)
        {
            return Rows("Name", group.Contacts.Select(c => new[] { c.Id.ToString(), c.Name, c.No }), "iContactId", "sContactName", "sContactNo");
        }

        static string ListContacts(Book list)
        {
            return Rows("Name", list.Contacts.Select(c => new[] { c.Id.ToString(), c.No }), "iDistrContactId", "sContactNo");
        }

        static void Delete(Book book, string ids)
        {
            string[] gone = ids.Split(new[] { "@@" }, StringSplitOptions.None);
            book.Contacts.RemoveAll(c => gone.Contains(c.Id.ToString()));
        }

        // An id that names no group or list finds nothing, as a query would.
        string ManageGroupContacts(Book group, string action, string data)
        {
            if (group == null)
                return "";
            switch (action)
            {
                case "view":
                    return GroupContacts(group);
                case "add":
                    string[] added = data.Split(new[] { "@@" }, StringSplitOptions.None);
                    if (group.Contacts.Any(c => c.No == added[1]))
                        return GroupContacts(group) + "@@" + Duplicate;
                    group.Contacts.Add(new Contact { Id = nextId++, GroupId = group.Id, Name = added[0], No = added[1] });
                    break;
                case "update":
                    string[] changed = data.Split(new[] { "@@" }, StringSplitOptions.None);
                    if (group.Contacts.Any(c => c.No == changed[2] && c.Id.ToString() != changed[0]))
                        return GroupContacts(group) + "@@" + Duplicate;
                    Contact contact = group.Contacts.First(c => c.Id.ToString() == changed[0]);
                    contact.Name = changed[1];
                    contact.No = changed[2];
                    break;
                case "delete":
                    Delete(group, data);
                    break;
                case "import":
                    int count = 0;
                    foreach (string line in data.Split('\n'))
                    {
                        string[] parts = line.Split(',');
                        if (parts.Length == 2 && !group.Contacts.Any(c => c.No == parts[1]))
                        {
                            group.Contacts.Add(new Contact { Id = nextId++, GroupId = group.Id, Name = parts[0], No = parts[1] });
                            count++;
                        }
                    }
                    // ImportGroupContacts reads the XML before the code, so the contacts come back
                    // with 1729 too; the group is never empty then, as every line was a duplicate.
                    if (count == 0)
                        return GroupContacts(group) + "@@" + Duplicate;
                    break;
                default:
                    throw new InvalidOperationException("Unknown action " + action);
            }
            return GroupContacts(group) + "@@" + Done;
        }

        string ManageListContacts(Book list, string action, string data)
        {
            if (list == null)
                return "";
            switch (action)
            {
                case "view":
                    return ListContacts(list);
                case "delete":
                    Delete(list, data);
                    break;
                case "import":
                    int count = 0;
                    foreach (string no in data.Split('\n'))
                    {
                        if (no != "" && !list.Contacts.Any(c => c.No == no))
                        {
                            list.Contacts.Add(new Contact { Id = nextId++, GroupId = list.Id, Name = "", No = no });
                            count++;
                        }
                    }
                    if (count == 0)
                        return "@@" + Duplicate;
                    break;
                default:
                    throw new InvalidOperationException("Unknown action " + action);
            }
            return ListContacts(list) + "@@" + Done;
        }

        // A "D-<id>" recipient stands for every number of that list.
        string Send(User user, string numbers, int parts)
        {
            List<string> to = new List<string>();
            foreach (string entry in numbers.Split(',').Select(n => n.Trim()).Where(n => n != ""))
            {
                if (entry.StartsWith("D-"))
                    to.AddRange(user.Lists.Where(l => "D-" + l.Id == entry).SelectMany(l => l.Contacts).Select(c => c.No));
                else
                    to.Add(entry);
            }
            decimal cost = parts * to.Count * user.Rate;
            if (cost > user.Balance)
                return NoCredit;
            user.Balance -= cost;
            user.Sent.Add(Tuple.Create(DateTime.Now, to.Count, parts * to.Count, cost));
            return Done;
        }

        string MonthSummary(string body)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    form[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            string uname, pwd;
            form.TryGetValue("username", out uname);
            form.TryGetValue("password", out pwd);
            User user = Find(uname ?? "", pwd ?? "");
            if (user == null)
                return "<html><body><p>Invalid Username or Password</p></body></html>";
            StringBuilder html = new StringBuilder("<html><body><h3>Monthly Summary</h3><table border=\"1\">"
                + "<tr><th>Month</th><th>Messages</th><th>Parts</th><th>Credit Used</th></tr>");
            foreach (var month in user.Sent.GroupBy(s => s.Item1.ToString("yyyy-MM", Inv)).OrderBy(g => g.Key))
            {
                html.Append("<tr><td>" + month.Key + "</td><td>" + month.Sum(s => s.Item2) + "</td><td>" + month.Sum(s => s.Item3)
                    + "</td><td>" + month.Sum(s => s.Item4).ToString("0.00", Inv) + "</td></tr>");
            }
            return html + "</table></body></html>";
        }
    }
}
