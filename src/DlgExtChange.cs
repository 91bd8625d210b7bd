using System.Windows.Forms;

namespace RenameMe
{
    public partial class DlgExtChange : Form
    {
        /// <summary>
        /// Lower case with the leading dot, e.g. "JPEG" gives ".jpeg", as the main window compares
        /// it with each file's lower-cased extension.
        /// </summary>
        public string CurrExt => ToExt(this.txCurrExt.Text);

        /// <summary>
        /// Lower case with the leading dot, as CurrExt.
        /// </summary>
        public string NewExt => ToExt(this.txNewExt.Text);

        public DlgExtChange()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// An empty box stays empty, so it stands for no extension.
        /// </summary>
        private static string ToExt(string text)
        {
            string ext = text.Trim().ToLower();
            return ext.Length == 0 || ext.StartsWith(".") ? ext : "." + ext;
        }
    }
}
