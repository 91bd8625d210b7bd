/*
 * Reads the HEIF structure of an image to find the size of its largest image and the Exif original
 * capture time. GetBox reads a box header through the Box constructor and parses ftyp or meta.
 * meta walks its children: ftyp and hdlr are checked and throw on a brand other than heic or a
 * handler other than pict. iinf records the Exif item ID in a static property, and iloc then uses
 * that ID to seek to the Exif data and set CreationTime, so iinf has to come before iloc.
 * iprp/ipco keeps the largest ispe entry.
 */
using System;
using System.Globalization;
using System.IO;

namespace RenameMe {
	// ファイル仕様 https://www.nova-net.com/android/heif.html#ftypbox

	public class BoxHEIC: Box {
		/// <summary>
		/// BOXファイル解析メソッド
		/// </summary>
		/// <param name="br">ファイルリーダ</param>
		/// <returns></returns>
		public static BoxHEIC GetBox(BinaryReader br) {
			// Only ftyp and meta get dedicated parsing; other types come back as a bare header.
			BoxHEIC parent = new BoxHEIC(br);
			switch (parent.Type) {
				case BoxType.ftyp:
					return new ftyp(parent).ReadData(br);
				case BoxType.meta:
					return new meta(parent, br);
				default:
					return parent;
			}
		}

		/// <summary>
		/// 自身の先頭部をreadし Box を生成
		/// </summary>
		/// <param name="br">ファイルリーダ</param>
		public BoxHEIC(BinaryReader br) : base(br) {
		}
		public BoxHEIC(Box box, BinaryReader br) : base(box, br) { }
		internal BoxHEIC(Box box) : base(box) {
		}

		/// <summary>
		/// ext(拡張ボックスサイズ)のサイズパック情報を読む
		/// </summary>
		/// <param name="br">ファイルリーダ</param>
		/// <returns></returns>
		private (uint, uint) ReadPackedSize(BinaryReader br) {
			// The high nibble is the first size and the low nibble the second, e.g. 0x44 gives (4,
			// 4) and 0x40 gives (4, 0).
			byte b = br.ReadByte();
			uint offsetSize = ((uint)b) >> 4; // x4
			uint lengthSize = (uint)(b & 0x0f); // x4
			return (offsetSize, lengthSize);
		}

		public class ftyp: BoxHEIC {
			public BoxType MajorBrand {get; private set; }
			internal ftyp(Box box): base(box) {
			}
			internal ftyp ReadData(BinaryReader br) {
				// Reads the major brand, skips the minor version and reads one compatible brand;
				// any further brands are left unread.
				MajorBrand = Box.GetType(br);
				Util.GetUint4(br); // minor version (ignored)
				GetType(br); // ignored
				return this;
			}
		}

		public class meta: BoxHEIC {
			public iloc Iloc { get; private set; }
			public iprp Iprp { get; private set; }
			internal meta(Box box, BinaryReader br): base(box, br) {
				BoxHEIC parent;
				do {
					// Each child header is read from just after meta's version and flags, and the
					// loop seeks to the child's NextOffset until it reaches meta's end.
					parent = new BoxHEIC(br);
					switch (parent.Type) {
						case BoxType.ftyp:
							if (new ftyp(parent).ReadData(br).MajorBrand != BoxType.heic) {
								throw new Exception("Major Brand != heic");
							}
							break;
						case BoxType.hdlr:
							if (new hdlr(parent, br).Subtype != BoxType.pict) {
								throw new Exception("handler type != pict");
							}
							break;
						case BoxType.iinf:
							new iinf(parent, br);
							break;
						case BoxType.iref:
							new iref(parent, br);
							break;
						case BoxType.iloc:
							Iloc = new iloc(parent, br);
							break;
						case BoxType.iprp:
							Iprp = new iprp(parent, br);
							break;
					}
					br.BaseStream.Position = parent.NextOffset;
				} while (parent.NextOffset < box.NextOffset);
			}
		}

