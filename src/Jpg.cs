/*
 * Walks JPEG segments after the SOI mark to get the shooting time and the pixel size. Each segment
 * is 0xFF, a marker byte, then a big-endian length. The walk stops at EOI or SOS, or after reading
 * height and width from the first frame header. Only the first APP1 goes to ExifCheck.
 * CreationTimeCheck runs only when no APP1 was seen. Any failure disables the item.
 */
using System;
using System.IO;
using System.Text;

namespace RenameMe {
	/// <summary>
	/// JPEG ファイル解析クラス
	/// </summary>
	public class Jpg : MediaItem {
		public override bool IsImage => true;

		public Jpg(string filePath) : base(filePath) {
		}

		/// <summary>
		/// SOI の後のセグメントをその長さでたどる。APP0 JFIF、最初の APP1 (Exif) を読み、フレームヘッダ(SOFn)の
		/// 幅と高さで終わる。読めないファイルは無効にする
		/// </summary>
		protected override void HeaderCheck() {
			try {
				// Year0001 stays as the time when nothing below sets one.
				this.OriginalCreationTime = this.CreationTime = Year0001; // 撮影日時なし
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				BR = new BinaryReader(FS, Encoding.ASCII);
				if (Util.GetUint2(BR) != 0xFFD8) {
					throw new Exception("SOI not found");
				}
				bool exifChecked = false;
				while (true) {
					long startPos = FS.Position;
					if (BR.ReadByte() != 0xFF) {
						throw new Exception("marker not found");
					}
					byte marker = BR.ReadByte();
					if (marker == 0xD9 || marker == 0xDA) { // EOI, SOS
						break;
					}
					// FS.Position is taken before the length is read. For example, a marker at 100
					// puts the length at 102, and a length of 16 makes the next marker 118.
					long nextOffset = FS.Position + Util.GetUint2(BR); // 長さは自身の2バイトを含む
					if (marker == 0xE0) { // APP0
						new JFIF(BR);
					} else if (marker == 0xE1 && !exifChecked) { // APP1
						ExifCheck(startPos);
						exifChecked = true;
					} else if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC) { // SOFn (DHT, JPG, DAC 以外)
						BR.ReadByte(); // sample precision
						// The frame header stores height before width.
						this.Height = Util.GetUint2(BR);
						this.Width = Util.GetUint2(BR);
						break;
					}
					FS.Position = nextOffset;
				}
				if (!exifChecked) {
					CreationTimeCheck();
				}
			} catch (Exception) {
				this.RenameFlag = RenameStatus.Disabled;
				this.Note = Properties.Resources.InvalidFile;
			} finally {
				if (BR != null) {
					BR.Close();
				}
			}
		}
	}
}
