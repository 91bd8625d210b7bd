/*
 * Checks for a newer release in the background. When enabled in settings, DoVerCheck loads an XML
 * notice from the configured URL on a worker thread and reads the name, version, download URL and
 * a Japanese and English message. It then compares that version with the stored Ver and, if newer,
 * asks the user before opening the download URL. Every failure is swallowed, so a bad network or
 * XML never reaches the caller.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using RenameMe.Properties;

namespace RenameMe
{
    public class Notification
    {
        public string Name { get; private set; }
        public string Ver { get; private set; }
        public string URL { get; private set; }

        public struct MsgPair
        {
            public string jp;
            public string en;
        }
        public MsgPair Message { get; private set; }

        public static async void DoVerCheck()
        {
            try
            {
                if (Settings.Default.DoVerUpCheck == false)
                    return;

                Notification notification = new Notification();
                string url = Settings.Default.NotificationUrl;
                // The download and parse run off the UI thread; the fields are read only after the
                // await.
                await Task.Run(() => { notification.DoWork(url); });

                if (notification.IsUpdate())
                    notification.ShowDialog();
            }
            catch { }
        }

        private void DoWork(string url)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                using (XmlReader reader = XmlReader.Create(url, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                    doc.Load(reader);
                XmlElement rootElement = doc.DocumentElement;
                Name = rootElement.GetAttribute("name");
                Ver = rootElement.GetAttribute("ver");
                XmlElement item = (XmlElement)rootElement.SelectSingleNode("downloadSite");
                // A missing element throws, and the catch leaves the later fields unset. If URL is
                // still null, IsUpdate returns false.
                URL = item.InnerText;
                item = (XmlElement)rootElement.SelectSingleNode("message");
                Message = new MsgPair
                {
                    jp = item.SelectSingleNode("jp").InnerText,
                    en = item.SelectSingleNode("en").InnerText,
                };
            }
            catch (Exception) { }
        }

        private bool IsUpdate()
        {
            if (URL == null || URL.Length == 0)
                return false;

            string nowVer = Settings.Default.Ver;
            // "0" is the initial setting value; Program replaces it with the real version after an
            // upgrade.
            if (nowVer == "0")
                return false;   // 初期値

            try
            {
                string[] a = Ver.Split('.');
                string[] b = nowVer.Split('.');
                // Parts are compared numerically and missing parts count as 0: "1.2.1" against
                // "1.2" is newer, and "1.2" against "1.10" is not. A part that does not parse
                // gives false.
                for (int i = 0; i < a.Length || i < b.Length; i++)
                {
                    int j = (i < a.Length) ? int.Parse(a[i]) : 0;
                    int k = (i < b.Length) ? int.Parse(b[i]) : 0;
                    if (j > k)
                        return true;
                    if (j < k)
                        return false;
                }
            }
            catch { }

            return false;
        }

        private void ShowDialog()
        {
            if (MessageBox.Show(Resources.UpdateNotice, Resources.Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;
            // Opens the URL with the system's default handler.
            Process.Start(URL);
        }
    }
}