		public class hdlr: BoxHEIC {
			public readonly BoxType Subtype;
			internal hdlr(Box box, BinaryReader br): base(box, br) {
				br.ReadBytes(4); // Compornent Type
				Subtype = Box.GetType(br);
			}
		}

		public class iinf: BoxHEIC {
			public readonly uint Count;
			public static uint ExifItemID { get; private set; }
			internal iinf(Box box, BinaryReader br): base(box, br) {
				// Reset on each parse; it stays 0xFFFFFFFF unless this iinf contains an Exif
				// entry.
				ExifItemID = 0xFFFFFFFF;
				// Version 0 stores the entry count in 2 bytes, later versions in 4.
				Count = Version == 0? Util.GetUint2(br): Util.GetUint4(br);
				for (int i = 0; i < Count; i++) {
					infe child = new infe(br);
					if (child.ItemType == BoxType.Exif) {
						ExifItemID = child.ItemID;
						break;
					}
					// Stops on an mdat type or on a next offset that is zero, not after iinf's
					// start or not before its end, so a bad size cannot loop back or run outside
					// the box.
					if (child.ItemType == BoxType.mdat || child.NextOffset >= NextOffset
						|| child.NextOffset <= StartPos
						|| child.NextOffset == 0) {
						break;
					}
					br.BaseStream.Position = child.NextOffset;
				}
			}
		}

		public class infe: BoxHEIC {
			public readonly uint Count;
			public uint ItemID;
			public BoxType ItemType;
			uint ProtectionIndex;
			internal infe(BinaryReader br) : base(br) {
				Version = br.ReadByte();
				Flags = br.ReadBytes(3);
				ItemType = BoxType.undef;
				// Versions 0 and 1 carry a 2-byte ID and protection index but no item type, so
				// ItemType stays undef; version 2 uses a 2-byte ID, version 3 a 4-byte ID, both
				// followed by the index and type.
				if (Version == 0 || Version == 1) {
					ItemID = Util.GetUint2(br);
					ProtectionIndex = Util.GetUint2(br);
				}
				if (Version >= 2) {
					if (Version == 2) {
						ItemID = Util.GetUint2(br);
					} else if (Version == 3) {
						ItemID = Util.GetUint4(br);
					}
					ProtectionIndex = Util.GetUint2(br);
					ItemType = Box.GetType(br);
				}
			}
		}

		public class iref : BoxHEIC {
			internal iref(Box box, BinaryReader br): base(box, br) {
				Box child;
				do { // exif -> 384 CDSC でほしいのだけれど 40 dimgで来た
					// GetBox reads each reference header and may parse it further by type; the
					// 2-byte from-ID and count are then read from wherever the reader stands.
					child = Box.GetBox(br);
					uint from = Util.GetUint2(br);
					uint referenceCount = Util.GetUint2(br);
					if (from == iinf.ExifItemID && referenceCount > 0) {
						Util.GetUint2(br); // to
					}
					if (child.Type == BoxType.mdat || child.NextOffset >= box.NextOffset
							|| child.NextOffset <= box.StartPos
							|| child.NextOffset == 0) {
						break;
					}
					br.BaseStream.Position = child.NextOffset;
				} while (child.NextOffset <= box.NextOffset);
			}
		}

		public class iloc: BoxHEIC {
			public DateTime CreationTime { get; private set; }

