/*
 * Drives the main window through its buttons against fresh folders of dated text files, listed
 * through the non-media box. Answers for modal dialogs and message boxes are registered before the
 * click that opens them. Modeless windows are found with Shown. Each test checks the grid columns,
 * the files on disk, or window text, and closes its forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    /// <summary>
    /// The windows and dialogs of the main window's buttons. The folders hold plain text files,
    /// listed through the 規定外 box and dated by their file time (NonMediaItem).
    /// </summary>
    public class DialogTests
    {
        /// <summary>A text file whose shooting date, under Mono, is its last write time.</summary>
        static void TextFile(string dir, string name, DateTime time)
        {
            string path = Path.Combine(dir, name);
            // The time is set after writing, because writing updates it.
            File.WriteAllText(path, name);
            File.SetLastWriteTime(path, time);
        }

        /// <summary>
        /// A new main window listing dir with the 規定外 box on for miscExt, in the first format
        /// (yyyyMMdd_HHmmss).
        /// </summary>
        static (FormMain, DataGridView) ListOtherFiles(string dir, string miscExt)
        {
            var form = Ui.NewMainForm();
            Ui.Get<CheckBox>(form, "cbNonMedia").Checked = true;
            // The extension list must be set before listing, since listing reads it.
            Ui.Get<Label>(form, "txMiscExt").Text = miscExt;
            return (form, Ui.ListFolder(form, dir));
        }

        static T Shown<T>() where T : Form
        {
            // Single throws when no window of type T, or more than one, is visible.
            return Application.OpenForms.OfType<T>().Single(f => f.Visible);
        }

        [Fact]
        public void FormatDialogAddsACustomFormatAndAnEmptyOneRemovesIt()
        {
            string dir = Ui.NewFolder();
            TextFile(dir, "a.txt", new DateTime(2021, 2, 3, 4, 5, 6));
            var (form, grid) = ListOtherFiles(dir, ".txt");
            var formats = Ui.Get<ComboBox>(form, "cmbFormat");
            // Saved so the test can check that removing the custom format restores the built-in
            // count.
            int builtIn = formats.Items.Count;

            Ui.Answer<DlgCustomFormat>(dlg =>
            {
                Ui.Get<TextBox>(dlg, "txFormat").Text = "{MEMO}_yyyyMMdd";
                Ui.Click(dlg, "btnOK");
            });
            Ui.Click(form, "btnFormatEdit");
            // Relisting applies the new format. The assertion expects a.txt dated 2021-02-03 to
            // become MEMO_20210203, with the braces dropped.
            Ui.ListFolder(form, dir);

            Assert.Equal("{MEMO}_yyyyMMdd", formats.SelectedItem);
            Assert.Equal(new[] { "MEMO_20210203" }, Ui.Column(grid, "NewFileName"));

            Ui.Answer<DlgCustomFormat>(dlg =>
            {
                Ui.Get<TextBox>(dlg, "txFormat").Text = "";
                Ui.Click(dlg, "btnOK");
            });
            using (Ui.AnswerMessageBoxes(DialogResult.OK, new List<string>()))
                Ui.Click(form, "btnFormatEdit");

            // Emptying the format removes the custom entry, and the selection goes back to the
            // first format.
            Assert.Equal(builtIn, formats.Items.Count);
            Assert.Equal(0, formats.SelectedIndex);
            form.Close();
        }

        [Fact]
        public void OtherExtensionsDialogChangesWhatTheNonMediaBoxLists()
        {
            string dir = Ui.NewFolder();
            TextFile(dir, "a.txt", new DateTime(2021, 2, 3, 4, 5, 6));
            TextFile(dir, "b.csv", new DateTime(2021, 2, 3, 4, 5, 7));
            var (form, grid) = ListOtherFiles(dir, ".txt");

            Ui.Answer<DlgMiscExt>(dlg =>
            {
                // This list replaces ".txt", so a.txt drops out and ".md" matches nothing.
                Ui.Get<TextBox>(dlg, "txMiscExt").Text = ".csv;.md";
                Ui.Click(dlg, "btnOK");
            });
            Ui.Click(form, "btnMiscExt");
            Ui.ListFolder(form, dir);

            Assert.Equal(".csv;.md", Ui.Get<Label>(form, "txMiscExt").Text);
            // FileName holds the name without its extension.
            Assert.Equal(new[] { "b" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((MediaItem)r.Tag).FileName));
            form.Close();
        }

        [Fact]
        public void ExtensionChangeRenamesEveryFileOfOneExtensionAndRelists()
        {
            string dir = Ui.NewFolder();
            TextFile(dir, "a.txt", new DateTime(2021, 2, 3, 4, 5, 6));
            // The uppercase extension checks that "TXT" given without a dot still matches both
            // a.txt and b.TXT.
            TextFile(dir, "b.TXT", new DateTime(2021, 2, 3, 4, 5, 7));
            TextFile(dir, "c.log", new DateTime(2021, 2, 3, 4, 5, 8));
            var (form, grid) = ListOtherFiles(dir, ".txt;.log");
            var texts = new List<string>();

            Ui.Answer<DlgExtChange>(dlg =>
            {
                Ui.Get<TextBox>(dlg, "txCurrExt").Text = "TXT";
                Ui.Get<TextBox>(dlg, "txNewExt").Text = ".log";
                Ui.Click(dlg, "btnOK");
            });
            using (Ui.AnswerMessageBoxes(DialogResult.OK, texts))
                Ui.Click(form, "btnExtChange");

            Assert.Equal(new[] { "a.log", "b.log", "c.log" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { ".log", ".log", ".log" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((MediaItem)r.Tag).Extension));
            // c.log already has the new extension, so only 2 renames are counted.
            Assert.Equal(new[] { "2件のファイルがリネームされました。" }, texts);
            form.Close();
        }

        [Fact]
        public void TimeAdjustShiftsTheCurrentRowThenAllRows()
        {
            string dir = Ui.NewFolder();
            TextFile(dir, "a.txt", new DateTime(2021, 2, 3, 4, 5, 6));
            TextFile(dir, "b.txt", new DateTime(2021, 2, 3, 5, 0, 0));
            var (form, grid) = ListOtherFiles(dir, ".txt");
            // Making row 0 current makes the dialog open on a.txt.
            grid.CurrentCell = grid.Rows[0].Cells[1];

            Ui.Click(form, "btnTimeAdj");
            var dlg = Shown<DlgTimeAdj>();
            Assert.Equal("a.txt", Ui.Get<Label>(dlg, "lblFileName").Text);
            // One hour less one minute: a negative box shifts back.
            Ui.Get<TextBox>(dlg, "txHour").Text = "1";
            Ui.Get<TextBox>(dlg, "txMinute").Text = "-1";
            Ui.Click(dlg, "btnApply");

            // Only row a moves: 04:05:06 plus 0:59:00 gives 05:04:06, and b keeps 05:00:00.
            Assert.Equal(new[] { "20210203_050406", "20210203_050000" }, Ui.Column(grid, "NewFileName"));

            Ui.Click(dlg, "btnApplyAll");

            // The shift starts from the original times, so a stays 05:04:06 rather than moving
            // twice, and b becomes 05:59:00.
            Assert.Equal(new[] { "20210203_050406", "20210203_055900" }, Ui.Column(grid, "NewFileName"));
            form.Close();
        }

        [Fact]
        public void LogWindowListsEachRenameOfTheBatch()
        {
            string dir = Ui.NewFolder();
            TextFile(dir, "a.txt", new DateTime(2021, 2, 3, 4, 5, 6));
            TextFile(dir, "b.txt", new DateTime(2021, 2, 3, 5, 0, 0));
            var (form, _) = ListOtherFiles(dir, ".txt");

            // The log holds lines only after a rename batch has run.
            using (Ui.AnswerMessageBoxes(DialogResult.OK, new List<string>()))
                Ui.Click(form, "btnRename");
            Ui.Click(form, "btnLog");

            // The program joins its paths with a backslash (MediaItem.FolderPath).
            string log = Ui.Get<TextBox>(Shown<FormLog>(), "txLog").Text;
            // The new names come from the first format, yyyyMMdd_HHmmss.
            Assert.Contains(dir + @"\a.txt → " + dir + @"\20210203_040506.txt", log);
            Assert.Contains(dir + @"\b.txt → " + dir + @"\20210203_050000.txt", log);
            Shown<FormLog>().Close();
            form.Close();
        }

        [Fact]
        public void InfoWindowShowsTheNameAndVersion()
        {
            var form = Ui.NewMainForm();

            Ui.Click(form, "btnInfo");

            var info = Shown<FormInfo>();
            // The text of every control is joined, so the name and the version are found whichever
            // label holds them.
            string text = string.Join(" ", info.Controls.Cast<Control>().Select(c => c.Text));
            Assert.Contains("RenameMe", text);
            Assert.Contains("1.0", text);
            info.Close();
            form.Close();
        }
    }
}
