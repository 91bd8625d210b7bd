/*
 * Names ISO base media file format box types (as found in MP4, MOV and HEIC files) by their
 * four-byte type read big-endian, so a value read from a file compares directly.
 */
namespace RenameMe {
	/// <summary>
	/// ボックスタイプ(4文字コードをビッグエンディアンで読んだ値)
	/// </summary>
	public enum BoxType : uint {
		undef = 0, // どのボックスにもない値
		/// <summary>
		/// The first byte 0xA9 is outside ASCII, so this value exceeds int's range and needs the
		/// uint base type.
		/// </summary>
		Cnam = 0xA96E616D, // ©nam
		Exif = 0x45786966,
		date = 0x64617465,
		dinf = 0x64696E66,
		ftyp = 0x66747970,
		hdlr = 0x68646C72,
		heic = 0x68656963,
		iinf = 0x69696E66,
		iloc = 0x696C6F63,
		ilst = 0x696C7374,
		iprp = 0x69707270,
		iref = 0x69726566,
		ispe = 0x69737065,
		keys = 0x6B657973,
		mdat = 0x6D646174,
		mdhd = 0x6D646864,
		mdta = 0x6D647461,
		meta = 0x6D657461,
		moov = 0x6D6F6F76,
		mvhd = 0x6D766864,
		pasp = 0x70617370,
		pict = 0x70696374,
		stbl = 0x7374626C,
		stsd = 0x73747364,
		tkhd = 0x746B6864,
		trak = 0x7472616B,
		udta = 0x75647461,
		vmhd = 0x766D6864,
	}
}