			internal iloc(Box box, BinaryReader br): base(box, br) {
				// Two packed bytes give the offset/length sizes and the base-offset/index sizes;
				// only 4-byte offsets and lengths are accepted.
				var (offsetSize, lengthSize) = ReadPackedSize(br);
				var (baseOffsetSize, indexSize) = ReadPackedSize(br);
				// Versions 0 and 1 use 2-byte item IDs and counts, version 2 uses 4-byte ones.
				uint itemCount = Version < 2? Util.GetUint2(br): Util.GetUint4(br);
				if (offsetSize != 4 || lengthSize != 4) { // alignment 説明ない
					throw new Exception("非対応HEICファイル(iloc: offsetSize!=4 and/or lengthSize!=4)");
				}
				uint exifOffset = 0;
				for (int j= 0; j < itemCount; j++) {
					uint id = Version < 2? Util.GetUint2(br): Util.GetUint4(br);
					if (Version > 0) {
						Util.GetUint2(br); // reserved + construction method
					}
					Util.GetUint2(br); // data reference index
					ulong baseOffset = 0;
					if (baseOffsetSize != 0) {
						baseOffset = Util.GetUlong(br, (int)baseOffsetSize);
					}
					uint extentCount = Util.GetUint2(br);
					for (int k = 0; k < extentCount; k++) {
						if (Version > 0 && indexSize > 0) {
							if (indexSize != 2) {
								Util.GetUint4(br); // extent index
							} else {
								Util.GetUint2(br); // extent index
							}
						}
						// Only the last extent's offset survives the loop, which is why the Exif
						// item must have exactly one extent.
						exifOffset = Util.GetUint4(br);
						Util.GetUint4(br); // extent length
					}
					if (id == iinf.ExifItemID) {
						if (extentCount != 1) {
							throw new Exception("iloc: 非対応HEICファイル(Exif extentCount!=1)");
						}
						// E.g. base offset 0 and extent offset 5000 seek to byte 5000, where a
						// 4-byte TIFF header offset, the type Exif and two zero bytes come before
						// the Exif data.
						br.BaseStream.Position = (long)baseOffset + exifOffset; // extent の位置は base offset から
						Util.GetUint4(br); // TIFF header offset
						if (Box.GetType(br) != BoxType.Exif) {
							throw new Exception("Exif not found");
						}
						Util.GetUint2(br); // "\0\0" after "Exif"
						Exif exif = new Exif(br);
						string dt = exif.GetDateTimeOriginal();
						if (dt == null) {
							break;
						}
						// This pattern accepts one or two digits for minutes and seconds;
						// ConvertTimeToUtc treats the Unspecified result as local time, so
						// ToLocalTime returns the same wall-clock time marked Local.
						DateTime t = DateTime.ParseExact(dt, "yyyy:MM:dd HH:m:s", CultureInfo.InvariantCulture);
						CreationTime = TimeZoneInfo.ConvertTimeToUtc(t).ToLocalTime(); // 何故かタイムゾーン違う
						break; // すでに見つかっている
					}
				}
			}
		}

		public class iprp: BoxHEIC {
			public ipco Ipco;
			internal iprp(Box box, BinaryReader br): base(box) {
				// No version or flags are read, so ipco reads its own header from the start of
				// iprp's payload.
				Ipco = new ipco(br);
			}
		}
		public class ipco: BoxHEIC {
			public ispe Ispe;
			internal ipco(BinaryReader br): base(br) {
				Box parent;
				while (true) {
					parent = new Box(br);
					if (parent.Type == BoxType.ispe) {
						ispe item = new ispe(parent, br);
						// Replaces the pick when the new entry is wider or taller, e.g. 512×512
						// followed by 4032×3024 keeps the second.
						if (Ispe == null || Ispe.Width < item.Width || Ispe.Height < item.Height) {
							Ispe = item;
						}
					}
					if (parent.NextOffset >= NextOffset) {
						break;
					}
					br.BaseStream.Position = parent.NextOffset;
				}
				// Leaves the reader at ipco's end, wherever the last child stopped.
				br.BaseStream.Position = NextOffset;
			}
		}
		public class ispe: BoxHEIC {
			public readonly uint Width;
			public readonly uint Height;
			internal ispe(Box box, BinaryReader br): base(box, br) {
				Width = Util.GetUint4(br);
				Height = Util.GetUint4(br);
			}
		}

	}
}
