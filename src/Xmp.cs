/*
 * Loads XMP sidecar files as MediaItems that are never renamed on their own. The constructor reads
 * photoshop:DateCreated and registers the sidecar in a static dictionary keyed by the file name
 * without extension. MediaItem.ApplyXmpTime later finds it through GetInstance using the media
 * item's name. Init, called from MediaItem.InitWithDateFormat, must run before any Xmp is built.
 * The Rename methods move the sidecar to match its media file's new name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace RenameMe
{
    public class Xmp : MediaItem
    {
        private static Dictionary<string, Xmp> Dict;

        public static bool HasXmpData => Dict != null && Dict.Count > 0;


        public DateTime? DateCreated { get; private set; }
        private string FromPath;   // xmp を付け替えるときに PathName と ExtensionName のみ必要
        private string ToPath;

        public static void Init()
        {
            Dict = new Dictionary<string, Xmp>();
        }

        /// <summary>
        /// The base constructor runs first, and it keeps Xmp objects out of ItemList.
        /// </summary>
        public Xmp(string filePath) : base(filePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                using (XmlReader reader = XmlReader.Create(filePath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit }))
                    doc.Load(reader);
                // A missing element or an unparsable date ends up in the catch, leaving
                // DateCreated null.
                string dateCreated = doc.DocumentElement.GetElementsByTagName("photoshop:DateCreated").Item(0).InnerText;
                this.DateCreated = DateTime.Parse(dateCreated, null, System.Globalization.DateTimeStyles.AssumeLocal).ToLocalTime(); // オフセットなしは現地時刻
            }
            catch
            {
                this.DateCreated = null;
            }
            // Add throws if a sidecar with the same stem was already registered since the last
            // Init.
            Dict.Add(Path.GetFileNameWithoutExtension(filePath), this);
        }

        public static Xmp GetInstance(string name)
        {
            Xmp item = null;
            if (HasXmpData)
                Dict.TryGetValue(name, out item);
            return item;
        }

        public void SetFromToFileNames(MediaItem item)
        {
            // Swaps the extension after the last dot: "IMG_1.JPG" becomes "IMG_1.xmp". Call it
            // only after the item's NewFileName is set.
            FromPath = item.FilePath.Remove(item.FilePath.LastIndexOf('.')) + ".xmp";
            ToPath = item.NewFilePath.Remove(item.NewFilePath.LastIndexOf('.')) + ".xmp";
        }

        public void Rename()
        {
            // File.Move throws if the source is missing or the target already exists.
            File.Move(FromPath, ToPath);
        }

        public void Rename(string fromPath, string toPath)
        {
            fromPath = fromPath.Remove(fromPath.LastIndexOf('.')) + ".xmp";
            toPath = toPath.Remove(toPath.LastIndexOf('.')) + ".xmp";
            File.Move(fromPath, toPath);
        }
    }
}
