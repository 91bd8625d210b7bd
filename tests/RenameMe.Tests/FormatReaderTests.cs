/*
 * Checks that the Jpg, HEIC and Mov item classes read shooting dates, frame sizes, durations and
 * titles from small files built by TestFiles, and how MediaItem turns them into new names. Each
 * test first sets the shared date format with MediaItem.InitWithDateFormat, either directly or
 * through NewFile. It then writes a file into a fresh folder from Ui.NewFolder, constructs an item
 * on it and asserts the item's properties. The batch test relies on constructed items appearing in
 * MediaItem.ItemList, which MediaItem.AdjustNewFileNames then sorts and names.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RenameMe.Properties;
using Xunit;

namespace RenameMe.Tests
{
    /// <summary>
    /// Shooting dates read by the program's own item classes from files made by TestFiles.
    /// </summary>
    public class FormatReaderTests
    {
        /// <summary>
        /// Sets the shared MediaItem format before the file is made, because the item classes use
        /// it when they build NewFileName; applyFileTimestamp is passed through as the second
        /// argument.
        /// </summary>
        static string NewFile(string name, bool applyFileTimestamp = false)
        {
            // With this format, a date of 2021-03-04 05:06:07 becomes "20210304_050607", as the
            // JPEG test asserts.
            MediaItem.InitWithDateFormat("yyyyMMdd_HHmmss", applyFileTimestamp, false, false, false);
            return Path.Combine(Ui.NewFolder(), name);
        }

        /// <summary>
        /// TestFiles writes "II" order for true and "MM" for false, so the reader must follow the
        /// byte order given in the TIFF header.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void JpegTakesExifDateInEitherByteOrderAndFrameSize(bool littleEndian)
        {
            string path = NewFile("a.jpg");
            // 800 x 600 differs from TestFiles' 640 x 480 default, so a pass shows the size really
            // comes from the SOF0 frame header.
            TestFiles.Jpeg(path, "2021:03:04 05:06:07", 800, 600, littleEndian);

            var item = new Jpg(path);

            Assert.Equal(new DateTime(2021, 3, 4, 5, 6, 7), item.CreationTime);
            Assert.Equal((800u, 600u), (item.Width, item.Height));
            Assert.Equal("20210304_050607", item.NewFileName);
        }

        /// <summary>
        /// true places the Exif in iloc's base offset with an extent offset of 0; false places it
        /// in the extent offset. Both layouts must give the same date.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void HeicTakesExifDateAndSizeFromMeta(bool baseOffset)
        {
            string path = NewFile("a.heic");
            TestFiles.Heic(path, "2022:11:12 13:14:15", 4032, 3024, baseOffset);

            var item = new HEIC(path);

            Assert.Equal(new DateTime(2022, 11, 12, 13, 14, 15), item.CreationTime);
            Assert.Equal((4032u, 3024u), (item.Width, item.Height));
        }

        [Fact]
        public void MovTakesMvhdDateAndDurationAndTitle()
        {
            string path = NewFile("a.mov");
            // TestFiles stores the time as UTC seconds since 1904 with timescale 600 and duration
            // 6000, which is 10 s; the title is written as UTF-8 in ©nam.
            TestFiles.Mov(path, new DateTime(2023, 7, 8, 9, 10, 11), "海の旅");

            var item = new Mov(path);

            // Equality with the local time given to TestFiles shows that the reader turns the
            // stored UTC seconds back into local time.
            Assert.Equal(new DateTime(2023, 7, 8, 9, 10, 11), item.CreationTime);
            Assert.Equal(TimeSpan.FromSeconds(10), item.Duration);
            Assert.Equal("海の旅", item.Metadata_Name);
        }

        [Fact]
        public void ABatchSortsLongNumberSuffixesAndKeepsSequenceNamesApart()
        {
            // The replace rule drops the sequence numbers, so the second name takes "-2".
            MediaItem.InitWithDateFormat("x[000]/[0-9]+/n/", false, false, false, false);
            string dir = Ui.NewFolder();
            // The names are listed in descending order so that the sort must reorder them. Their
            // 14-digit numbers exceed the Int32 range, so the sort has to compare them without
            // overflowing.
            foreach (string name in new[] { "a-20200102030406", "a-20200102030405" })
            {
                TestFiles.Jpeg(Path.Combine(dir, name + ".jpg"), "2020:01:02 03:04:05");
                // The item is not kept; the test reaches it again through MediaItem.ItemList.
                new Jpg(Path.Combine(dir, name + ".jpg"));
            }

            // Runs on a worker task with a 5000 ms limit, so a hang fails the assertion instead of
            // blocking the test run.
            Assert.True(Task.Run(MediaItem.AdjustNewFileNames).Wait(5000));

            Assert.Equal(new[] { "a-20200102030405", "a-20200102030406" }, MediaItem.ItemList.Select(i => i.FileName));
            // Both names reduce to "xn"; the second one takes the "-2" suffix to stay distinct.
            Assert.Equal(new[] { "xn", "xn-2" }, MediaItem.ItemList.Select(i => i.NewFileName));
        }

        [Theory]
        [InlineData("IMG_20200102-030405", "2020-01-02 03:04:05")]
        [InlineData("IMG_20200230_030405", null)] // 2月30日はない
        public void FileNameDate(string fileName, string expected)
        {
            // The first case uses "-" between the date and the time, and it still has to parse.
            Assert.Equal(expected == null ? (DateTime?)null : DateTime.Parse(expected), Util.GetDateTimeFromString(fileName));
        }

        /// <summary>
        /// With applyFileTimestamp on, a JPEG without Exif takes its last write time and stays
        /// renamable; with it off, the item is Disabled.
        /// </summary>
        [Theory]
        [InlineData(true, MediaItem.RenameStatus.True, "FileModDateApplied")]
        [InlineData(false, MediaItem.RenameStatus.Disabled, "ShootingDateNotSet")]
        public void JpegWithoutExifTakesLastWriteTimeOrIsDisabled(bool applyFileTimestamp, MediaItem.RenameStatus flag, string note)
        {
            string path = NewFile("a.jpg", applyFileTimestamp);
            TestFiles.Jpeg(path, null);
            // Set after the file is written, because writing gives the file the current time.
            File.SetLastWriteTime(path, new DateTime(2019, 8, 7, 6, 5, 4));

            var item = new Jpg(path);
            MediaItem.AdjustNewFileNames();

            // Notes are compared with the resource text for the current culture instead of a
            // literal string.
            Assert.Equal((flag, Resources.ResourceManager.GetString(note)), (item.RenameFlag, item.Note));
            if (applyFileTimestamp)
                Assert.Equal("20190807_060504", item.NewFileName);
        }

        [Theory]
        [InlineData("a.jpg", FileShare.Read)] // a viewer has it open
        [InlineData("a.heic", FileShare.Read)]
        [InlineData("a.mov", FileShare.None)] // another program holds it and shares nothing
        public void UnreadableFileIsDisabled(string name, FileShare share)
        {
            string path = NewFile(name);
            File.WriteAllText(path, "not a picture");

            MediaItem item;
            // The item is built while another stream holds the file. With FileShare.None the
            // reader cannot open it at all; with Read it opens the file but finds text. Either way
            // the item must be Disabled with InvalidFile.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, share))
                item = name.EndsWith(".jpg") ? new Jpg(path) : name.EndsWith(".heic") ? (MediaItem)new HEIC(path) : new Mov(path);

            Assert.Equal((MediaItem.RenameStatus.Disabled, Resources.InvalidFile), (item.RenameFlag, item.Note));
        }
    }
}
