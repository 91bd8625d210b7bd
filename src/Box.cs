/*
 * Parses QuickTime/ISO media boxes from a BinaryReader. GetBox reads one header at the current
 * position and hands the payload to a nested subclass chosen by type. Container subclasses loop
 * over child headers, parse the types they know, and seek to each child's NextOffset until the end
 * of the parent. Reader position after parsing is not guaranteed to be at the box end, so callers
 * continue from NextOffset. keys stores its entry table and creation-date index in static
 * properties, and ilst reads them, so a keys box must be parsed before the matching ilst.
 */
using System;
using System.Text;
using System.IO;

namespace RenameMe {
	/// <summary>
	/// ビデオファイル(QuickTime形式)解析クラス
	/// ファイル仕様はhttps://www.exiv2.org/doc/structApple1QTIMIsogVideo1Atom.html
	/// </summary>
	public class Box {
		/// <summary>
		/// BOXファイル解析メソッド
		/// </summary>
		/// <param name="br">ファイルリーダ</param>
		/// <returns></returns>
		public static Box GetBox(BinaryReader br) {
			// The header is read once here, then copied into the matching subclass, which goes on
			// reading the payload from the current position.
			var parent = new Box(br);
			switch (parent.Type) {
				case BoxType.mvhd: return new mvhd(parent, br);
				case BoxType.keys: return new keys(parent, br);
				// Container types copy the header through Box(Box) and walk their children in
				// ReadData; mvhd and keys also consume the version byte and three flag bytes
				// first.
				case BoxType.udta: return new udta(parent).ReadData(br);
				case BoxType.meta: return new meta(parent).ReadData(br);
				case BoxType.trak: return new trak(parent).ReadData(br);
				default: return parent; // 定義されていないものはParent生成のまま返す
			}
		}

