/*
 * Asks at startup whether to use a proxy, sets the proxy on Utilities.srv, then runs an update
 * check before showing the login form. The check reads an XML record from Utilities.GetUpdates
 * into a DataSet and compares its version with the running assembly's version. If the server
 * version is newer and the user agrees, a temporary batch script is written and started hidden.
 * The script uninstalls the current product, installs the new package and relaunches the app. Main
 * then returns without opening Login.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Net;

namespace SmsPlusDesktop
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both answers lead to the same update check; they differ only in the proxy state set
            // before it.
            DialogResult dlgResult = MessageBox.Show("Do You Want To Enable Proxy Settings.", Utilities.CompanyName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                ProxySettings proxyFrm = new ProxySettings();
                // ShowDialog blocks until the form closes, so getProxy reads the values just
                // edited; Proxy is set true however the dialog was closed.
                proxyFrm.ShowDialog();
                Utilities.Proxy = true;
                Utilities.srv.Proxy = Utilities.getProxy();

                // True means the updater script is running, so the app exits and the script can
                // remove the installed product.
                if (CheckApplicationUpdate())
                    return;
            }
            else
            {
                Utilities.Proxy = false;
                Utilities.srv.Proxy = null;
                if (CheckApplicationUpdate())
                    return;
            }

            // Reached when the check failed, found nothing newer, or the user declined.
            Application.Run(new Login());
        }

        /// <summary>
        /// Error starts true and is cleared only after all five columns are read and the version
        /// parses.
        /// </summary>
        public struct DownloadedVersionInfo
        {
            public bool error;
            public Version latestVersion;
            public string installerUrl;
            public string homeUrl;
            public string ProductCode;
            public string updateDate;
        }

        private static bool CheckApplicationUpdate()
        {
            // Fixed name in the temp folder, overwritten on every update.
            string tempBatchFile = Path.Combine(Path.GetTempPath(), "update.bat");
            Version latestVersion = null;
            string homeUrl = "";
            string installerUrl = "";
            string CheckProductCode = "";
            string updateDate;
            DownloadedVersionInfo info = new DownloadedVersionInfo();
            info.error = true;
            info.installerUrl = "";
            info.homeUrl = "";

            try
            {
                System.Data.DataSet ds = null;
                System.Data.DataTable dt = new System.Data.DataTable();
                string DataXML = Utilities.GetUpdates();
                StringReader sr = new StringReader(DataXML);
                ds = new System.Data.DataSet("appinfo");
                ds.ReadXml(sr);
                dt = ds.Tables["appinfo"];
                // Columns are taken by position: 0 version, 1 home URL, 2 installer URL, 3 product
                // code, 4 date. A missing table or row throws, leaving error true.
                string version = dt.Rows[0][0].ToString();
                homeUrl = dt.Rows[0][1].ToString();
                installerUrl = dt.Rows[0][2].ToString();
                CheckProductCode = dt.Rows[0][3].ToString();
                updateDate = dt.Rows[0][4].ToString();

                // Needs "major.minor[.build[.revision]]" such as "1.2.3"; other text throws before
                // error is cleared.
                latestVersion = new Version(version);
                info.error = false;
                info.latestVersion = latestVersion;
                info.homeUrl = homeUrl;
                info.installerUrl = installerUrl;
                info.ProductCode = CheckProductCode;
                info.updateDate = updateDate;
            }
            catch (Exception)
            {
                // info.error stays true, so the message below is shown and the start goes on.
            }

            //if there was a problem, notify the user
            if (info.error || info.installerUrl.Length == 0 || info.latestVersion == null)
            {
                MessageBox.Show("Error while looking for the Updates", "Check for updates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // False lets startup continue to the login form.
                return false;
            }

            //This is my version
            Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;

            //if current app version is greater than or equal to server app version, do nothing.
            if (currentVersion.CompareTo(info.latestVersion) >= 0)
            {
                return false;
            }

            //only well-formed values may go into the update script
            Guid parsedProductCode;
            // Both values are pasted into script lines. A quote or line break in the URL would end
            // the quoted argument or start a new command, so the product code must parse as a
            // GUID.
            if (!Guid.TryParse(info.ProductCode, out parsedProductCode)
                || info.installerUrl.IndexOfAny(new char[] { '"', '\r', '\n' }) >= 0)
            {
                MessageBox.Show("Error while looking for the Updates", "Check for updates", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //notify the user that there is an update
            string caption = string.Format("Updates found!!!\nYour version: {0}.\nNew version: {1}.", currentVersion, info.latestVersion);
            DialogResult diaRes = MessageBox.Show(caption, "Check for updates", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (diaRes == DialogResult.Yes)
            {
                string text = "";
                string dir = Directory.GetCurrentDirectory();
                text += "@echo off\r\n";
                // Sends two pings about a second apart, giving this process time to exit before
                // msiexec runs.
                text += "ping localhost -n 2\r\n";
                // /x removes the installed product by its code and /i then installs from the URL,
                // both with reduced UI (/qr).
                text = text + Path.Combine(Environment.SystemDirectory, "msiexec.exe") + " /x " + info.ProductCode + " /qr \r\n";
                text = text + Path.Combine(Environment.SystemDirectory, "msiexec.exe") + " /i \"" + info.installerUrl + "\" /qr\r\n";
                text = text + "cd \"" + dir + "\"\r\n";
                // Environment.CommandLine holds the executable path and arguments; the empty
                // quotes are start's window-title argument.
                text = text + "start \"\" " + Environment.CommandLine + "\r\n";

                StreamWriter sw = new StreamWriter(tempBatchFile);
                sw.Write(text);
                sw.Close();

                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = tempBatchFile;
                startInfo.Arguments = "";
                // The script is launched without waiting, and returning true makes Main exit.
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Process process = new Process();
                process.StartInfo = startInfo;
                process.Start();
                return true;
            }

            // The user declined the update.
            return false;
        }
    }
}
