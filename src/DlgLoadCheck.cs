using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace RenameMe
{
    /// <summary>
    /// What the two load-time check dialogs (DlgLastWriteTimeWarn, DlgMetadataNameWarn) share:
    /// picking the files that need the fix from the main list, and applying the fix to each of
    /// them with the failures reported at the end.
    /// </summary>
    public class DlgLoadCheck : Form
    {
        private readonly List<MediaItem> Items = new List<MediaItem>();

        /// <summary>
        /// Adds a row to list for each item of mainGrid's rows (row.Tag is a MediaItem) that
        /// needsFix, with the values given by columns; returns true when there is any.
        /// </summary>
        protected bool AddItems(DataGridView mainGrid, DataGridView list, Func<MediaItem, bool> needsFix, Func<MediaItem, object[]> columns)
        {
            foreach (DataGridViewRow row in mainGrid.Rows)
            {
                var item = (MediaItem)row.Tag;
                if (needsFix(item))
                {
                    Items.Add(item);
                    list.Rows.Add(columns(item));
                }
            }
            return Items.Count > 0;
        }

        /// <summary>
        /// Runs fix on every listed item; a failing file does not stop the others, and all
        /// failures are shown in one message box under title.
        /// </summary>
        protected void ApplyToItems(Action<MediaItem> fix, string title)
        {
            var errors = new StringBuilder();
            foreach (MediaItem item in Items)
            {
                try
                {
                    fix(item);
                }
                catch (Exception ex)
                {
                    errors.Append(item.FileName).Append(item.Extension).Append(": ").Append(ex.Message).Append('\n');
                }
            }
            if (errors.Length > 0)
            {
                MessageBox.Show(title + "\n" + errors.ToString());
            }
        }
    }
}