		/// <summary>
		/// 自身の先頭部をreadし Box を生成
		/// </summary>
		/// <param name="br">ファイルリーダ</param>
		internal Box(BinaryReader br) { // リード用
			// A size of 0 means the box runs to the end of the stream and sets IsLast; a size of 1
			// means the real size follows the type as an 8-byte value, e.g. size 1 followed by
			// 0x100000000 gives a 4 GiB box.
			StartPos = br.BaseStream.Position;
			Size = Util.GetUint4(br);
			Type = GetType(br);
			if (Size == 0) { // ファイルの終わりまで
				IsLast = true;
				Size = (ulong)(br.BaseStream.Length - StartPos);
			}
			if (Size == 1) {
				Size = Util.GetUlong(br, 8);
			}
			// Where the next sibling starts, e.g. a box at 1000 with size 24 gives 1024; every
			// child loop seeks here.
			NextOffset = StartPos + (long)Size;
		}
		/// <summary>
		/// Copies an already-read header and then reads the version byte and three flag bytes, so
		/// the reader must sit just after that header.
		/// </summary>
		internal Box(Box box, BinaryReader br) : this(box) { // リード用
			Version = br.ReadByte();
			Flags = br.ReadBytes(3);
		}
		/// <summary>
		/// Copies header fields only and reads nothing, for containers whose payload begins
		/// directly with child boxes.
		/// </summary>
		internal Box(Box box) { // リード用
			StartPos = box.StartPos;
			Size = box.Size;
			Type = box.Type;
			IsLast = box.IsLast;
			NextOffset = box.NextOffset;
		}
		public static BoxType GetType(BinaryReader br) {
			return (BoxType)Util.GetUint4(br);
		}
		public static DateTime GetDateTime(BinaryReader br) {
			long u = Util.GetUint4(br);
			// The value is whole seconds since the epoch in the constructor, taken as UTC and
			// converted to the local zone, e.g. 86400 is one day after that epoch.
			return new DateTime(1904, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(u).ToLocalTime(); // 1904年からの秒(UTC)
		}
		TimeSpan GetDuration(BinaryReader br) {
			long u = Util.GetUint4(br);
			// The time scale is read first and the duration second; ticks = duration × 10,000,000
			// / scale, rounded to the nearest 1000 ticks, e.g. scale 600 and duration 3000 give
			// 50,000,000 ticks, five seconds.
			return new TimeSpan(((long)Util.GetUint4(br) * 10000000 / u + 500) / 1000 * 1000);
		}

		public readonly long NextOffset;
			// Size最後だとboxが連続してるのかデータなのか区別つかない、はずだけど　でないとnextOffsetとる方法にできない
		public bool IsLast;

		public long StartPos { get; private set; }
		public ulong Size { get; private set; }
		public BoxType Type { get; private set; }
		public byte Version { get; protected set; }
		public byte[] Flags { get; protected set; }

		public class moov : Box {
			public byte[] Unused { get; private set; }
			public BoxType Subtype { get; private set; }
			internal moov(Box box, BinaryReader br) : base(box, br) {
				Unused = br.ReadBytes(4);
				Subtype = GetType(br);
			}
		}

		public class mvhd : Box {
			public DateTime CreationTime { get; private set; }
			public DateTime ModificationTime { get; private set; }
			public TimeSpan Duration { get; private set; }
			internal mvhd(Box box, BinaryReader br) : base(box, br) {
				this.CreationTime = GetDateTime(br);
				this.ModificationTime = GetDateTime(br);
				this.Duration = GetDuration(br);
				br.BaseStream.Position += 16; // unknown
				// The matrix is read only to move the reader past it; its values are not kept.
				new Matrix(br);
			}
		}

		public class udta : Box {
			public meta Meta {get; private set;}
			public DateTime Date {get; private set;}
			internal udta(Box box) : base(box) {
			}
			/// <summary>
			/// The reader must be just past this box's header; meta and date children are parsed,
			/// others are skipped by seeking to their NextOffset.
			/// </summary>
			internal udta ReadData(BinaryReader br) {
				Box child;
				do { // NeroMetaTag（3層）
					child = new Box(br);
					switch (child.Type) {
						case BoxType.meta:
							Meta = new meta(child, br);
							break;
						case BoxType.date: // moov direct（2層で決着 Date of Japanese film only?）
							Date = new date(child).ReadData(br).Date;
							break;
					}
					br.BaseStream.Position = child.NextOffset;
				} while (child.NextOffset < (NextOffset - 8));
				return this;
			}

			public class meta : Box {
				public string Name {get; private set;}
				/// <summary>
				/// Version and flags are read first, then children are scanned up to the end of the
				/// original box, with Name taken from an ilst child.
				/// </summary>
				internal meta(Box box, BinaryReader br) : base(box, br) {
					Box child;
					do { // meta Atom
						child = new Box(br);
						if (child.Type == BoxType.ilst) { // Metadata Item List Atom
							udta.ilst ilst = new udta.ilst(child).ReadData(br); // 3階
							Name = ilst.Name;
						}
						br.BaseStream.Position = child.NextOffset;
					} while (child.NextOffset < box.NextOffset);
				}
			}
			public class ilst : Box { // 0xa9xyz で開始とあるがドキュメンテーションは XMP など限定
				public string Name {get; private set;}
				internal ilst(Box box) : base(box) {
				}
				/// <summary>
				/// Stops at the first Cnam child without seeking past it, leaving the reader after
				/// its text; other children are skipped.
				/// </summary>
				internal udta.ilst ReadData(BinaryReader br) {
					Box child;
					do {
						child = new Box(br);
						if (child.Type == BoxType.Cnam) { // nam = name of content
							// The reader sits just after the Cnam header, so TextAtom reads the
							// nested atom's own header from here.
							Name = new TextAtom(br).Text;
							break; // 4階
						}
						br.BaseStream.Position = child.NextOffset;
					} while (child.NextOffset < NextOffset);
					return this;
				}
			}
			public class TextAtom : Box { // CnamやCARTが入っていて、とりあえず区別しない 4階
				public string Text {get; private set;}
				internal TextAtom(BinaryReader br) : base(br) {
					br.ReadByte(); // text encoding =1
					br.ReadBytes(3); // flags = 0
					Util.GetUint4(br); // reserved = 0
					// Header 8 + encoding 1 + flags 3 + reserved 4 make 16 bytes before the text,
					// e.g. a 28-byte atom holds 12 bytes of UTF-8.
					byte[] b = br.ReadBytes((int)this.Size -16);
					Text = Encoding.UTF8.GetString(b, 0, b.Length);
				}
			}

			public class date: Box {
				public DateTime Date {get; private set;}
				internal date(Box box) : base(box) {
				}
				internal date ReadData(BinaryReader br) {
					// The payload after the 8-byte header is read as ASCII; if TryParse fails,
					// Date keeps its default value.
					byte[] bytes = br.ReadBytes((int)Size-8);
					if (DateTime.TryParse(Encoding.ASCII.GetString(bytes, 0, bytes.Length), out DateTime dt)) {
						Date = dt;
					}
					return this;
				}
			}
		}

		public class meta : Box {
			public keys Keys {get; private set;}
			public ilst Ilst {get; private set;}
			internal meta(Box box) : base(box) {
			}
			/// <summary>
			/// No version or flags are read here; children start at the current position.
			/// </summary>
			internal meta ReadData(BinaryReader br) {
				Box child;
				do {
					child = new Box(br);
					switch (child.Type) {
						case BoxType.ilst:
							// The ilst lookup compares against the static keys.CreationdateIndex,
							// so it finds the creation date only when a keys box was parsed before
							// it.
							Ilst = new ilst(child).ReadData(br);
							break;
						case BoxType.keys:
							Keys = new keys(child, br);
							break;
					}
					br.BaseStream.Position = child.NextOffset;
				} while (child.NextOffset < NextOffset);
				return this;
			}
		}
		public class keys : Box { // Apple Keys Atom
			/// <summary>
			/// Both are static, so each keys box parsed overwrites them for all instances.
			/// </summary>
			public static uint CreationdateIndex {get; private set;}
			public static key[] Keys {get; private set;}
			internal keys(Box box, BinaryReader br) : base(box, br) {
				CreationdateIndex = 0;
				uint num = Util.GetUint4(br);
				long end = Math.Min(NextOffset, br.BaseStream.Length);
				// Caps the declared count by how many 8-byte minimum entries fit before the box
				// end or stream end, e.g. 40 bytes left with num 10 gives 5.
				long maxEntries = Math.Max(0L, (end - br.BaseStream.Position) / 8); // 各エントリは最低8バイト(サイズ+タイプ)
				if (num > maxEntries) {
					num = (uint)maxEntries;
				}
				// Slot 0 stays null so array positions match the 1-based key indexes that ilst
				// children carry as their type.
				Keys = new key[num +1];
				for (int i = 0; i < num; i++) {
					key key = new key(br);
					Keys[i+1] = key;
					if (key.Value == "com.apple.quicktime.creationdate") {
						// If the key appears more than once, the last match wins.
						CreationdateIndex = (uint)(i+1);
					}
				}
			}
		}
		public class key : Box { // 可変長 Unicode Atom
			public string Value {get; private set;}
			internal key(BinaryReader br) : base(br) {
				if (Type == BoxType.mdta) {
					// Only mdta keys get a Value, made from the Size − 8 bytes after the header
					// decoded as UTF-8; other types leave it null.
					byte[] bytes = br.ReadBytes((int)Size - 8);
					this.Value = Encoding.UTF8.GetString(bytes);
				}
			}
		}
		public class ilst : Box {
			public string Name {get; private set;} // 何をいれていたのか不明 3階
			public DateTime CreationTime;
			internal ilst(Box box) : base(box) {
			}
			internal ilst ReadData(BinaryReader br) {
				Box child;
				do {
					child = new Box(br);
					// The child's four-byte type is compared as a number with the 1-based key
					// index, e.g. a child typed 0x00000003 matches key 3.
					if ((uint)child.Type == keys.CreationdateIndex) { // Atomとは違う
						DataAtom mda = new DataAtom(br);
						// When parsing fails, TryParse sets CreationTime to its default value.
						DateTime.TryParse(Encoding.UTF8.GetString(mda.Value, 0, mda.Value.Length), out CreationTime);
					}
					br.BaseStream.Position = child.NextOffset;
				} while (child.NextOffset < NextOffset);
				return this;
			}
		}
		public class DataAtom: Box {
			public byte[] Value {get; private set;}
			internal DataAtom(BinaryReader br) : base(br) {
				br.ReadBytes(4); // type set -flags(1)+type(3)
				br.ReadBytes(4); // country/language
				// 8 header bytes, 4 type bytes and 4 locale bytes leave Size − 16 value bytes.
				Value = br.ReadBytes((int)Size - 16);
			}
		}
		public class trak : Box {
			public tkhd Tkhd {get; private set;}
			public mdia Mdia {get; private set;}
			internal trak(Box box) : base(box) {
			}
			internal trak ReadData(BinaryReader br) {
				// Reads children until one ends at or past this box's end; only tkhd is parsed,
				// others are skipped.
				while (true) { // Track Atom子要素
					Box child = new Box(br);
					switch (child.Type) {
						case BoxType.tkhd: // boxヘッダ(4+4)+version/flags(4)+creation time(4)+ modification time(4)
							Tkhd = new tkhd(child, br).ReadData(br);
							break;
					}
					if (NextOffset <= child.NextOffset) {
						break;
					}
					br.BaseStream.Position = child.NextOffset;
				}
				return this;
			}
		}
		public class tkhd : Box { // Track Header Atom Size-Version0-72/Version1-84
			public int TrackWidth;
			public int TrackHeight;
			public bool Rotate;
			internal tkhd(Box box, BinaryReader br) : base(box, br){
			}
			internal tkhd ReadData(BinaryReader br) {
				br.BaseStream.Position += 36; // version(1)+flags(3)+creation time(4)+ modification time(4)+ track ID(4) + reserved(4) + duration(4) +reserved(8) + layer(2) + alt track group(2) + volume(2) +reserved(2)
				Matrix matrix = new Matrix(br);
				// A stored 0xFFFF0000 gives Int −1 and sets Rotate; 0x00000000 or 0x00010000
				// leaves it false.
				this.Rotate = matrix.Val[1, 0].Int < 0; // 基本0 or 1 90度はたぶん 0x00010000 0xffff0000 1  後満たない部分の表現❓
				// Width and height are 16.16 fixed-point and only the integer part is kept, e.g.
				// 0x07800000 gives 1920.
				this.TrackWidth = new FixedNumber(br, 16).Int;
				this.TrackHeight = new FixedNumber(br, 16).Int;
				return this;
			}
		}
		public class mdia : Box {
			internal mdia(Box box) : base(box) {}
			internal mdia ReadData(BinaryReader br) {
				while (true) {
					Box child = new Box(br);
					switch (child.Type) {
						case BoxType.mdhd:
							// The parsed mdhd only replaces child so its NextOffset drives the
							// loop; its values are not stored.
							child = new mdhd(child, br);
							break;
					}
					if (NextOffset <= child.NextOffset) {
						break;
					}
					br.BaseStream.Position = child.NextOffset;
				}
				return this;
			}
		}
		public class mdhd : Box {
			public DateTime CreationTime {get; private set;}
			public DateTime ModificationTime {get; private set; }
			public TimeSpan Duration {get; private set;}
			internal mdhd(Box box, BinaryReader br) : base(box, br) {
				CreationTime = GetDateTime(br);
				ModificationTime = GetDateTime(br);
				Duration = GetDuration(br);
			}
		} // Media Header Atom Size - Version0-32/Version-44
		public class hdlr : Box {
			public string ComponentType {get; private set;}
			public string ComponentSubType {get; private set;}
			public string ComponentName {get; private set;}
			internal hdlr(Box box, BinaryReader br) : base(box, br) {
				ComponentType = Util.GetString(br.ReadBytes(4));
				ComponentSubType = Util.GetString(br.ReadBytes(4));
				br.BaseStream.Position += 12; // 0+reserved2
				// The fixed part is 8 header + 4 version/flags + 4 + 4 + 12 = 32 bytes, so the
				// name is the rest, e.g. a 45-byte box has a 13-byte name; 32 or less gives an
				// empty name.
				ComponentName = (Size <= 32) ? "" : Util.GetString(br.ReadBytes((int)Size - 32)); // 3層 /P Opt Size-36
			}
		}
		public class minf : Box { // Media Atom
			internal minf(Box box) : base(box) {
			}
			internal minf ReadData(BinaryReader br) {
				while (true) {
					Box child = new Box(br);
					switch (child.Type) {
						case BoxType.vmhd: // Size-20 ビデオデータメタデータ
							child = new vmhd(child, br);
							break;
						case BoxType.dinf:
							// Each parsed child replaces child, but only its NextOffset is used to
							// decide whether to continue and where to seek.
							child = new dinf(child).ReadData(br);
							break;
						case BoxType.stbl:
							child = new stbl(child).ReadData(br);
							break;
					}
					if (NextOffset <= child.NextOffset) {
						break;
					}
					br.BaseStream.Position = child.NextOffset;
				}
				return this;
			}
		}
		public class vmhd : Box {
			internal vmhd(Box box, BinaryReader br) : base(box, br) {
				// version (1) + flags (3) +  (graphicmode2 opcolor6)
				Util.GetInt2(br); // Unknown
				Util.GetInt2(br); // Unknown
			}
		}
		public class dinf : Box {
			internal dinf(Box box) : base(box) {
			}
			internal dinf ReadData(BinaryReader br) {
				// dref reads its own header from the current position, which must be just after
				// the dinf header.
				new dref(br); // たぶん必要ないけどこの場合.movのcreationTimeのみ配置されていて（そんなこともあるらしい）
				return this;
			}
		}
		public class dref : Box {
			internal dref(BinaryReader br) : base(br) {
				Version = br.ReadByte();
				Flags = br.ReadBytes(3);
				int entryCount = Util.GetInt4(br);
				for (int i = 0; i < entryCount; i++) {
					new DataEnt(br);
					// Stops early once the reader reaches the end of dref, even if entryCount
					// declares more entries.
					if (this.NextOffset <= br.BaseStream.Position) {
						break;
					}
				}
			}
		}
		public class DataEnt : Box {// Data Entry URL atom or Data Entry URN Atom Size(24-28)
			public byte[] Data;
			internal DataEnt(BinaryReader br) : base(br) {
				Version = br.ReadByte();
				Flags = br.ReadBytes(3);
				if (NextOffset > br.BaseStream.Position) {
					// After 8 header bytes and 4 version/flag bytes the remaining Size − 12 bytes
					// are kept, and only when the entry extends past its flags.
					Data = br.ReadBytes((int)Size - 12);
				}
			}
		}
		public class stbl : Box {
			internal stbl(Box box) : base(box) {
			}
			internal stbl ReadData(BinaryReader br) {
				while (true) {
					Box child = new Box(br);
					switch (child.Type) {
						case BoxType.stsd:
							child = new stsd(child, br);
							break;
						default:
							break;
					}
					if (NextOffset <= child.NextOffset) {
						break;
					}
					br.BaseStream.Position = child.NextOffset;
				}
				return this;
			}
		}
		public class stsd : Box {
			internal stsd(Box box, BinaryReader br) : base(box, br) {
				// Fields are read only to advance the reader; only avc1 entries are read beyond
				// the entry version, and the loop ends once the reader reaches this box's end.
				int numEntry = Util.GetInt4(br);
				for (int i = 0; i < numEntry; i++) {
					Util.GetInt4(br); // Size
					string id = Util.GetString(br.ReadBytes(4));
					br.BaseStream.Position += 6; // reserved + DataReferenceIndex
					Util.GetInt2(br); // EntryVersion
					if (id == "avc1") { // Advanced Video Codec
						Util.GetInt2(br); // (16)VendorVersion
						Util.GetInt2(br); // (16)VendorRevision
						Util.GetString(br.ReadBytes(4)); // Vendor
						Util.GetInt4(br); // TemporalQuality
						Util.GetInt4(br); // SpatialQuality
						Util.GetInt2(br); // Width
						Util.GetInt2(br); // Height
						new FixedNumber(br, 16); // hRes
						new FixedNumber(br, 16); // vRes
						Util.GetInt4(br); // DataSize(must be zero)
						Util.GetInt2(br); // FrameCount
						Util.GetString(br.ReadBytes(32));  // CompressorName length:1+32
						Util.GetInt2(br); // Depth
						int colorTableId = Util.GetInt2(br); // ColorTableID
						// Only when the color table ID is −1 is the following box header read; a
						// pasp box then yields two 4-byte spacing values.
						if (colorTableId == -1) {
							Box child = new Box(br);
							if (child.Type == BoxType.pasp) { // Sample Description Size-16
								Util.GetUint4(br); // horizontalSpacing
								Util.GetUint4(br); // verticalSpacing
							}
						}
					} // stsdにはsttなどもある
					if (NextOffset <= br.BaseStream.Position) {
						break;
					}
				}
			}
		}
	}
}
