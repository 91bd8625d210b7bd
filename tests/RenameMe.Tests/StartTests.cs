/*
 * Starts the program through its real entry point: Program.Main is found by reflection and runs
 * Application.Run. An Application.Idle handler waits until FormMain is shown, hands the form to
 * the test and closes it so that Main returns. Settings are reset and saved before the start, so
 * the window loads them the way it would on a normal launch. The update test points
 * NotificationUrl at an edited copy of stubs/notification.xml.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenameMe.Properties;
using Xunit;

namespace RenameMe.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Runs Program.Main as the program starts; whenShown gets the main window once it is
        /// shown, and the window is then closed. Not while a message box is open: Mono's modal
        /// loop would take the quit message, and Application.Run would never return.
        /// </summary>
        static void Start(System.Action<FormMain> whenShown)
        {
            // Declared before it is assigned so the lambda can unsubscribe itself.
            System.EventHandler idle = null;
            idle = (s, e) =>
            {
                var form = FormMain.Instance;
                // Idle fires repeatedly; the handler only acts once the main window exists, is
                // visible and no modal form is open.
                if (form == null || !form.Visible || Application.OpenForms.Cast<Form>().Any(f => f.Modal))
                    return;
                // Removed before whenShown runs, so the callback runs only once even if it pumps
                // messages.
                Application.Idle -= idle;
                whenShown(form);
                // Closing the main window ends Application.Run, which lets Main and Start return.
                form.Close();
            };
            Application.Idle += idle;
            // Main is static and non-public, so reflection needs the NonPublic flag to reach it.
            typeof(FormMain).Assembly.GetType("RenameMe.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        [Fact]
        public void MainWindowOpensWithTheSavedSettings()
        {
            Ui.ResetSettings();
            Settings.Default.AssemblyVersion = "1.0";
            // No update check on this start, so no message box holds the window open.
            Settings.Default.DoVerUpCheck = false;
            Settings.Default.cbMov = false;
            Settings.Default.btnShowMoreOptions = true;
            Settings.Default.Save();

            string title = null;
            bool mov = true, mp4 = false, moreOptions = false;
            // The values are copied inside the callback, while the form is still open.
            Start(form => (title, mov, mp4, moreOptions) = (form.Text, Ui.Get<CheckBox>(form, "cbMov").Checked,
                Ui.Get<CheckBox>(form, "cbMp4").Checked, Ui.Get<Panel>(form, "panelMoreOptions").Visible));

            Assert.Equal("RenameMe 1.0", title);
            Assert.False(mov);
            Assert.True(mp4);
            Assert.True(moreOptions);
        }

        [Fact]
        public void ClosingTheWindowSavesItsSettings()
        {
            var form = Ui.NewMainForm();
            Ui.Get<CheckBox>(form, "cbJpg").Checked = false;
            form.Close();
            // Reload reads the stored values back, which shows that closing the form saved cbJpg.
            Settings.Default.Reload();

            Assert.False(Settings.Default.cbJpg);
        }

        [Theory]
        [InlineData("9.9", true)]
        [InlineData("1.0", false)]
        [InlineData("0.1", false)]
        public void ANewerNoticeBringsTheUpdateDialog(string ver, bool shown)
        {
            string notice = Path.Combine(Ui.NewFolder(), "notification.xml");
            // Copies the stub notice with its ver="9.9" replaced by the test's version. Only 9.9
            // is expected to bring the update notice; 1.0 and 0.1 are not.
            File.WriteAllText(notice, File.ReadAllText(Path.Combine(Repo, "stubs", "notification.xml")).Replace("ver=\"9.9\"", $"ver=\"{ver}\""));
            Ui.ResetSettings();
            Settings.Default.AssemblyVersion = "";
            Settings.Default.NotificationUrl = notice;
            Settings.Default.Save();
            var texts = new List<string>();

            using (Ui.AnswerMessageBoxes(DialogResult.Cancel, texts))
                Start(form => Ui.Wait(1500));

            Assert.Equal(shown, texts.Contains(Resources.UpdateNotice));
        }

        static string Repo
        {
            get
            {
                // Walks up from the test's base directory until it finds a folder that holds
                // "stubs". If there is none, the walk reaches the root, GetDirectoryName returns
                // null, and Path.Combine then throws instead of returning a path.
                string dir = System.AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }
    }
}
