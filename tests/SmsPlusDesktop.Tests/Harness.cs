/*
 * Tests hand their bodies to Run, which queues them onto a single STA thread and blocks until they
 * end, rethrowing any failure on the calling thread. Each body gets a new Harness that starts the
 * service replacement from a seed file, points the application's service proxy at it and starts a
 * 50 ms Forms timer on that thread. While a body is blocked inside a modal dialog or in
 * Application.DoEvents, the timer's Tick scans the open forms, answering message boxes from the
 * Answers queue and passing registered dialogs to their handlers. The static helpers reach private
 * controls by reflection and raise clicks the way user input would, and Dispose closes every form
 * so the next test starts with none open.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SmsPlusDesktop;
using SoapService;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SmsPlusDesktop.Tests
{
    /// <summary>
    /// Runs a test on one long-lived UI thread against the service replacement, started on a free
    /// loopback port. A timer answers every message box (recording its text) and hands each other
    /// form that opens to the handler given for its type.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        /// <summary>
        /// Default seed file, copied beside the test assembly; Run uses it unless a test supplies
        /// another.
        /// </summary>
        public static readonly string Seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
        /// <summary>
        /// Work items for the single UI thread; Run adds to it and the static constructor's thread
        /// drains it forever.
        /// </summary>
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

        public readonly SmsService Service;
        /// <summary>
        /// Text of each message box in the order they appeared, plus one "Unexpected ..." entry per
        /// stray modal form, so tests can compare the whole sequence.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Consumed one per message box; when it is empty a box is answered OK.
        /// </summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>
        /// Keyed by the exact runtime type of the form, so a handler for a base class does not
        /// match its subclasses.
        /// </summary>
        public readonly Dictionary<Type, Action<Form>> Dialogs = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// Forms already dealt with, because the timer keeps seeing a form on every tick until it
        /// actually closes.
        /// </summary>
        readonly HashSet<Form> handled = new HashSet<Form>();
        /// <summary>
        /// A Forms timer ticks through the message loop of the thread that created it, so its ticks
        /// arrive while a modal dialog or DoEvents is pumping on the UI thread.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        static Harness()
        {
            // Every test runs on this one thread, so forms, timers and static application state
            // created by one test are reached on the same thread by the next.
            Thread ui = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            // Windows Forms controls, dialogs and the clipboard require a single-threaded
            // apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>Runs the test body on the UI thread with a fresh service.</summary>
        public static void Run(Action<Harness> body, string seed = null)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // The Harness is created inside the queued action so its timer and every form
                // belong to the UI thread.
                queue.Add(() =>
                {
                    try { using (Harness h = new Harness(seed ?? Seed)) body(h); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                // A test whose dialog is never answered would block the UI thread, so waiting is
                // capped at two minutes.
                if (!done.WaitOne(TimeSpan.FromMinutes(2)))
                    throw new TimeoutException("The test did not end within two minutes.");
            }
            // Wrapping the caught exception keeps its original stack trace as the inner exception
            // while it is rethrown here.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        Harness(string seed)
        {
            int port = FreePort();
            Service = new SmsService(seed);
            Service.Start(port);
            // The application's shared service proxy is redirected to the local service before any
            // form is created, so every call in the test reaches this test's fresh data.
            Utilities.srv.Url = "http://localhost:" + port + "/SmsPlus_desktop.php";
            // A null proxy makes requests go straight to the loopback service instead of through a
            // system proxy.
            Utilities.srv.Proxy = null;
            timer.Tick += Tick;
            timer.Start();
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the operating system pick an unused port, which is read back
            // after Start and released by Stop.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        void Tick(object sender, EventArgs e)
        {
            // A snapshot is enumerated because answering a box or running a handler can open or
            // close forms while the loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                Action<Form> handler;
                // A form that is not yet visible is left for a later tick rather than marked
                // handled.
                if (handled.Contains(f) || !f.Visible)
                    continue;
                // Matched by type name because the message box form type is not public and cannot
                // be named in code.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    handled.Add(f);
                    Messages.Add(Field<string>(f, "msgbox_text"));
                    // Setting DialogResult on a modal form closes it and returns that result to
                    // the caller of the message box.
                    f.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                }
                else if (Dialogs.TryGetValue(f.GetType(), out handler))
                {
                    // Run outside Tick: a timer does not tick again while its handler runs.
                    handled.Add(f);
                    f.BeginInvoke(handler, f);
                }
                else if (f.Modal)
                {
                    // Any other dialog, such as Mono's unhandled-exception one, fails the test.
                    handled.Add(f);
                    Messages.Add("Unexpected " + f.GetType().Name + ": " + f.Text);
                    // Closing the form unblocks the code that showed it, so the test continues and
                    // the recorded entry makes the message assertions fail.
                    f.Close();
                }
            }
        }

        public void Dispose()
        {
            // The timer stops first so no tick handles forms while they are being disposed.
            timer.Dispose();
            // Disposing every open form means the next test's LogIn finds no Login or MainForm
            // from this one.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            Service.Stop();
        }

        public static T Field<T>(object owner, string name)
        {
            Type t = owner.GetType();
            FieldInfo f = null;
            // GetField does not return private fields declared on a base class, so each base type
            // is searched in turn until one declares the name.
            while (f == null && t != null)
            {
                f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                t = t.BaseType;
            }
            // If no class in the chain declares the field, f stays null and this line throws
            // NullReferenceException.
            return (T)f.GetValue(owner);
        }

        public static void Set(object owner, string box, string text)
        {
            Field<Control>(owner, box).Text = text;
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
            // DoEvents processes messages the click posted, including handlers queued with
            // BeginInvoke, before the test reads the results.
            Application.DoEvents();
        }

        public static void Link(object owner, string link)
        {
            LinkLabel l = Field<LinkLabel>(owner, link);
            // Invokes the protected OnLinkClicked with the label's first link, raising LinkClicked
            // as a mouse click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(l, new object[] { new LinkLabelLinkClickedEventArgs(l.Links[0]) });
        }

        public static void CellClick(DataGridView grid, int row, int column)
        {
            // The current cell is set first so handlers that read CurrentCell or the current row
            // see the clicked one.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // The event arguments take the column index before the row index, the reverse of this
            // method's parameters.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>Logs in through the Login form and returns the main window it opens.</summary>
        public MainForm LogIn(string user = "demo", string password = "demo123")
        {
            // An already open Login form is reused, so logging in again within a test drives the
            // same window.
            Login login = Application.OpenForms.OfType<Login>().FirstOrDefault() ?? new Login();
            login.Show();
            Set(login, "txtUserName", user);
            Set(login, "txtPassword", password);
            Click(login, "BtnLogin");
            // Null when the login fails to open a main window; more than one open MainForm makes
            // SingleOrDefault throw.
            return Application.OpenForms.OfType<MainForm>().SingleOrDefault();
        }

        /// <summary>Clicks a main-window menu entry and returns the panel it shows.</summary>
        public static T Open<T>(MainForm main, string menu) where T : Control
        {
            Field<ToolStripMenuItem>(main, menu).PerformClick();
            Application.DoEvents();
            // Single fails the test if the panel holds no control of type T or more than one.
            return Field<Panel>(main, "pnlMain").Controls.OfType<T>().Single();
        }

        public string LastMessage
        {
            // Null when no message has been recorded.
            get { return Messages.Count == 0 ? null : Messages[Messages.Count - 1]; }
        }
    }
}
