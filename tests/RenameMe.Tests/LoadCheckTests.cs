/*
 * Each test registers an answer for a dialog type with Ui.Answer before calling Ui.ListFolder,
 * because the dialog opens while the folder is being listed. Afterwards it checks the effect of
 * that answer, either on disk or on the main window's check boxes, and then closes the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    /// <summary>
    /// The two checks that run after a folder is listed (DlgLastWriteTimeWarn,
    /// DlgMetadataNameWarn); NewMainForm starts with the default settings, both checks on.
    /// </summary>
    public class LoadCheckTests
    {
        [Fact]
        public void OkGivesARenamedPhotoTheDateOfItsNameAsLastWriteTime()
        {
            string dir = Ui.NewFolder();
            string photo = Path.Combine(dir, "20200102_030405.jpg");
            // Writing the file stamps it with the current time, so its last write time differs
            // from the date in its name until OK is pressed.
            TestFiles.Jpeg(photo, "2020:01:02 03:04:05");
            var form = Ui.NewMainForm();

            // The answer has to be registered before listing, since the dialog appears during
            // ListFolder.
            Ui.Answer<DlgLastWriteTimeWarn>(dlg => Ui.Click(dlg, "btnOK"));
            Ui.ListFolder(form, dir);

            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), File.GetLastWriteTime(photo));
            form.Close();
        }

        [Fact]
        public void OkRenamesAMovieToItsMetadataTitle()
        {
            string dir = Ui.NewFolder();
            // The file is named "clip" but carries a title, which is the mismatch this check
            // reports; OK renames the file to the title and keeps the extension.
            TestFiles.Mov(Path.Combine(dir, "clip.mov"), new DateTime(2020, 1, 2, 3, 4, 5), "海の旅");
            var form = Ui.NewMainForm();

            Ui.Answer<DlgMetadataNameWarn>(dlg => Ui.Click(dlg, "btnOK"));
            Ui.ListFolder(form, dir);

            Assert.Equal(new[] { "海の旅.mov" }, Directory.GetFiles(dir).Select(Path.GetFileName));
            form.Close();
        }

        [Fact]
        public void TurningACheckOffClearsItsBoxOnTheMainWindow()
        {
            string dir = Ui.NewFolder();
            TestFiles.Jpeg(Path.Combine(dir, "20200102_030405.jpg"), "2020:01:02 03:04:05");
            TestFiles.Mov(Path.Combine(dir, "clip.mov"), new DateTime(2020, 1, 2, 3, 4, 5), "海の旅");
            var form = Ui.NewMainForm();

            // Both dialogs get the same answer: tick "no more checks", then Cancel. The assertions
            // show that this clears the matching option on the main window.
            Ui.Answer<DlgLastWriteTimeWarn>(TurnOffAndCancel);
            Ui.Answer<DlgMetadataNameWarn>(TurnOffAndCancel);
            Ui.ListFolder(form, dir);

            Assert.False(Ui.Get<CheckBox>(form, "cbForceToChangeFileTimestamp").Checked);
            Assert.False(Ui.Get<CheckBox>(form, "cbMetadataNameCheck").Checked);
            form.Close();
        }

        static void TurnOffAndCancel(Form dlg)
        {
            Ui.Get<CheckBox>(dlg, "cbNoMoreCheck").Checked = true;
            Ui.Click(dlg, "btnCancel");
        }
    }
}
