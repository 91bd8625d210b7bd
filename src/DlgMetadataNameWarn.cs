using System;
using System.IO;
using System.Windows.Forms;

namespace RenameMe
{
    /// <summary>
    /// After listing: videos whose metadata title (Metadata_Name) differs from the file name. OK
    /// renames each file to its title, keeping its extension.
    /// </summary>
    public partial class DlgMetadataNameWarn : DlgLoadCheck
    {
        public DlgMetadataNameWarn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The same test as FormMain.SetRowWithItem; only Mov sets Metadata_Name. Returns true
        /// when there is any.
        /// </summary>
        public bool SetItems(DataGridView dataGridView)
        {
            return AddItems(dataGridView, dataGridView1,
                item => item.Metadata_Name != null && item.FileName != item.Metadata_Name,
                item => new object[] { item.FileName + item.Extension, item.Metadata_Name });
        }

        /// <summary>
        /// File.Move refuses to overwrite, so a title already taken by another file is reported.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ApplyToItems(item => File.Move(item.FilePath, Path.Combine(item.FileInfo.DirectoryName, item.Metadata_Name + item.Extension)), "リネームできないファイルがあります。");
        }

        /// <summary>
        /// Runs on OK and on cancel alike: a ticked box turns the check off on the main window.
        /// </summary>
        private void DlgMetadataNameWarn_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (cbNoMoreCheck.Checked)
            {
                FormMain.Instance.RemoveCheck(CheckBoxType.MetadataNameCheck);
            }
        }
    }
}
