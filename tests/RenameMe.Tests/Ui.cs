using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenameMe.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: private controls and handlers are reached by
    /// name, and a modal dialog is answered from a timer while ShowDialog waits.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Any).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, Any).Invoke(form, args);
        }

        /// <summary>Clicks a button through its own Click handlers.</summary>
        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// The next open form of type T (a dialog) gets answer once it is shown; message boxes go
        /// through AnswerMessageBoxes.
        /// </summary>
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Every message box shown until the returned timer is disposed is answered; its text is
        /// added to texts. Mono's MessageBox is a Form that keeps its text in msgbox_text.
        /// </summary>
        public static IDisposable AnswerMessageBoxes(DialogResult answer, List<string> texts)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Get<string>(box, "msgbox_text"));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Lets the message loop run for the given time, so timers and async work go on.</summary>
        public static void Wait(int milliseconds)
        {
            var until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Back to the default settings; Mono's Reset does nothing before a setting has been read.
        /// </summary>
        public static void ResetSettings()
        {
            _ = Properties.Settings.Default.DoVerUpCheck;
            Properties.Settings.Default.Reset();
        }

        /// <summary>A new main window, shown, with the default settings and no update check.</summary>
        public static FormMain NewMainForm()
        {
            ResetSettings();
            Properties.Settings.Default.DoVerUpCheck = false;
            var form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Types the folder into the path box and clicks 再表示; returns the list's grid.</summary>
        public static DataGridView ListFolder(FormMain form, string folder)
        {
            Get<TextBox>(form, "txFolderPath").Text = folder;
            Click(form, "btnRefresh");
            return Get<DataGridView>(form, "dataGridView1");
        }

        /// <summary>The shown values of one column of the grid, row by row.</summary>
        public static string[] Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value?.ToString()).ToArray();
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "RenameMeTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
