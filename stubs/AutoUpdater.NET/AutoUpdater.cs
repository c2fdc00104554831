// Stand-in for AutoUpdater.NET: Start reads the update XML (<item><version/><url/></item>) from the url (a file or http);
// when it names a newer version than the program's, it asks the user, downloads and starts the update and ends the
// program (ApplicationExitEvent when set). When no XML can be had or there is no newer version, it does nothing.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
    public delegate void ApplicationExitEventHandler();

    public static class AutoUpdater
    {
        public static event ApplicationExitEventHandler ApplicationExitEvent;

        public static void Start(string appCast, Assembly myAssembly = null)
        {
            var ui = SynchronizationContext.Current;
            var installed = (myAssembly ?? Assembly.GetEntryAssembly()).GetName().Version;
            Task.Run(() =>
            {
                Version version;
                string url;
                try
                {
                    var item = XDocument.Parse(new WebClient().DownloadString(appCast)).Root;
                    version = new Version((string)item.Element("version"));
                    url = (string)item.Element("url");
                }
                catch (Exception) { return; }
                if (version <= installed || string.IsNullOrEmpty(url)) return;
                SendOrPostCallback offer = _ => Offer(version, installed, url);
                if (ui != null) ui.Post(offer, null); else offer(null);
            });
        }

        static void Offer(Version version, Version installed, string url)
        {
            if (MessageBox.Show($"There is new version {version} available. You are using version {installed}. Do you want to update the application now?",
                "Update Available", MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes) return;
            try
            {
                string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(url).LocalPath));
                new WebClient().DownloadFile(url, file);
                Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ApplicationExitEvent != null) ApplicationExitEvent();
            else Application.Exit();
        }
    }
}
