namespace RenameMe {
	/// <summary>
	/// バイトオーダー
	/// </summary>
	public enum ByteOrder {
		MM, // Motorola ビッグエンディアン
		II, // Intel リトルエンディアン
	}
}
