/*
 * Orders DataGridView rows by the MediaItem held in each row's Tag: by BaseName, then FileName,
 * then Extension. Each key is used only when the earlier ones are equal. GetComparer returns a
 * RowComparer for sorting.
 */
using System.Collections;
using System.Windows.Forms;

namespace RenameMe {
	/// <summary>
	/// 比較クラス
	/// </summary>
	public class ImageCheckComparer {
		/// <summary>
		/// IComparerインターフェースの取得
		/// </summary>
		/// <returns>IComparer</returns>
		public static IComparer GetComparer() {
			return new RowComparer();
		}

		/// <summary>
		/// 行比較用のクラス
		/// </summary>
		public class RowComparer :  IComparer {
			// 比較対象データ
			protected MediaItem Item1;
			protected MediaItem Item2;

			/// <summary>
			/// DataGridViewRow同士の一致比較
			/// </summary>
			/// <param name="x">Row1</param>
			/// <param name="y">Row2</param>
			/// <returns>比較結果</returns>
			public virtual int Compare(object x, object y) {
				// The casts throw if a row's Tag is not a MediaItem; the items are held in
				// protected fields that an overriding Compare can read.
				this.Item1 = (MediaItem)((DataGridViewRow)x).Tag;
				this.Item2 = (MediaItem)((DataGridViewRow)y).Tag;

				int cmp = this.Item1.BaseName.CompareTo(this.Item2.BaseName);
				if (cmp == 0) {
					cmp = this.Item1.FileName.CompareTo(this.Item2.FileName);
					if (cmp == 0) {
						cmp = this.Item1.Extension.CompareTo(this.Item2.Extension);
					}
				}
				return cmp;
			}
		}
	}
}
