/*
 * Drives FormMain through the Ui helpers. Each test builds files with TestFiles in a fresh folder,
 * opens the form with Ui.NewMainForm, lists the folder and reads grid columns by name. Message
 * boxes raised by drops and renames are answered by Ui.AnswerMessageBoxes, which also collects
 * their texts. FormImageCheck and FormPreview are reached through their static Instance and closed
 * with CloseForm before the main form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenameMe.Properties;
using Xunit;

namespace RenameMe.Tests
{
    /// <summary>
    /// Listing, dropping, naming, renaming and the duplicate checks of the main window.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void ListingAFolderGivesEachMediaFileItsDateAndNewName()
        {
            string dir = Ui.NewFolder();
            TestFiles.Jpeg(Path.Combine(dir, "IMG_1.jpg"), "2020:01:02 03:04:05");
            TestFiles.Mov(Path.Combine(dir, "IMG_1.mov"), new DateTime(2022, 5, 6, 7, 8, 9));
            TestFiles.Mov(Path.Combine(dir, "clip.mp4"), new DateTime(2022, 5, 6, 7, 8, 9));
            TestFiles.Jpeg(Path.Combine(dir, "IMG_2.jpg"), null);
            // Uses the local offset for that date, so "zzz" writes a time whose local value is
            // exactly 06:05:04, whatever daylight saving rule applies.
            var created = new DateTimeOffset(new DateTime(2019, 8, 7, 6, 5, 4), TimeZoneInfo.Local.GetUtcOffset(new DateTime(2019, 8, 7)));
            Action<string, string> xmp = (name, date) => File.WriteAllText(Path.Combine(dir, name), "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\" "
                + "xmlns:photoshop=\"http://ns.adobe.com/photoshop/1.0/\"><photoshop:DateCreated>" + date + "</photoshop:DateCreated></x:xmpmeta>");
            xmp("IMG_2.xmp", created.ToString("yyyy-MM-ddTHH:mm:sszzz"));
            // A date without an offset is a local time (.ci/run tests in Japan's time zone).
            TestFiles.Jpeg(Path.Combine(dir, "IMG_3.jpg"), null);
            // No offset here; the expected name 20190807_060505 shows the time is read as local.
            xmp("IMG_3.xmp", "2019-08-07T06:05:05");
            // A non-media file: the grid ends up with only the five media rows.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "");
            var form = Ui.NewMainForm();
            // Turns off using the last write time, so IMG_2 and IMG_3 can only get their dates
            // from their XMP sidecars.
            Ui.Get<CheckBox>(form, "cbApplyFileTimestamp").Checked = false;

            var grid = Ui.ListFolder(form, dir);

            // "clip" comes before "IMG_1", an order that an ordinal string comparison would not
            // give; the two IMG_1 rows are then ordered .jpg before .mov.
            Assert.Equal(new[] { "clip", "IMG_1", "IMG_1", "IMG_2", "IMG_3" }, Ui.Column(grid, "FileName"));
            Assert.Equal(new[] { ".mp4", ".jpg", ".mov", ".jpg", ".jpg" }, Ui.Column(grid, "Ext"));
            // The video of the same name as the photo takes the photo's date; a photo without
            // Exif takes the date of its XMP sidecar, even with the last write time not applied.
            Assert.Equal(new[] { "20220506_070809", "20200102_030405", "20200102_030405", "20190807_060504", "20190807_060505" }, Ui.Column(grid, "NewFileName"));
            Assert.Equal(new[] { "True", "True", "True", "True", "True" }, Ui.Column(grid, "RenameFlag"));
            // Row 2 is IMG_1.mov, whose note says it took the photo's date.
            Assert.Equal(Resources.ImageDateApplied, grid.Rows[2].Cells["Note"].Value);
            form.Close();
        }

        [Fact]
        public void DroppedFilesAreListedAloneAndAFolderAmongThemWins()
        {
            string dir = Ui.NewFolder();
            TestFiles.Jpeg(Path.Combine(dir, "a.jpg"), "2020:01:02 03:04:05");
            TestFiles.Jpeg(Path.Combine(dir, "b.jpg"), "2020:01:02 03:04:06");
            var form = Ui.NewMainForm();
            var grid = Ui.Get<DataGridView>(form, "dataGridView1");
            // Calls OnDragDrop directly with a FileDrop data object, with no real drag taking
            // place.
            Action<string[]> drop = paths => Ui.Call(form, "OnDragDrop", new DragEventArgs(
                new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            var texts = new List<string>();

            // A single dropped file leaves the folder box empty and lists only that file.
            drop(new[] { Path.Combine(dir, "b.jpg") });

            Assert.Equal("", Ui.Get<TextBox>(form, "txFolderPath").Text);
            Assert.Equal(new[] { "b" }, Ui.Column(grid, "FileName"));

            // A file together with a folder brings one message box, after which the whole folder
            // is listed and its path is shown.
            using (Ui.AnswerMessageBoxes(DialogResult.OK, texts))
                drop(new[] { Path.Combine(dir, "a.jpg"), dir });

            Assert.Equal(dir, Ui.Get<TextBox>(form, "txFolderPath").Text);
            Assert.Equal(new[] { "a", "b" }, Ui.Column(grid, "FileName"));
            Assert.Equal(new[] { Resources.BothFoldersAndFilesFound }, texts);
            form.Close();
        }

        [Theory]
        [InlineData(0, "20200102_030405", "20200102_030405-2")]
        [InlineData(1, "20200102_001", "20200102_002")]
        [InlineData(2, "Trip_20200102_001", "Trip_20200102_002")]
        [InlineData(3, "IMG_0001", "IMG_0002")]
        [InlineData(4, "IMG_a_20200102", "IMG_b_20200102")]
        [InlineData(5, "a_20200102", "b_20200102")]
        public void EachBuiltInFormatNamesTheFiles(int format, string first, string second)
        {
            // The folder is named "Trip" because format 2 puts the folder name in front. Both
            // photos share one Exif time, so each format must tell them apart, either by the "-2"
            // suffix, by a counter, or by part of the old name.
            string dir = Path.Combine(Ui.NewFolder(), "Trip");
            Directory.CreateDirectory(dir);
            TestFiles.Jpeg(Path.Combine(dir, "IMG_a.jpg"), "2020:01:02 03:04:05");
            TestFiles.Jpeg(Path.Combine(dir, "IMG_b.jpg"), "2020:01:02 03:04:05");
            var form = Ui.NewMainForm();
            Ui.Get<ComboBox>(form, "cmbFormat").SelectedIndex = format;

            var grid = Ui.ListFolder(form, dir);

            Assert.Equal(new[] { first, second }, Ui.Column(grid, "NewFileName"));
            form.Close();
        }

        [Fact]
        public void RenameMovesTheFileItsSidecarAndItsWriteTime()
        {
            string dir = Ui.NewFolder();
            TestFiles.Jpeg(Path.Combine(dir, "IMG_a.jpg"), "2020:01:02 03:04:05");
            // A sidecar with the same base name; the rename must give it the photo's new name too.
            File.WriteAllText(Path.Combine(dir, "IMG_a.xmp"), "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"/>");
            var form = Ui.NewMainForm();
            Ui.ListFolder(form, dir);

            // OK answers whatever message boxes the rename raises.
            using (Ui.AnswerMessageBoxes(DialogResult.OK, new List<string>()))
                Ui.Click(form, "btnRename");

            Assert.Equal(new[] { "20200102_030405.jpg", "20200102_030405.xmp" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            // Besides the new name, the photo takes its shooting date as its last write time.
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), File.GetLastWriteTime(Path.Combine(dir, "20200102_030405.jpg")));
            Assert.Equal(Resources.AlreadyRenamed, Ui.Get<DataGridView>(form, "dataGridView1").Rows[0].Cells["Note"].Value);
            form.Close();
        }

        [Fact]
        public void RenameReportsTheFilesThatFailed()
        {
            string dir = Ui.NewFolder();
            TestFiles.Jpeg(Path.Combine(dir, "IMG_a.jpg"), "2020:01:02 03:04:05");
            var form = Ui.NewMainForm();
            Ui.ListFolder(form, dir);
            // Deleted after listing, so the listed row points at a file that is no longer there
            // and the rename fails.
            File.Delete(Path.Combine(dir, "IMG_a.jpg"));
            var texts = new List<string>();

            using (Ui.AnswerMessageBoxes(DialogResult.OK, texts))
                Ui.Click(form, "btnRename");

            // The failure list is the second message box the rename shows.
            Assert.Contains(Resources.CannotRenameSomeFiles, texts[1]);
            Assert.Contains("IMG_a.jpg", texts[1]);
            form.Close();
        }

        [Fact]
        public void ImageCheckShowsAPairAndDeletesOneOfIt()
        {
            string dir = Ui.NewFolder();
            // Same date, different sizes: 640 x 480 against 320 x 240.
            TestFiles.Jpeg(Path.Combine(dir, "IMG_a.jpg"), "2020:01:02 03:04:05", 640, 480);
            TestFiles.Jpeg(Path.Combine(dir, "IMG_a (2).jpg"), "2020:01:02 03:04:05", 320, 240);
            TestFiles.Jpeg(Path.Combine(dir, "other.jpg"), "2020:01:02 03:04:05");
            var form = Ui.NewMainForm();
            Ui.ListFolder(form, dir);

            Ui.Click(form, "btnImageCheck");

            var check = FormImageCheck.Instance;
            var compare = Ui.Get<DataGridView>(check, "dataGridView1");
            // Columns 1 and 3 hold the two files of the pair, and column 2 compares them.
            Assert.Equal(new[] { "IMG_a.jpg", "IMG_a (2).jpg" }, new[] { compare.Columns[1].HeaderText, compare.Columns[3].HeaderText });
            // Row 2 compares the frame sizes; ">" marks the left image as larger.
            Assert.Equal(new object[] { "640 x 480", ">", "320 x 240" }, new[] { 1, 2, 3 }.Select(c => compare.Rows[2].Cells[c].Value));

            // btnDelete2 removes the right-hand file of the pair, and the main list loses its row.
            Ui.Click(check, "btnDelete2");

            Assert.False(File.Exists(Path.Combine(dir, "IMG_a (2).jpg")));
            Assert.Equal(2, Ui.Get<DataGridView>(form, "dataGridView1").Rows.Count);
            FormImageCheck.CloseForm();
            form.Close();
        }

        [Fact]
        public void MovieCheckPairsSortsNarrowsAndDeletesVideosOfTheSameLength()
        {
            string dir = Ui.NewFolder();
            // Both movies last 10 s, so they pair with "=" even though their times differ by a
            // second. Only a.mov has a title, which makes b.mov the smaller file.
            TestFiles.Mov(Path.Combine(dir, "a.mov"), new DateTime(2022, 5, 6, 7, 8, 9), "a");
            TestFiles.Mov(Path.Combine(dir, "b.mov"), new DateTime(2022, 5, 6, 7, 8, 10));
            var form = Ui.NewMainForm();
            var grid = Ui.ListFolder(form, dir);

            Ui.Click(form, "btnMovieCheck");

            var preview = FormPreview.Instance;
            var compare = Ui.Get<DataGridView>(preview, "dataGridView1");
            Func<string[]> pair = () => new[] { compare.Columns[1].HeaderText, compare.Columns[3].HeaderText };
            Assert.Equal(new[] { "a.mov", "b.mov" }, pair());
            Assert.Equal("=", compare.Rows[0].Cells[2].Value);

            // サイズ順 sorts the main list again: b.mov, without a title, is smaller and comes first.
            Ui.Get<RadioButton>(preview, "rdBySize").Checked = true;
            Assert.Equal(new[] { "b.mov", "a.mov" }, pair());

            // a and b are different names, so with this box ticked no pair is left and the label
            // reports that.
            Ui.Get<CheckBox>(preview, "cbSameNameOnly").Checked = true;
            Assert.Equal("再生時間が同じ動画なし", Ui.Get<Label>(preview, "label1").Text);
            // Unticking brings the pair back in name order.
            Ui.Get<CheckBox>(preview, "cbSameNameOnly").Checked = false;
            Assert.Equal(new[] { "a.mov", "b.mov" }, pair());

            // 削除 takes the file and its row, with no message.
            var texts = new List<string>();
            // btnDelete1 removes the left-hand file, a.mov.
            using (Ui.AnswerMessageBoxes(DialogResult.OK, texts))
                Ui.Click(preview, "btnDelete1");

            Assert.False(File.Exists(Path.Combine(dir, "a.mov")));
            Assert.Equal(new[] { "b" }, Ui.Column(grid, "FileName"));
            Assert.Empty(texts);
            FormPreview.CloseForm();
            form.Close();
        }

        [Fact]
        public void TheHeaderCellUnchecksAndChecksEveryRowForTheRename()
        {
            string dir = Ui.NewFolder();
            TestFiles.Jpeg(Path.Combine(dir, "a.jpg"), "2020:01:02 03:04:05");
            TestFiles.Jpeg(Path.Combine(dir, "b.jpg"), "2020:01:02 03:04:06");
            TestFiles.Jpeg(Path.Combine(dir, "c.jpg"), null);
            var form = Ui.NewMainForm();
            Ui.Get<CheckBox>(form, "cbApplyFileTimestamp").Checked = false;
            var grid = Ui.ListFolder(form, dir);
            // Column -1 is the row header, so click(-1) hits the top-left header cell and click(2)
            // hits the header of row 2.
            Action<int> click = row => Ui.Call(form, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(-1, row));
            Func<string[]> files = () => Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n).ToArray();

            // Unchecks every row, so the rename that follows leaves all three files as they were.
            click(-1);
            Assert.Equal(new[] { "False", "False", "False" }, Ui.Column(grid, "RenameFlag"));
            using (Ui.AnswerMessageBoxes(DialogResult.OK, new List<string>()))
                Ui.Click(form, "btnRename");
            Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, files());

            // c.jpg has no date: checked with the rest and clicked, it still is not renamed.
            click(-1);
            click(2);
            Assert.Equal(new[] { "True", "True", "True" }, Ui.Column(grid, "RenameFlag"));
            // The grid shows True for the row, but the MediaItem in the row's Tag stays Disabled
            // because it has no date.
            Assert.Equal(MediaItem.RenameStatus.Disabled, ((MediaItem)grid.Rows[2].Tag).RenameFlag);
            using (Ui.AnswerMessageBoxes(DialogResult.OK, new List<string>()))
                Ui.Click(form, "btnRename");
            Assert.Equal(new[] { "20200102_030405.jpg", "20200102_030406.jpg", "c.jpg" }, files());
            form.Close();
        }
    }
}
