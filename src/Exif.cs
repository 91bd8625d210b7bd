/*
 * Reads the shooting date from an Exif block given a reader placed at its TIFF header. The
 * constructor reads the byte-order mark, skips the 2-byte field, and takes the IFD0 offset. It
 * then asks GetEntryValue for tag 0x8769 in IFD0, then for tag 0x9003 in that Exif IFD, and reads
 * 19 characters at the offset found. Every offset is added to tiffStart. If either tag is absent,
 * GetDateTimeOriginal returns null.
 */
using System.IO;

namespace RenameMe {
	/// <summary>
	/// Exif(TIFF)解析クラス。オフセットは TIFF ヘッダの先頭から
	/// </summary>
	public class Exif {
		private readonly string DateTimeOriginal;

		/// <param name="br">TIFF ヘッダ("Exif\0\0" の後)にあるファイルリーダ</param>
		public Exif(BinaryReader br) {
			long tiffStart = br.BaseStream.Position;
			// Any mark other than "II" is read as big-endian.
			ByteOrder byteOrder = Util.GetString(br.ReadBytes(2)) == "II" ? ByteOrder.II : ByteOrder.MM;
			Util.GetValue(br, 2, byteOrder); // 42
			uint ifd0 = Util.GetValue(br, 4, byteOrder);
			uint? exifIfd = GetEntryValue(br, byteOrder, tiffStart, ifd0, 0x8769); // Exif IFD Pointer
			uint? dateTimeOriginal = exifIfd == null ? null : GetEntryValue(br, byteOrder, tiffStart, exifIfd.Value, 0x9003);
			if (dateTimeOriginal != null) {
				// The entry's 4-byte value is used as an offset to the text, not as the text
				// itself.
				br.BaseStream.Position = tiffStart + dateTimeOriginal.Value;
				DateTimeOriginal = Util.GetString(br.ReadBytes(19)); // yyyy:MM:dd HH:mm:ss
			}
		}

		/// <summary>
		/// IFD からタグを探し、値(またはオフセット)を返す。なければ null
		/// </summary>
		private static uint? GetEntryValue(BinaryReader br, ByteOrder byteOrder, long tiffStart, uint ifdOffset, uint tag) {
			// This moves the shared reader, so the caller's position is lost.
			br.BaseStream.Position = tiffStart + ifdOffset;
			uint count = Util.GetValue(br, 2, byteOrder);
			for (int i = 0; i < count; i++) {
				uint entryTag = Util.GetValue(br, 2, byteOrder);
				br.ReadBytes(6); // type + count
				uint value = Util.GetValue(br, 4, byteOrder);
				if (entryTag == tag) {
					return value;
				}
			}
			return null;
		}

		public string GetDateTimeOriginal() {
			return DateTimeOriginal;
		}
	}
}
