namespace RenameMe {
	/// <summary>
	/// JPEG セグメントの識別子
	/// </summary>
	public static class JpgMarker {
		public enum Tag { JFIF, Exif, Other }
	}
}
