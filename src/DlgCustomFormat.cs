using System.Windows.Forms;

namespace RenameMe
{
    public partial class DlgCustomFormat : Form
    {
        /// <summary>
        /// The text as entered; the main window trims it, and an empty format removes the custom
        /// one.
        /// </summary>
        public string FormatString => this.txFormat.Text;

        public DlgCustomFormat(string prevFormat)
        {
            this.InitializeComponent();
            this.txFormat.Text = prevFormat;
        }
    }
}
