using System;
using System.Windows.Forms;

namespace RenameMe
{
    public partial class FormInfo : Form
    {
        private static FormInfo _Instance = null;

        /// <summary>
        /// A closed window is disposed, so a new one is built in its place.
        /// </summary>
        public static FormInfo Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed)
                {
                    _Instance = new FormInfo();
                }
                _Instance.BringToFront();
                return _Instance;
            }
        }

        public FormInfo()
        {
            this.InitializeComponent();
            this.lblVersion.Text = "バージョン " + Config.Version;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
