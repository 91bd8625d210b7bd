/*
 * Uses the file system creation time as the date for files whose contents are not parsed.
 */
using System;

namespace RenameMe
{
    public class NonMediaItem : MediaItem
    {
        public NonMediaItem(string filePath) : base(filePath)
        {
        }
        protected override void HeaderCheck()
        {
            var utc = TimeZoneInfo.ConvertTimeToUtc(this.FileInfo.CreationTime);
            this.CreationTime = this.OriginalCreationTime = utc.ToLocalTime();
        }
    }
}
