// ファイル仕様 https://www.nova-net.com/android/heif.html#ftypbox

using System.IO;

namespace RenameMe {
	/// <summary>
	/// JPEG File Interchange Format のマーカチェック
	/// </summary>
	internal class JFIF {
		public JFIF(BinaryReader br) {
			// The fields are read only to advance the reader. Nothing is stored, and nothing more
			// is read if the marker differs.
			if (Util.GetJpgMarker(br, 4) == JpgMarker.Tag.JFIF) {
				br.ReadByte();	br.ReadByte();	br.ReadByte();	br.ReadByte(); // length
				Util.GetValue(br, 2, ByteOrder.MM);
				Util.GetValue(br, 2, ByteOrder.MM);
				br.ReadByte(); br.ReadByte(); // ThuNails
			}
		}
	}
}
