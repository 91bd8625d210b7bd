using System;
using System.Windows.Forms;

namespace RenameMe
{
    public partial class DlgTimeAdj : Form
    {
        /// <summary>
        /// The open window, if any. The main window reaches it only through the static methods,
        /// and there is never more than one.
        /// </summary>
        private static DlgTimeAdj _Instance = null;

        public DlgTimeAdj()
        {
            this.InitializeComponent();
            this.FormClosed += DlgTimeAdj_FormClosed;
        }

        /// <summary>
        /// Shows the window beside the main window for row, closing one that is already open.
        /// </summary>
        public void Show(DataGridViewRow row)
        {
            CloseForm();
            _Instance = this;
            this.SetRow(row);
            base.Show(FormMain.Instance);
        }

        /// <summary>
        /// Follows the row the user clicked in the main window.
        /// </summary>
        public static void SetCurrentRow(DataGridViewRow row)
        {
            if (_Instance != null)
            {
                _Instance.SetRow(row);
            }
        }

        public static void CloseForm()
        {
            if (_Instance != null)
            {
                _Instance.Close();
                _Instance = null;
            }
        }

        private void DlgTimeAdj_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_Instance == this)
            {
                _Instance = null;
            }
        }

        /// <summary>
        /// Shows the file and the shooting date the shift starts from: the main window adds the
        /// shift to OriginalCreationTime, so shifts do not add up. The main window has no current
        /// row when it is empty or the current row was hidden.
        /// </summary>
        private void SetRow(DataGridViewRow row)
        {
            var item = (MediaItem)row?.Tag;
            this.lblFileName.Text = item == null ? "" : item.FileName + item.Extension;
            this.lblCreationTime.Text = item == null ? "" : "撮影日時 " + item.OriginalCreationTime.ToString();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            this.AdjustTime("Single");
        }

        private void btnApplyAll_Click(object sender, EventArgs e)
        {
            this.AdjustTime("All");
        }

        /// <summary>
        /// A box that is empty or not a number counts as 0, and a negative value shifts back.
        /// </summary>
        private void AdjustTime(string type)
        {
            var span = new TimeSpan(this.txHour.IntValue(), this.txMinute.IntValue(), this.txSecond.IntValue());
            FormMain.Instance.AdjustTime(type, span);
        }
    }
}
