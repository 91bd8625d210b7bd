/*
 * Reads the date, duration and frame size of a QuickTime/MP4 file for MediaItem. HeaderCheck steps
 * through top-level boxes until it reaches moov, and MovieHeaderCheck then walks moov's children.
 * The mvhd box sets the creation time and runs CreationTimeCheck. Dates in udta or meta that are
 * not before 1904 replace it only when earlier, and trak boxes set Width and Height. Any failure,
 * or no moov or mvhd, leaves the item Disabled with a note.
 */
using System;
using System.IO;
using System.Text;

namespace RenameMe
{
    public class Mov : MediaItem
    {
        public override bool IsVideo => true;

        public Mov(string filePath) : base(filePath)
        {
        }

        protected override void HeaderCheck()
        {
            try
            {
                // ReadWrite sharing lets the file be opened while another process holds it open
                // for writing.
                FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                BR = new BinaryReader(FS, Encoding.ASCII);
                bool exit = false;  // moov まで検索
                while (true)
                {
                    Box box = Box.GetBox(BR);
                    // moov を先に探す
                    if (box.Type == BoxType.moov)
                    {
                        MovieHeaderCheck(FS, BR, box.NextOffset);
                        exit = true;
                        break;
                    }
                    else if (box.NextOffset == 0 || box.NextOffset >= FS.Length)
                        break;  // 終端に達しても moov なし

                    FS.Position = box.NextOffset;
                }

                if (!exit)
                    throw new Exception("moov atom not found");
                // Integer division: 1920/1080 is 1, so landscape; 1080/1920 is 0, so portrait; a
                // zero height counts as landscape.
                IsLandscape = (this.Height > 0) ? Width / Height >= 1 : true;
            }
            catch (Exception)
            {
                // Any exception, including "moov atom not found", disables the item.
                this.RenameFlag = RenameStatus.Disabled;
                this.Note = Properties.Resources.InvalidFile;
            }
            finally
            {
                // Closing the reader also closes FS.
                if (BR != null)
                    BR.Close();
            }
        }

        /// <summary>
        /// nextOffset is the end of moov, and the loop stops once the position reaches it or a box
        /// reports offset 0.
        /// </summary>
        private void MovieHeaderCheck(FileStream fs, BinaryReader br, long nextOffset)
        {
            bool exitLoop = false;
            do
            {
                Box box = Box.GetBox(br);
                switch (box.Type)
                {
                    case BoxType.mvhd:
                        Box.mvhd mvhd = (Box.mvhd)box;
                        exitLoop = true;    // 撮影日時を見つけた

                        // 作成日を最初に入れておく
                        this.OriginalCreationTime = this.CreationTime = mvhd.CreationTime;
                        // This may disable the item when the mvhd date is 1991 or earlier.
                        CreationTimeCheck();

                        this.ModificationTime = mvhd.ModificationTime;
                        this.Duration = mvhd.Duration;
                        break;

                    case BoxType.udta:
                        Box.udta udta = (Box.udta)box;
                        if (udta.Meta != null)
                            this.Metadata_Name = udta.Meta.Name;

                        var dt = udta.Date;
                        if (dt.CompareTo(Year1904) >= 0 && this.CreationTime.CompareTo(dt) > 0)
                            this.OriginalCreationTime = this.CreationTime = dt;
                        break;

                    case BoxType.meta:
                        Box.meta meta = (Box.meta)box;                        
                        if (meta.Ilst != null && meta.Ilst.CreationTime.CompareTo(Year1904) >= 0 && this.CreationTime.CompareTo(meta.Ilst.CreationTime) > 0)
                            this.OriginalCreationTime = this.CreationTime = meta.Ilst.CreationTime;
                        break;

                    case BoxType.trak:
                        Box.trak trak = (Box.trak)box;
                        Width = (uint)trak.Tkhd.TrackWidth;
                        Height = (uint)trak.Tkhd.TrackHeight;
                        // The rotation swap is applied only in this branch, which runs when a cast
                        // value comes out below the raw track size.
                        if (Width < trak.Tkhd.TrackWidth || Height < trak.Tkhd.TrackHeight)
                        {   // uint の補正
                            Width = (uint)(trak.Tkhd.Rotate ? trak.Tkhd.TrackHeight : trak.Tkhd.TrackWidth);
                            Height = (uint)(trak.Tkhd.Rotate ? trak.Tkhd.TrackWidth : trak.Tkhd.TrackHeight);
                        }
                        // オーディオトラックは 0x00000000 のままなので、ループは続ける
                        break;
                }

                fs.Position = box.NextOffset;

            } while (fs.Position < nextOffset && this.FS.Position != 0);

            // Without mvhd the item is disabled, even if udta or meta supplied a date.
            if (!exitLoop)
            {
                this.RenameFlag = RenameStatus.Disabled;    // 日時なし
                this.Note = Properties.Resources.ShootingDateNotSet;
            }
        }
    }
}
