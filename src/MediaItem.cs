/*
 * Works out a new file name for each media file from its shooting date. InitWithDateFormat first
 * sets the shared static state: the name format, the option flags, ItemList, the sequence counter
 * and the image lookup. Each subclass constructor then runs HeaderCheck to read a date, registers
 * the item and builds a first name with SetNewFileName. AdjustNewFileNames runs once after every
 * item exists. It applies XMP sidecar dates, sorts, copies image names onto matching videos and
 * adds "-n" suffixes until every target path is unique.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace RenameMe
{
    public class MediaItem
    {
        /// <summary>
        /// Dates after this bound count as valid XMP or QuickTime dates in ApplyXmpTime and Mov.
        /// </summary>
        internal static DateTime Year1904 = new DateTime(1904, 1, 1, 0, 0, 0).ToLocalTime();
        /// <summary>
        /// Creation dates at or before this are treated as missing; CreationTimeCheck and
        /// SetNewFileName compare against it.
        /// </summary>
        internal static DateTime Year1991 = new DateTime(1991, 1, 1, 0, 0, 0).ToLocalTime();
        /// <summary>
        /// CreationTimeCheck compares CreationTime with this to pick the "shooting date not set"
        /// note instead of the "earlier than 1991" note.
        /// </summary>
        internal static DateTime Year0001 = new DateTime(1, 1, 1, 0, 0, 0).ToLocalTime();  // MaxValue を ToLocalTime で変換すると Overflow になる

        /// <summary>
        /// Holds every non-hidden, non-Xmp item built since the last InitWithDateFormat, in
        /// construction order until AdjustNewFileNames sorts it.
        /// </summary>
        public static List<MediaItem> ItemList { get; private set; }

        /// <summary>
        /// True means rename, False means the new name already wraps the old one, and Disabled
        /// means the date or file is unusable; RepetitionCheck never turns Disabled back on.
        /// </summary>
        public enum RenameStatus { True, False, Disabled };

        public RenameStatus RenameFlag { get; set; }

        protected bool SeqFormatApplied { get; set; }

        private static string DateFormat = null;
        /// <summary>
        /// Group 1 is the zeros, which are used as a number format: SeqNum 7 with "[000]" gives
        /// "007", and SeqNum 123 with "[00]" gives "123".
        /// </summary>
        private static Regex reSeqNum = new Regex(@"\[(0+)\]", RegexOptions.Compiled); // シーケンス番号のフォーマットを拾う正規表現
        private DateTime? _LastWriteTime;
        private string _AdjustedFileName;
        private string _BaseName;
        /// <summary>
        /// Set from the folder of the first item built after InitWithDateFormat, and substituted
        /// for "[.]" in every name.
        /// </summary>
        private static string FolderName = null;
        /// <summary>
        /// Null unless exifMovMatching is on. It maps an image's lower-cased AdjustedFileName to
        /// the image with the earliest CreationTime for that key.
        /// </summary>
        private static Dictionary<string, MediaItem> ImageItemDictionary = null;

        public FileInfo FileInfo { get; protected set; }

        public bool IsHidden => ((FileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden);

        public DateTime CreationTime { get; protected set; }

        public DateTime OriginalCreationTime { get; protected set; }    // ファイル名、ファイルのタイムスタンプ変更前の撮影日時

        public DateTime LastWriteTime
        {
            get
            {
                // Falls back to the file system's time when no value has been stored.
                return _LastWriteTime ?? FileInfo.LastWriteTime;
            }
            private set
            {
                _LastWriteTime = value;
            }
        }

        public long FileLength => FileInfo.Length;

        public DateTime ModificationTime { get; protected set; }

        public TimeSpan Duration { get; protected set; }

        public DateTime NewCreationTime { get; protected set; }

        public DateTime NewLastWriteTime { get; private set; }
        public bool IsLastWriteTimeApplied { get; set; }
        public bool IsFileNameTimeApplied { get; set; }
        public bool IsXmpTimeApplied { get; set; }
        public bool IsImageDateApplied { get; set; }
        public bool CreationDateNotFound { get; private set; }
        public string FilePath => FileInfo.FullName;
        public string FileName => Path.GetFileNameWithoutExtension(FileInfo.Name);
        public string Metadata_Name { get; protected set; }
        public DateTime? FileNameDate { get; private set; }
        public int RowIndex { get; set; }
        public bool IsLandscape { get; protected set; }

        public bool HasAlmostSameDuration(MediaItem anotherItem)
        {
            // ファイル属性の期間には 10ms もの誤差がある！
            var s = this.Duration.TotalMilliseconds - anotherItem.Duration.TotalMilliseconds;
            // The bounds are exclusive: durations 1000 ms and 1034 ms match, but 1000 ms and 1035
            // ms do not.
            return (s < 35 && s > -35);
        }

        private static Regex reBaseName1 = new Regex(@"[ _-]+[0-9]{1,3}$", RegexOptions.Compiled);
        private static Regex reBaseName2 = new Regex(@"([ _-]*(コピー|\([0-9]+\)))$", RegexOptions.Compiled);

        public string BaseName
        {
            get
            {
                if (_BaseName == null)
                {
                    // The result is cached. Trailing separator-plus-number runs are removed first,
                    // then a trailing "コピー" or "(n)": "clip_01 (2)" leaves step one unchanged
                    // because it ends in ")", and step two gives "clip_01".
                    _BaseName = this.FileName.ToLower();
                    _BaseName = reBaseName1.Replace(_BaseName, "");
                    _BaseName = reBaseName2.Replace(_BaseName, "");
                }
                return _BaseName;
            }
            set { _BaseName = value; }
        }
        public string AdjustedFileName // "_HEVC" を除いた名前
        {
            get
            {
                if (_AdjustedFileName == null)
                {
                    _AdjustedFileName = this.FileName;
                    // The check ignores case, so "MOV_0001_hevc" becomes "MOV_0001"; the result is
                    // cached on first read.
                    if (_AdjustedFileName.ToUpper().EndsWith("_HEVC"))
                        _AdjustedFileName = _AdjustedFileName.Remove(_AdjustedFileName.Length - 5);
                }
                return _AdjustedFileName;
            }
        }

        public string Extension => FileInfo.Extension;
        public string Note { get; set; }    // 「名称重複」などのエラー情報も含む

        protected int AdjNum { get; set; }
        protected static int NextSeqNum { get; private set; }
        private int SeqNum { get; set; }
        /// <summary>
        /// The trailing backslash lets NewFilePath join folder, name and extension directly.
        /// </summary>
        public string FolderPath => FileInfo.Directory.FullName + @"\";    // Fileinfo.Dorectory はルートフォルダでは null だが、（不完全）パス名がファイル名の場合はこのルートフォルダ配下だから、これでも大丈夫・・・・

        /// <summary>
        /// NewFileName stays null until SetNewFileName has run.
        /// </summary>
        public string NewFilePath => FolderPath + NewFileName + Extension;

        public long Size => FileInfo?.Length ?? 0;
        public uint Width { get; set; }
        public uint Height { get; set; }

        public Xmp Xmp { get; set; }

        public virtual bool IsImage => false;
        public virtual bool IsVideo => false;

        /// <summary>
        /// A subclass HeaderCheck opens these and closes them; ExifCheck reads through BR from
        /// wherever the caller left it.
        /// </summary>
        protected FileStream FS = null;
        protected BinaryReader BR = null;

        protected virtual void HeaderCheck() { }
        protected void ExifCheck(long startPos)
        {
            // FFD8 と暗黙のFF E1 はすでに読んでる
            JpgMarker.Tag tag = Util.GetJpgMarker(BR, 4);
            // The length field is read and discarded so that Exif starts at the bytes after it.
            BR.ReadInt16(); // Exif data length

            if (tag == JpgMarker.Tag.Exif)
            {
                Exif exif = new Exif(BR);
                string dt = exif.GetDateTimeOriginal();
                if (dt != null)
                {
                    // 以下の書式でないとパースできないようだ
                    this.CreationTime = DateTime.ParseExact(dt, "yyyy:MM:dd HH:m:s", CultureInfo.InvariantCulture);
                    // Taking the parsed time as local, converting it to UTC and back keeps the
                    // clock value but gives it Local kind.
                    var utc = TimeZoneInfo.ConvertTimeToUtc(CreationTime);
                    this.CreationTime = this.OriginalCreationTime = utc.ToLocalTime();
                }
            }

            // Runs even when no Exif date was found, so a default CreationTime falls into the
            // before-1991 handling.
            CreationTimeCheck();
        }

        /// <summary>
        /// Splits "format/from/to/iSuffix": "HHmm/-/_/" gives format "HHmm", pattern "-" and
        /// replacement "_". Only a lone "i" in group 4 sets ignore-case, and group 5 is added back
        /// to the format.
        /// </summary>
        public static Regex reRegex = new Regex(@"(^[^\/]*)\/([^\/]+)\/([^\/]*)\/([i]{0,1})([^\/]*)$", RegexOptions.Compiled);
        private static string StrRepFrom = null;
        private static string StrRepTo = null;
        private static string StrRegIgnoreCase = null;
        private static string SetStrRep(string dataFormat)
        {
            Match m = reRegex.Match(dataFormat);
            if (!m.Success)
            {
                // Clears any earlier rule so that a format without one does not keep the old
                // replacement.
                StrRegIgnoreCase = StrRepTo = StrRepFrom = null;
                return dataFormat;
            }
            StrRepFrom = m.Groups[2].Value;
            StrRepTo = m.Groups[3].Value;
            StrRegIgnoreCase = m.Groups[4].Value;
            return m.Groups[1].Value + m.Groups[5].Value;
        }

        /// <summary>
        /// Maps the "{1}", "{2}" placeholders back to the literal text that was taken out of
        /// braces, so DateTime.ToString never reads that text as format codes.
        /// </summary>
        private static Dictionary<string, string> ConstEscapeDict = null;

        protected static bool ApplyFileTimestamp = false;
        protected static bool ApplyOlderTime = false;
        protected static bool ApplyFileNameDate = false;

        public static void InitWithDateFormat(string dateFormat, bool applyFileTimestamp, bool applyOlderTime, bool exifMovMatching, bool applyFileNameDate)
        {
            Xmp.Init();

            if (DateFormat != dateFormat)   // 日時のフォーマットが変更されていたら新規設定
            {
                // The order matters: the replace rule is stripped, "[fn]" is protected, and only
                // then are braces pulled out. The backslash makes "f" a literal, so "[fn]"
                // survives ToString and is replaced later in SetNewFileName.
                DateFormat = SetStrRep(dateFormat);
                DateFormat = DateFormat.Replace("[fn]", @"[\fn]");
                SetConstEscapeDict();
            }

            ApplyFileTimestamp = applyFileTimestamp;
            ApplyOlderTime = applyOlderTime;
            ApplyFileNameDate = applyFileNameDate;

            // Everything from here resets per run, so items from an earlier folder never mix with
            // the new ones.
            ItemList = new List<MediaItem>();

            FolderName = null;

            ImageItemDictionary = exifMovMatching ? new Dictionary<string, MediaItem>() : null;

            // Numbering starts at 1 for each run.
            NextSeqNum = 1;
        }

        /// <summary>
        /// A null path leaves a bare object with no FileInfo that is not registered anywhere.
        /// </summary>
        protected MediaItem(string filePath)
        {
            if (filePath == null)
                return;

            this.FileInfo = new FileInfo(filePath);

            // The number is taken before the hidden check, so hidden files also use up sequence
            // numbers.
            this.SeqNum = NextSeqNum++;
            this.SeqFormatApplied = false;
            this.RenameFlag = RenameStatus.True;

            if (FolderName == null)
                FolderName = FileInfo.Directory.Name;

            if (!this.IsHidden)
            {
                this.HeaderCheck();

                // Milliseconds are dropped so that names and comparisons work at whole-second
                // precision.
                this.OriginalCreationTime = this.CreationTime = NewDateTime(CreationTime);

                if (ApplyFileNameDate)
                    FileNameDate = Util.GetDateTimeFromString(this.FileName);

                // Xmp sidecars are built through this constructor as well, but they are kept out
                // of the rename list.
                if (!(this is Xmp))
                    ItemList.Add(this);

                SetNewFileName();
            }

            if (ImageItemDictionary == null || !IsImage)
                return;

            string key = this.AdjustedFileName.ToLower();
            if (ImageItemDictionary.ContainsKey(key))
            {
                // The later image is replaced, so the earliest date wins; on a tie the first image
                // stays.
                if (ImageItemDictionary[key].CreationTime > this.CreationTime)
                    ImageItemDictionary[key] = this;
            }
            else
                ImageItemDictionary.Add(key, this);
        }

        public string NewFileName { get; private set; }

        private string MakeNewFileName(DateTime datetime)
        {
            // Example: the format "HHmm{_x}" was stored as "HHmm{1}", so 09:30 gives "0930{1}",
            // and the loop turns that into "0930_x".
            string newFileName = datetime.ToString(DateFormat);
            if (ConstEscapeDict != null)
                foreach (var item in ConstEscapeDict)
                    newFileName = newFileName.Replace(item.Key, item.Value);

            return newFileName;
        }

        // adjustedCreationTime が null でなければ syncxmp から呼ばれている
        public string SetNewFileName(DateTime? adjustedCreationTime = null)
        {
            // Without an adjusted time, the names start from the file's own dates. The fallback
            // below swaps in the file-name date when enabled, later than 1991 and earlier than the
            // last-write time; otherwise it swaps in the last-write time.
            if (adjustedCreationTime == null)
            {
                NewCreationTime = CreationTime;
                NewLastWriteTime = LastWriteTime;
                // 作成日・更新日時のファイル名は１９９１年より前は無視する仕様だったことから、こちらにも同様の処理
                // 作成日および更新日時が１９９１年以前ならタイムスタンプを使えば更新日時に
                // 作成日が１９９１年以前で更新日時が使えなければ、ファイル名から適用
                // 作成日が１９９１年以上で、古い場合なら、更新日時が古ければ更新日時から、なければファイル名、この場合、作成日時 == 更新日時
                if (IsLastWriteTimeApplied || IsFileNameTimeApplied ||
                    (ApplyFileTimestamp && (NewCreationTime <= Year1991)) ||
                    (ApplyOlderTime && (LastWriteTime > Year1991) && LastWriteTime.CompareTo(CreationTime) < 0))
                {
                    if (ApplyFileNameDate && FileNameDate != null && FileNameDate > Year1991 && FileNameDate.Value.CompareTo(NewLastWriteTime) < 0)
                    {
                        NewCreationTime = NewLastWriteTime = FileNameDate.Value;
                        IsLastWriteTimeApplied = false;
                        IsFileNameTimeApplied = true;
                    }
                    else
                    {
                        NewCreationTime = NewLastWriteTime = LastWriteTime;
                        IsLastWriteTimeApplied = true;
                        IsFileNameTimeApplied = false;
                    }
                }
            }
            else
            {
                // syncxmp の場合
                CreationTime = adjustedCreationTime.Value;
                // The syncxmp path overwrites CreationTime and leaves NewLastWriteTime as it was.
                NewCreationTime = adjustedCreationTime.Value;
                IsLastWriteTimeApplied = IsFileNameTimeApplied = false;
            }

            // The substitutions run in a fixed order: sequence, "[.]", "[fn]", regex replace,
            // "_HEVC", "-n" suffix. The original name goes in after the sequence and folder
            // tokens, so its text is never read as those tokens, but the regex replace does act on
            // it.
            string newBasePath = MakeNewFileName(NewCreationTime);

            Match m;
            if ((m = reSeqNum.Match(newBasePath)).Success)
            {
                // シーケンス番号
                string from = m.Groups[0].Value;
                string to = m.Groups[1].Value;
                // Replace changes every copy of this exact token; a token with a different number
                // of zeros is left as it is.
                newBasePath = newBasePath.Replace(from, SeqNum.ToString(to));
                SeqFormatApplied = true;
            }

            // [.] フォルダ名
            if(newBasePath.Contains("[.]") && FolderName != null)
                newBasePath = newBasePath.Replace("[.]", FolderName);

            // 置換類は全部 newBasePath を対象にしないと、洩れが出てくる。

            // [fn] 元ファイル名
            if (newBasePath.Contains("[fn]"))
                newBasePath = newBasePath.Replace("[fn]", AdjustedFileName);

            // 文字列置換
            if (StrRepFrom != null)
                try
                {
                    // Ignore-case is used only when the flag is exactly "i".
                    RegexOptions option = (StrRegIgnoreCase == "i") ? RegexOptions.IgnoreCase : RegexOptions.None;
                    newBasePath = Regex.Replace(newBasePath, StrRepFrom, StrRepTo, option);
                }
                catch (Exception e)
                {
                    // Any regex failure, such as an invalid pattern, is rethrown with a Japanese
                    // message prefix and stops the naming pass.
                    throw new Exception("文字列置換でエラーが発生しました。\n" + e.Message);
                }

            // HEVC のつけかた　「_HEVC」にしておく。
            if (Properties.Settings.Default.cbKeepHEVC && this.FileName.EndsWith("_HEVC"))
                newBasePath += "_HEVC";

            // 調整: a sequence number keeps names apart, but a replace rule may still make two
            // clash, so the "-n" clash suffix is added with "[000]" too.
            if (AdjNum > 0)
                newBasePath = newBasePath + "-" + (AdjNum + 1).ToString();

            // Note の設定
            this.RenameFlag = RepetitionCheck(newBasePath);

            // The stored name has neither the folder nor the extension.
            return (NewFileName = newBasePath);
        }

        // サンプル「test/test/xxx/test」を入力して「testtestxxxtest -> testtestxxx」とあかんよね、ってことにらしい
        private RenameStatus RepetitionCheck(string newFileName)
        {
            // Checks whether the new name is just the old name with pieces of itself around it.
            // Example: the old name "a_b" and the new name "a_b_b" give n = 0, rest "_b", which
            // "a_b" ends with, so the result is False. When n is -1, repBegin stays false and the
            // result is True.
            int n = newFileName.IndexOf(this.AdjustedFileName);
            bool repBegin = (n == 0);
            bool repEnd = (n + this.AdjustedFileName.Length >= newFileName.Length);

            if (n >= 0)
            {
                if (n + this.AdjustedFileName.Length < newFileName.Length)
                {
                    // 最後は文字列が一致しているか？
                    string rest = newFileName.Substring(n + this.AdjustedFileName.Length);
                    if (this.AdjustedFileName.EndsWith(rest))
                        repEnd = true;
                }
                if (n > 0)
                {
                    // 最初は文字列が一致しているか？
                    string first = newFileName.Substring(0, n);
                    if (this.AdjustedFileName.StartsWith(first))
                        repBegin = true;
                }
            }

            if (repBegin && repEnd)
            {
                this.Note = (this.Note == null) ? Properties.Resources.AlreadyRenamedWithFN : this.Note + Properties.Resources.AlreadyRenamedWithFN;
                this.IsFileNameTimeApplied = this.IsLastWriteTimeApplied = false; // ファイル名でタイムスタンプを更新していて、すでにファイル名に含まれていたならば、ファイル名以外を採用
                // A Disabled item stays Disabled; otherwise the rename is turned off.
                return (this.RenameFlag == RenameStatus.Disabled) ? RenameStatus.Disabled : RenameStatus.False;
            }

            return (this.RenameFlag == RenameStatus.Disabled) ? RenameStatus.Disabled : RenameStatus.True;
        }

        // ミリ秒をゼロにして新しい日時を取得
        private DateTime NewDateTime(DateTime dt)
        {
            // This also drops Kind, so the result has Unspecified kind.
            return new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }

        private static void SetConstEscapeDict()
        {
            ConstEscapeDict = new Dictionary<string, string>();
            int n = 1;
            // Each brace group without nesting becomes a numbered key: "yyyy{ab}MM{c}" becomes
            // "yyyy{1}MM{2}" with {1}→"ab" and {2}→"c".
            foreach (Match m in Regex.Matches(DateFormat, "({([^{}]*)})"))
            {
                string keyString = "{" + n++ + "}";    // {1} {2} ....
                DateFormat = DateFormat.Replace(m.Groups[1].Value, keyString);
                ConstEscapeDict.Add(keyString, m.Groups[2].Value);   // 中身
            }
        }

        private static void ApplyXmpTime()
        {
            // The sidecar is looked up by the item's name without extension. Its date is used when
            // it is after 1904 and either the item has no usable date or the XMP date is earlier.
            foreach (var item in ItemList)
            {
                var xmp = item.Xmp = Xmp.GetInstance(item.FileName);
                if (xmp != null && xmp.DateCreated != null && (DateTime)xmp.DateCreated > Year1904 &&
                    (item.CreationTime <= Year1904 || ((DateTime)xmp.DateCreated).CompareTo(item.CreationTime) < 0))
                {
                    item.OriginalCreationTime = item.CreationTime = (DateTime)xmp.DateCreated;
                    item.IsXmpTimeApplied = true;
                    if (item.IsLastWriteTimeApplied && item.CreationTime.CompareTo(item.LastWriteTime) < 0)
                        item.IsLastWriteTimeApplied = false;    // 更新日時の適用よりも適切な日時が xml ファイルにあった場合
                    // This re-enables items that were Disabled for a missing date.
                    item.RenameFlag = RenameStatus.True;    // 日時がなく無効にされていても xml の日時で有効にする
                    item.SetNewFileName();
                }
            }
        }

        /// <summary>
        /// Call this only after every item has been constructed, because it depends on the complete
        /// ItemList and on the names built in the constructors.
        /// </summary>
        public static void AdjustNewFileNames()
        {
            if (Xmp.HasXmpData)
                ApplyXmpTime();

            // The sort order decides which item keeps the plain name and which items get "-2",
            // "-3" and so on.
            ItemList.Sort(new MediaItemCompare());

            var targetPaths = new HashSet<string>();
            foreach (var item in ItemList)
            {
                // Exif/Mov matching
                if (ImageItemDictionary != null && item.IsVideo && ImageItemDictionary.TryGetValue(item.AdjustedFileName.ToLower(), out var reference))
                {
                    // The video takes the image's name, but NewFilePath keeps the video's own
                    // extension.
                    item.NewFileName = reference.NewFileName;
                    item.NewCreationTime = reference.NewCreationTime;
                    item.NewLastWriteTime = reference.NewLastWriteTime;
                    item.IsImageDateApplied = true;
                }

                // ハードディスク上で置き換わらないファイルも置換先として取り扱う
                if (item.RenameFlag == RenameStatus.Disabled)
                {
                    // A file that will not be renamed still holds its current path, so no other
                    // item may be renamed onto it.
                    targetPaths.Add(item.FilePath.ToLower());
                    continue;
                }

                string np = item.NewFilePath.ToLower();

                // Paths are compared in lower case. Example: two items both giving "0930" leave
                // the second with AdjNum 1, that is "0930-2"; if that is taken too, it becomes
                // "0930-3".
                while (targetPaths.Contains(np))
                {
                    item.AdjNum++;
                    item.SetNewFileName();
                    np = item.NewFilePath.ToLower();
                }

                // HDDに存在しなくても、処理の中では処理中なので、項目に登録はしておく必要あり
                targetPaths.Add(np);

                // Only one note is set, in priority order: image date, modification date,
                // file-name date, XMP date. It replaces any earlier note.
                if (item.IsImageDateApplied)
                    item.Note = Properties.Resources.ImageDateApplied;
                else if (item.IsLastWriteTimeApplied)
                    item.Note = Properties.Resources.FileModDateApplied;
                else if (item.IsFileNameTimeApplied)
                    item.Note = Properties.Resources.FileNameDateApplied;
                else if (item.IsXmpTimeApplied)
                    item.Note = "xml日時適用";
            }
        }

        /// <summary>
        /// Sorts by AdjustedFileName, but trailing "-digits" are compared as integers when both
        /// names have the same prefix.
        /// </summary>
        internal class MediaItemCompare : IComparer<MediaItem>
        {
            private static Regex reNumSuffix = new Regex(@"^(.+-)([0-9]+)$", RegexOptions.Compiled);

            public int Compare(MediaItem a, MediaItem b)
            {
                int n = a.AdjustedFileName.CompareTo(b.AdjustedFileName);

                if (n == 0)
                    return 0;

                // 数字suffix の整数値を考慮した比較
                Match ma, mb;
                if ((ma = reNumSuffix.Match(a.AdjustedFileName)).Success)
                {
                    if (!(mb = reNumSuffix.Match(b.AdjustedFileName)).Success)
                        return n;
                    int t = ma.Groups[1].Value.CompareTo(mb.Groups[1].Value);
                    if (t != 0)
                        return t;
                    // "clip-9" comes before "clip-10" here, although a plain string compare puts
                    // "clip-10" first. BigInteger lets digit runs of any length parse.
                    return System.Numerics.BigInteger.Parse(ma.Groups[2].Value).CompareTo(System.Numerics.BigInteger.Parse(mb.Groups[2].Value));
                }

                return n;
            }
        }

        /// <summary>
        /// Called during HeaderCheck, before the constructor calls SetNewFileName. With
        /// ApplyFileTimestamp, it marks the last-write time for use in naming; otherwise it
        /// disables the item with a note.
        /// </summary>
        protected void CreationTimeCheck()
        {
            if (this.CreationTime <= Year1991)
            {
                CreationDateNotFound = true;
                if (ApplyFileTimestamp)
                    this.IsLastWriteTimeApplied = true;
                else
                {
                    Note = (CreationTime == Year0001) ? Properties.Resources.ShootingDateNotSet : Properties.Resources.InvalidDateEarlierThan1991;
                    RenameFlag = RenameStatus.Disabled;
                }
            }
        }
    }
}
