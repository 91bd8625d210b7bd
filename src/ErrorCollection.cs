/*
 * Collects one error message per media item, matching items with ==, and renders them all as one
 * multi-line text. Add replaces any earlier entry for the same item, so Remove only needs the
 * first match, and Count and Message reflect the current set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RenameMe
{
    public class ErrorCollection
    {
        /// <summary>エラー情報を表すクラス</summary>
        internal class Error
        {
            /// <summary>エラーメッセージ</summary>
            internal String Msg { get; set; }
            /// <summary>メディアファイル情報</summary>
            internal MediaItem Item { get; set; }
        }

        /// <summary>エラー情報</summary>
        private List<Error> ErrMsgList = new List<Error>();

        /// <summary>
        /// エラー情報追加
        /// </summary>
        /// <param name="item">エラーが発生したメディアファイルの情報</param>
        /// <param name="msg">エラーメッセージ</param>
        public void Add(MediaItem item, String msg)
        {
            // Dropping the old entry first keeps at most one error per item; the new entry is
            // appended, so a re-reported item moves to the end of Message.
            Remove(item);
            ErrMsgList.Add(new Error { Item = item, Msg = msg });
        }
        /// <summary>
        /// エラー情報一括削除
        /// </summary>
        public void Clear()
        {
            ErrMsgList.Clear();
        }
        /// <summary>
        /// 指定したメディアファイルに関するエラー情報を削除する
        /// </summary>
        /// <param name="item">削除するエラー情報のメディアファイル</param>
        /// <returns>ture:削除 / false: 削除対象のエラー情報なし</returns>
        public bool Remove(MediaItem item)
        {
            // FindIndex gives -1 when nothing matches, including on an empty list, which leads to
            // false.
            int findIdx = ErrMsgList.FindIndex(i => i.Item == item);
            if (findIdx >= 0)
            {
                ErrMsgList.RemoveAt(findIdx);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// エラー情報件数
        /// </summary>
        public int Count { get { return ErrMsgList.Count; } }
        /// <summary>
        /// エラー情報（複数行）
        /// </summary>
        public String Message
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // With no errors the result is only this header text.
                sb.Append(Properties.Resources.ErrorOccurred);
                foreach (Error e in ErrMsgList)
                {
                    // Each entry gives two lines: the message with the current name, then the new
                    // name indented by two spaces, both with the same extension.
                    sb.Append(e.Msg + Properties.Resources.Now + e.Item.FileName + e.Item.Extension + "\n  "
                        + Properties.Resources.New + e.Item.NewFileName + e.Item.Extension + "\n");
                }
                return sb.ToString();
            }
        }
    }
}
