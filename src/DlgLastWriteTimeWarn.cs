using System;
using System.IO;
using System.Windows.Forms;

namespace RenameMe
{
    /// <summary>
    /// After listing: files already named after their date whose last write time differs from
    /// the date in the name. OK sets the last write time to that date.
    /// </summary>
    public partial class DlgLastWriteTimeWarn : DlgLoadCheck
    {
        public DlgLastWriteTimeWarn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same test as FormMain.SetRowWithItem: the name equals the new name, and the date in
        /// the name differs from the last write time. Returns true when there is any.
        /// </summary>
        public bool SetItems(DataGridView dataGridView)
        {
            return AddItems(dataGridView, dataGridView1,
                item => item.FileName == item.NewFileName && item.FileNameDate.HasValue && item.FileNameDate != item.LastWriteTime,
                item => new object[] { item.FileName + item.Extension, item.FileNameDate.Value, item.LastWriteTime });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ApplyToItems(item => File.SetLastWriteTime(item.FilePath, item.FileNameDate.Value), "ファイル更新日時を変更できないファイルがあります。");
        }

        /// <summary>
        /// Runs on OK and on cancel alike: a ticked box turns the check off on the main window.
        /// </summary>
        private void DlgLastWriteTimeWarn_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (cbNoMoreCheck.Checked)
            {
                FormMain.Instance.RemoveCheck(CheckBoxType.ForceToChangeFileTimestamp);
            }
        }
    }
}
