using System;
using System.Text;
using System.Windows.Forms;

namespace RenameMe
{
    public partial class FormLog : Form
    {
        /// <summary>
        /// The log of every rename batch of this session. It is static so it is kept while the
        /// window is closed, and a new window shows it from the start.
        /// </summary>
        private static readonly StringBuilder Log = new StringBuilder();

        private static FormLog _Instance = null;

        /// <summary>
        /// A closed window is disposed, so a new one is built in its place.
        /// </summary>
        public static FormLog Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed)
                {
                    _Instance = new FormLog();
                }
                _Instance.BringToFront();
                return _Instance;
            }
        }

        public FormLog()
        {
            this.InitializeComponent();
            this.txLog.Text = Log.ToString();
        }

        /// <summary>
        /// Starts a batch with a heading line of the time and the folder; the earlier batches are
        /// kept above it.
        /// </summary>
        public static void InitWithFolderPath(string folderPath)
        {
            AppendLine("[" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "] " + folderPath);
        }

        public static void AppendLog(string from, string to)
        {
            AppendLine(from + " → " + to);
        }

        /// <summary>
        /// An open window gets the line too, so it follows a batch that runs while it is shown.
        /// </summary>
        private static void AppendLine(string line)
        {
            Log.AppendLine(line);
            if (_Instance != null && !_Instance.IsDisposed)
            {
                _Instance.txLog.AppendText(line + Environment.NewLine);
            }
        }
    }
}
