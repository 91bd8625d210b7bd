using System.Windows.Forms;

namespace RenameMe
{
    public partial class DlgMiscExt : Form
    {
        /// <summary>
        /// The text as entered. The main window matches each ';'-separated entry exactly against a
        /// lower-case extension with its dot, and treats an empty list as ".*".
        /// </summary>
        public string MiscExtString => this.txMiscExt.Text;

        public DlgMiscExt(string prevExt)
        {
            this.InitializeComponent();
            this.txMiscExt.Text = prevExt;
        }
    }
}
