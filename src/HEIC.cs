/*
 * Walks an HEIC file's top-level boxes with BoxHEIC.GetBox, jumping to each box's NextOffset until
 * a meta box gives the shooting time and the size. A major brand other than heic, a walk that ends
 * without meta, or any read error is caught and marks the item disabled with the invalid-file
 * note. The reader is closed in finally on every path.
 */
using System;
using System.IO;
using System.Text;

namespace RenameMe {
	/// <summary>
	/// HEIC ファイル解析クラス
	/// </summary>
	public class HEIC : MediaItem {
		public override bool IsImage => true;

		public HEIC(string filePath) : base(filePath) {
		}

		/// <summary>
		/// トップレベルのボックスを meta までたどる。ftyp のメジャーブランドは heic であること。
		/// meta がない、または読めないファイルは無効にする
		/// </summary>
		protected override void HeaderCheck() {
			try {
				FS = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				BR = new BinaryReader(FS, Encoding.ASCII);
				bool exit = false; // meta まで検索
				while (true) {
					BoxHEIC box = BoxHEIC.GetBox(BR);
					if (box.Type == BoxType.ftyp) {
						if (((BoxHEIC.ftyp)box).MajorBrand != BoxType.heic) {
							throw new Exception("Major Brand != heic");
						}
					} else if (box.Type == BoxType.meta) {
						BoxHEIC.meta meta = (BoxHEIC.meta)box;
						// Both times take the same value, so a later time shift starts from the
						// time read here.
						this.OriginalCreationTime = this.CreationTime = meta.Iloc.CreationTime.ToLocalTime(); // 未設定なら Year0001
						this.Width = meta.Iprp.Ipco.Ispe.Width;
						this.Height = meta.Iprp.Ipco.Ispe.Height;
						CreationTimeCheck();
						exit = true;
						break;
					} else if (box.NextOffset == 0 || box.NextOffset >= FS.Length) {
						break; // 終端に達しても meta なし
					}
					FS.Position = box.NextOffset;
				}
				// exit is set only beside meta, so reaching the end without one lands in the catch
				// below.
				if (!exit) {
					throw new Exception("meta box not found");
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
