/*
 * Shared readers for the image parsers. GetUlong reads big-endian bytes, and the fixed-size
 * readers cast its result. GetValue also reads little-endian for TIFF "II" data. GetString turns
 * bytes into ASCII for tags and dates. GetJpgMarker names an APPn identifier.
 * GetDateTimeFromString picks a date and time out of a file name.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace RenameMe {
	/// <summary>
	/// バイナリ読み出しなどの共通処理
	/// </summary>
	public static class Util {
		public static uint GetUint2(BinaryReader br) {
			return (uint)GetUlong(br, 2);
		}
		public static uint GetUint4(BinaryReader br) {
			return (uint)GetUlong(br, 4);
		}
		public static int GetInt2(BinaryReader br) {
			// The cast to short sign-extends, so 0x8000 gives -32768.
			return (short)GetUlong(br, 2); // 0xFFFF は -1
		}
		public static int GetInt4(BinaryReader br) {
			return (int)GetUlong(br, 4);
		}

		/// <summary>
		/// byteCount バイトをビッグエンディアンで読む
		/// </summary>
		public static ulong GetUlong(BinaryReader br, int byteCount) {
			ulong value = 0;
			for (int i = 0; i < byteCount; i++) {
				// For example, bytes 0x12 then 0x34 give 0x1234.
				value = (value << 8) | br.ReadByte();
			}
			return value;
		}

		/// <summary>
		/// byteCount バイトを指定のバイトオーダーで読む
		/// </summary>
		public static uint GetValue(BinaryReader br, int byteCount, ByteOrder byteOrder) {
			if (byteOrder == ByteOrder.MM) {
				return (uint)GetUlong(br, byteCount);
			}
			uint value = 0;
			for (int i = 0; i < byteCount; i++) {
				// Each byte goes i bytes higher, so 0x34 then 0x12 give 0x1234.
				value |= (uint)br.ReadByte() << (8 * i);
			}
			return value;
		}

		public static string GetString(byte[] bytes) {
			return Encoding.ASCII.GetString(bytes);
		}

		/// <summary>
		/// APPn セグメントの識別子を読む
		/// </summary>
		public static JpgMarker.Tag GetJpgMarker(BinaryReader br, int byteCount) {
			// All byteCount bytes must match, so "Exif" is found only when byteCount is 4.
			switch (GetString(br.ReadBytes(byteCount))) {
				case "JFIF": return JpgMarker.Tag.JFIF;
				case "Exif": return JpgMarker.Tag.Exif;
				default: return JpgMarker.Tag.Other;
			}
		}

		private static Regex reDateTime = new Regex(@"([0-9]{8})[ _-]([0-9]{6})", RegexOptions.Compiled);
		/// <summary>
		/// 文字列中の yyyyMMdd[ _-]HHmmss を日時にする。ない、または日時として正しくなければ null
		/// </summary>
		public static DateTime? GetDateTimeFromString(string s) {
			Match m = reDateTime.Match(s);
			// "IMG_20210203_040506" gives 2021-02-03 04:05:06. "20211340_000000" matches the
			// pattern but fails to parse, so it gives null. Only the first match is tried.
			if (m.Success && DateTime.TryParseExact(m.Groups[1].Value + m.Groups[2].Value, "yyyyMMddHHmmss",
					CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dt)) {
				return dt;
			}
			return null;
		}
	}
}
