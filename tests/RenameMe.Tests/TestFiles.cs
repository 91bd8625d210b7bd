using System;
using System.IO;
using System.Linq;
using System.Text;

namespace RenameMe.Tests
{
    /// <summary>
    /// Small real media files made in code, with just the parts the program reads.
    /// </summary>
    public static class TestFiles
    {
        /// <summary>
        /// SOI, APP0 JFIF, APP1 Exif with DateTimeOriginal ("yyyy:MM:dd HH:mm:ss"; no APP1 when
        /// null), a SOF0 frame header of width x height, EOI.
        /// </summary>
        public static void Jpeg(string path, string dateTimeOriginal, int width = 640, int height = 480, bool littleEndian = false)
        {
            byte[] jfif = Segment(0xE0, Ascii("JFIF\0"), new byte[] { 1, 1, 0, 0, 1, 0, 1, 0, 0 });
            byte[] exif = dateTimeOriginal == null ? new byte[0] : Segment(0xE1, Ascii("Exif\0\0"), Tiff(dateTimeOriginal, littleEndian));
            byte[] sof = Segment(0xC0, new byte[] { 8 }, BE(height, 2), BE(width, 2), new byte[] { 1, 1, 0x11, 0 });
            File.WriteAllBytes(path, Concat(new byte[] { 0xFF, 0xD8 }, jfif, exif, sof, new byte[] { 0xFF, 0xD9 }));
        }

        /// <summary>
        /// ftyp and moov holding mvhd with creationTime (a local time) and a 10 s duration; with a
        /// title also udta/meta/ilst/©nam, read into Metadata_Name.
        /// </summary>
        public static void Mov(string path, DateTime creationTime, string title = null)
        {
            long seconds = (long)(creationTime.ToUniversalTime() - new DateTime(1904, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            byte[] mvhd = FullBox("mvhd", 0, BE(seconds, 4), BE(seconds, 4), BE(600, 4), BE(6000, 4), new byte[80]);
            byte[] udta = title == null ? new byte[0] :
                Box("udta", FullBox("meta", 0, Box("ilst", Box("©nam", Box("data", BE(1, 4), BE(0, 4), Encoding.UTF8.GetBytes(title))))));
            File.WriteAllBytes(path, Concat(Box("ftyp", Ascii("qt  "), BE(0, 4), Ascii("qt  ")), Box("moov", mvhd, udta)));
        }

        /// <summary>
        /// ftyp (heic), meta (hdlr, iinf with an Exif item, iloc, iprp/ipco/ispe) and mdat with the
        /// Exif item; a null date leaves DateTimeOriginal out of the Exif. With baseOffset, iloc
        /// gives the Exif's place as its base offset and an extent offset of 0.
        /// </summary>
        public static void Heic(string path, string dateTimeOriginal, int width = 4032, int height = 3024, bool baseOffset = false)
        {
            byte[] ftyp = Box("ftyp", Ascii("heic"), BE(0, 4), Ascii("mif1"), Ascii("heic"));
            byte[] exif = Concat(BE(6, 4), Ascii("Exif\0\0"), Tiff(dateTimeOriginal, false));
            Func<long, byte[]> meta = offset => FullBox("meta", 0,
                FullBox("hdlr", 0, BE(0, 4), Ascii("pict"), new byte[13]),
                FullBox("iinf", 0, BE(1, 2), FullBox("infe", 2, BE(1, 2), BE(0, 2), Ascii("Exif\0"))),
                FullBox("iloc", 0, new byte[] { 0x44, (byte)(baseOffset ? 0x40 : 0) }, BE(1, 2), BE(1, 2), BE(0, 2),
                    baseOffset ? Concat(BE(offset, 4), BE(1, 2), BE(0, 4)) : Concat(BE(1, 2), BE(offset, 4)), BE(exif.Length, 4)),
                Box("iprp", Box("ipco", FullBox("ispe", 0, BE(width, 4), BE(height, 4)))));
            long exifOffset = ftyp.Length + meta(0).Length + 8;
            File.WriteAllBytes(path, Concat(ftyp, meta(exifOffset), Box("mdat", exif)));
        }

        /// <summary>
        /// A TIFF header with IFD0 pointing to an Exif IFD that holds DateTimeOriginal (no
        /// entries at all when null), in Intel (II) or Motorola (MM) byte order.
        /// </summary>
        static byte[] Tiff(string dateTimeOriginal, bool littleEndian)
        {
            Func<long, int, byte[]> n = (v, count) => littleEndian ? Enumerable.Reverse(BE(v, count)).ToArray() : BE(v, count);
            byte[] header = Concat(Ascii(littleEndian ? "II" : "MM"), n(42, 2), n(8, 4));
            if (dateTimeOriginal == null)
                return Concat(header, n(0, 2), n(0, 4));
            return Concat(header,
                n(1, 2), n(0x8769, 2), n(4, 2), n(1, 4), n(26, 4), n(0, 4), // IFD0: ExifIFD at 26
                n(1, 2), n(0x9003, 2), n(2, 2), n(20, 4), n(44, 4), n(0, 4), // Exif IFD: DateTimeOriginal at 44
                Ascii(dateTimeOriginal + "\0"));
        }

        static byte[] Segment(byte marker, params byte[][] parts)
        {
            byte[] data = Concat(parts);
            return Concat(new byte[] { 0xFF, marker }, BE(data.Length + 2, 2), data);
        }

        static byte[] Box(string type, params byte[][] parts)
        {
            byte[] data = Concat(parts);
            return Concat(BE(data.Length + 8, 4), type.Select(c => (byte)c).ToArray(), data);
        }

        static byte[] FullBox(string type, byte version, params byte[][] parts)
        {
            return Box(type, Concat(new byte[] { version, 0, 0, 0 }, Concat(parts)));
        }

        static byte[] BE(long value, int count)
        {
            return Enumerable.Range(0, count).Select(i => (byte)(value >> (8 * (count - 1 - i)))).ToArray();
        }

        static byte[] Ascii(string s) => Encoding.ASCII.GetBytes(s);

        static byte[] Concat(params byte[][] parts) => parts.SelectMany(p => p).ToArray();
    }
}
