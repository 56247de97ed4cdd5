/*
 * Tests that run the desktop client's start and login through a harness, where each Run gives a
 * handle that records shown messages, queues answers to questions and scripts forms by their type.
 * Main_ runs the real start sequence: proxy question, update check, then login. Utilities.srv is
 * static and shared between tests, so changes to its Url or Proxy can carry over. The proxy test
 * sets Proxy back to null when it ends.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static SmsPlusDesktop.Tests.Harness;

namespace SmsPlusDesktop.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Program.Main is non-public, so it is found and invoked by reflection; it returns once
        /// the login form is closed.
        /// </summary>
        static void Main_()
        {
            typeof(Login).Assembly.GetType("SmsPlusDesktop.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        [Fact]
        public void LoginRefusesEmptyAndWrongThenOpensMainWindowWithEveryPanel()
        {
            Run(h =>
            {
                // Each refused attempt returns null and leaves its own message. An empty username
                // is reported even though the password is filled.
                Assert.Null(h.LogIn("", "demo123"));
                Assert.Equal("Please Enter Username", h.LastMessage);
                Assert.Null(h.LogIn("demo", ""));
                Assert.Equal("Please Enter Password", h.LastMessage);
                Assert.Null(h.LogIn("demo", "wrong"));
                Assert.Equal("Invalid Username or Password", h.LastMessage);

                // With no arguments the harness logs in with working credentials, which opens
                // MainForm.
                MainForm main = h.LogIn();
                Assert.Equal(Utilities.CompanyName, main.Text);
                Assert.Equal("0.00", Field<Label>(Open<CreditDetails>(main, "mnuCreditDetails"), "lbloverdraftVal").Text);
                Assert.Equal("0", Field<ComboBox>(Open<AddressBook>(main, "mnuAddressBook"), "ddGroup").Items.Count.ToString());
                Open<QuickSMS>(main, "mnuSendSMS");
                Open<SMSSummaryRpt>(main, "mnuSMSSummary");
                // Four panels were opened but pnlMain holds only one control, so opening a panel
                // replaces the one shown before.
                Assert.Single(Field<Panel>(main, "pnlMain").Controls);
                // The three messages are those of the refused logins, so opening the panels showed
                // none.
                Assert.Equal(3, h.Messages.Count);

                // The login form is still open behind the main window, and closing the main window
                // disposes it.
                Login login = Application.OpenForms.OfType<Login>().Single();
                main.Close();
                Assert.True(login.IsDisposed);
            });
        }

        [Fact]
        public void LoginShowsTheErrorWhenTheServiceCannotBeReached()
        {
            Run(h =>
            {
                Utilities.srv.Url = "http://localhost:" + FreePort() + "/SmsPlus_desktop.php";
                Assert.Null(h.LogIn());
                Assert.StartsWith("Error:", h.LastMessage);
            });
        }

        [Fact]
        public void UpdateCheckAsksOnlyWhenTheServiceHasAHigherVersion()
        {
            string higher = Path.Combine(Path.GetTempPath(), "seed-higher.xml");
            File.WriteAllText(higher, File.ReadAllText(Seed).Replace("<version>1.0.0.0</version>", "<version>1.0.1.0</version>"));
            foreach (string seed in new[] { Seed, higher })
            {
                Run(h =>
                {
                    // The first No declines the proxy question. The second No answers the update
                    // question, which is asked only for the higher seed.
                    h.Answers.Enqueue(DialogResult.No);
                    h.Answers.Enqueue(DialogResult.No);
                    // The login form is closed at once, so Main_ returns after the checks.
                    h.Dialogs[typeof(Login)] = f => f.Close();
                    Main_();
                    Assert.Equal("Do You Want To Enable Proxy Settings.", h.Messages[0]);
                    if (seed == Seed)
                        Assert.Single(h.Messages);
                    else
                        Assert.StartsWith("Updates found!!!", h.Messages[1]);
                }, seed);
            }
        }

        [Fact]
        public void ProxyDialogChecksItsBoxesAndEveryCallGoesThroughTheProxy()
        {
            Run(h =>
            {
                // Port 0 lets the system choose a free port, which is read back later from
                // LocalEndpoint.
                TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
                proxy.Start();
                string requestLine = null;
                // Only one connection is accepted, and only its first line is kept.
                proxy.BeginAcceptTcpClient(ar =>
                {
                    using (TcpClient c = proxy.EndAcceptTcpClient(ar))
                        requestLine = new StreamReader(c.GetStream(), Encoding.ASCII).ReadLine();
                }, null);
                // A loopback host name never goes through a proxy, so the service is named by the
                // machine's own name; the proxy answers nothing, so the update check shows its
                // error and the start goes on to the login.
                Utilities.srv.Url = Utilities.srv.Url.Replace("localhost", Dns.GetHostName());
                h.Answers.Enqueue(DialogResult.Yes);
                h.Dialogs[typeof(ProxySettings)] = f =>
                {
                    // The three OK clicks are checked in order: first with no address, then with
                    // the non-numeric port "80a", then with the listener's port.
                    Click(f, "BtnOK");
                    Set(f, "txtProxyAddress", "localhost");
                    Set(f, "txtProxyPort", "80a");
                    Click(f, "BtnOK");
                    Set(f, "txtProxyPort", ((IPEndPoint)proxy.LocalEndpoint).Port.ToString());
                    Click(f, "BtnOK");
                };
                h.Dialogs[typeof(Login)] = f => f.Close();
                Main_();
                proxy.Stop();
                Assert.Equal(new[] { "Do You Want To Enable Proxy Settings.", "Please Enter Proxy Address", "Please Enter Valid Proxy Port",
                    "Error while looking for the Updates" }, h.Messages);
                // The request line carries the full URL, which shows the request was sent to the
                // proxy rather than straight to the host.
                Assert.Equal("POST " + Utilities.srv.Url + " HTTP/1.1", requestLine);
                // srv is shared, so the proxy is cleared so that later tests don't use it.
                Utilities.srv.Proxy = null;
            });
        }
    }
}
