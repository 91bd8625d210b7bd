/*
 * Entry point. When the assembly's major.minor version differs from the stored one, it carries
 * settings over from the previous version and records the new version. If loading settings fails
 * with a corrupt configuration file, it deletes that file and restarts the app; any other
 * exception is rethrown.
 */
using RenameMe.Properties;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RenameMe
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            string ver = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            ver = ver.Remove(ver.IndexOf(".", ver.IndexOf(".") + 1)); // 2 ピリオド目以降を除去

            try
            {
                if (Settings.Default.AssemblyVersion != ver)
                {
                    Settings.Default.Upgrade();
                    Settings.Default.AssemblyVersion = ver;
                    // Ver is what Notification compares against the published version.
                    Settings.Default.Ver = ver;
                    Settings.Default.Save();
                }

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }
            catch (Exception e)
            {
                if (e.InnerException != null && e.InnerException is ConfigurationErrorsException)
                {
                    MessageBox.Show(Resources.RestartAppForCorruptedSettingsFile, "RenameMe");
                    // Deleting the file lets the restarted process create fresh default settings.
                    File.Delete(((ConfigurationErrorsException)(e.InnerException)).Filename);
                    Application.Restart();
                    return;
                }
                throw e;
            }
        }
    }
}
