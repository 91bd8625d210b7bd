/*
 * Shows two media items side by side in two Windows Media Player controls, with a five-row grid
 * that compares their names, file sizes, image sizes and timestamps. A single window is kept
 * through the static Instance property. Show takes a pair and may swap the players between sides.
 * It then loads the URLs, fills the grid, marks the comparison for each row and reports whether
 * both sides were present. Each delete button reaches a player through its Tag, and each player
 * reaches its MediaItem through its Tag, so a delete acts on whatever is shown on that side. The
 * previous and next buttons ask FormMain for a neighbouring pair, starting from the stored row
 * indexes.
 */
using AxWMPLib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenameMe
{
    public partial class FormImageCheck : Form
    {
        /// <summary>
        /// The one shared window; FormClosing and CloseForm both reset it to null, so the next
        /// access to Instance builds a new form.
        /// </summary>
        private static FormImageCheck _Instance = null;
        /// <summary>
        /// These hold whichever player control is currently on the left or right; SwapPlayers
        /// exchanges them, so they need not match mediaPlayer1 and mediaPlayer2.
        /// </summary>
        AxWindowsMediaPlayer PlayerL;
        AxWindowsMediaPlayer PlayerR;
        /// <summary>
        /// Fixed left and right positions taken from the designer layout, used to move the two
        /// controls when they swap sides.
        /// </summary>
        Point LocationL;
        Point LocationR;
        /// <summary>
        /// The original delete-button color, restored by Show after DeleteFile has grayed a button.
        /// </summary>
        Color ButtonBackColor;

        /// <summary>
        /// Creates the form on first use and brings it to the front on every access.
        /// </summary>
        public static FormImageCheck Instance
        {
            get {
                if (_Instance == null) {
                    _Instance = new FormImageCheck();
                }
                _Instance.BringToFront();
                return _Instance;
            }
        }

        /// <summary>
        /// RowIndex of the item shown on each side, or -1 when that side is empty; the previous and
        /// next handlers start their search from these.
        /// </summary>
        private int RowIndex1 = -1;
        private int RowIndex2 = -1;

        public FormImageCheck()
        {
            InitializeComponent();

            this.Load += FormImageCheck_Load;
            this.FormClosing += FormImageCheck_FormClosing;

            // "none" hides the players' built-in controls.
            mediaPlayer1.uiMode = mediaPlayer2.uiMode = "none";
            mediaPlayer1.MediaChange += player_MediaChange;
            mediaPlayer2.MediaChange += player_MediaChange;
            mediaPlayer1.ErrorEvent += player_ErrorEvent;
            mediaPlayer2.ErrorEvent += player_ErrorEvent;

            var colstyle1 = dataGridView1.Columns[1].HeaderCell.Style;
            var colstyle3 = dataGridView1.Columns[3].HeaderCell.Style;
            colstyle1.Alignment = colstyle3.Alignment = DataGridViewContentAlignment.MiddleRight;

            // One row per compared property, in the order SetRowNames labels them (0 to 4); users
            // cannot add rows, so these five are the whole grid.
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            PlayerL = mediaPlayer1;
            PlayerR = mediaPlayer2;
            LocationL = mediaPlayer1.Location;
            LocationR = mediaPlayer2.Location;
            // A delete button finds its item through button Tag, then player Tag; SwapPlayers
            // keeps these links in step with the sides.
            btnDelete1.Tag = PlayerL;
            btnDelete2.Tag = PlayerR;
            label1.Text = "";
            // Header visual styles must be off for a header BackColor to show, and CompareObjects
            // shades the file-name headers.
            dataGridView1.EnableHeadersVisualStyles = false;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.White;
            ButtonBackColor = btnDelete1.BackColor;
        }

        /// <summary>
        /// Pausing on every media change keeps a newly loaded file from playing on its own.
        /// </summary>
        private void player_MediaChange(object sender, _WMPOCXEvents_MediaChangeEvent e)
        {
            ((AxWindowsMediaPlayer)sender).Ctlcontrols.pause();
        }

        /// <summary>
        /// Whether the URL exists on disk separates an invalid file or missing codec from a missing
        /// file.
        /// </summary>
        private void player_ErrorEvent(object sender, EventArgs e)
        {
            AxWindowsMediaPlayer player = (AxWindowsMediaPlayer)sender;
            if (System.IO.File.Exists(player.URL)) {
                MessageBox.Show("エラーが発生しました。\n不正な画像ファイルか、コーデックが不足しているようです。\n\n" + player.URL);
            } else {
                MessageBox.Show("エラーが発生しました。\nファイルが存在しません。\n\n" + player.URL);
            }
        }

        /// <summary>
        /// Restores the saved position at the current size; if the top-left corner lies outside the
        /// screen that Screen.GetBounds picks for those bounds, the window moves to (100,100).
        /// </summary>
        private void FormImageCheck_Load(object sender, EventArgs e)
        {
            this.Bounds = new Rectangle(Properties.Settings.Default.FormImageCheck_Loc, this.Size);
            Rectangle screen = Screen.GetBounds(this.Bounds);
            if (!screen.Contains(this.Bounds.Location)) {
                this.Location = new Point(100, 100);
            }
        }

        private void FormImageCheck_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The guard makes this run once; when CloseForm calls Close, _Instance is still set at
            // this point, so that path also saves the position.
            if (_Instance != null) {
                _Instance = null;
                PlayerL.URL = null;
                PlayerR.URL = null;
                // Saves the window position, which Load restores.
                Properties.Settings.Default.FormImageCheck_Loc = this.Location;
            }
        }

        public static void CloseForm()
        {
            if (_Instance != null) {
                _Instance.PlayerL.URL = null;
                _Instance.PlayerR.URL = null;
                _Instance.Close();
                _Instance = null;
            }
        }

        /// <summary>
        /// Either item may be null; the result is true only when both are non-null, and it tells
        /// the caller whether a full pair was compared.
        /// </summary>
        public bool Show(MediaItem item1, MediaItem item2)
        {
            // If an incoming file is already loaded in the opposite player, the sides are swapped
            // so that file stays loaded rather than being assigned again; && binds tighter than
            // ||, so each item is tested on its own.
            if (item1 != null && PlayerR.URL == item1.FilePath || item2 != null && PlayerL.URL == item2.FilePath) {
                SwapPlayers();
            }
            SetRowNames();
            (RowIndex1, btnDelete1.Enabled, dataGridView1.Columns[1].HeaderText) = SetURLtoPlayer(item1, PlayerL);
            (RowIndex2, btnDelete2.Enabled, dataGridView1.Columns[3].HeaderText) = SetURLtoPlayer(item2, PlayerR);
            SetRowsWithMediaItem(item1, 1);
            SetRowsWithMediaItem(item2, 3);
            bool found = CompareItemsAndSetResults(item1, item2);
            btnDelete1.BackColor = btnDelete2.BackColor = ButtonBackColor;
            dataGridView1.ClearSelection();
            Show();
            return found;
        }

        private void SwapPlayers()
        {
            var player = PlayerL;
            PlayerL = PlayerR;
            PlayerR = player;
            PlayerL.Location = LocationL;
            PlayerR.Location = LocationR;
            btnDelete1.Tag = PlayerL;
            btnDelete2.Tag = PlayerR;
        }

        private void SetRowNames()
        {
            dataGridView1.Rows[0].Cells[0].Value = "共通名";
            dataGridView1.Rows[1].Cells[0].Value = "ファイルサイズ";
            dataGridView1.Rows[2].Cells[0].Value = "画像サイズ";
            dataGridView1.Rows[3].Cells[0].Value = "作成日時";
            dataGridView1.Rows[4].Cells[0].Value = "更新日時";
            dataGridView1.Rows[0].Cells[2].Value =
            dataGridView1.Rows[1].Cells[2].Value =
            dataGridView1.Rows[2].Cells[2].Value =
            dataGridView1.Rows[3].Cells[2].Value =
            dataGridView1.Rows[4].Cells[2].Value = "";
        }

        /// <summary>
        /// The URL is reassigned only when it changes, so media that was swapped in is not
        /// reloaded. Tag is always set, even to null, and the tuple gives the row index, whether
        /// deletion is allowed and the header text.
        /// </summary>
        private (int, bool, string) SetURLtoPlayer(MediaItem item, AxWindowsMediaPlayer player)
        {
            if (item == null) {
                player.URL = null;
            } else if (player.URL != item.FilePath) {
                player.URL = item.FilePath;
            }
            player.Tag = item;
            return item == null ? (-1, false, "(画像ファイルなし)") : (item.RowIndex, true, item.FileName + item.Extension);
        }

        private void SetRowsWithMediaItem(MediaItem item, int col)
        {
            dataGridView1.Columns[col].HeaderText = item != null ? item.FileName + item.Extension : "(画像ファイルなし)";
            dataGridView1.Rows[0].Cells[col].Value = item?.BaseName;
            // "###,###,##0" groups thousands and keeps at least one digit, so 1234567 shows as
            // 1,234,567 and 0 as 0; a null item leaves the cell empty.
            dataGridView1.Rows[1].Cells[col].Value = item?.FileLength.ToString("###,###,##0");
            dataGridView1.Rows[2].Cells[col].Value = item != null ? item.Width.ToString() + " x " + item.Height.ToString() : null;
            dataGridView1.Rows[3].Cells[col].Value = item?.CreationTime.ToString();
            dataGridView1.Rows[4].Cells[col].Value = item?.LastWriteTime.ToString();
        }

        private bool CompareItemsAndSetResults(MediaItem item1, MediaItem item2)
        {
            dataGridView1.Rows[0].Cells[2].Value =
            dataGridView1.Rows[1].Cells[2].Value =
            dataGridView1.Rows[2].Cells[2].Value =
            dataGridView1.Rows[3].Cells[2].Value = "";
            // Only a full pair turns the navigation buttons back on after an earlier search came
            // up empty.
            if (item1 != null && item2 != null) {
                label1.Text = null;
                btnPrev.Enabled = btnNext.Enabled = true;
                // Row index -1 compares the file names and shades the header cells of columns 1
                // and 3, with the symbol shown in the middle header.
                dataGridView1.Columns[2].HeaderText = CompareObjects(item1.FileName, item2.FileName, -1);
                dataGridView1.Rows[0].Cells[2].Value = CompareObjects(item1.BaseName, item2.BaseName, 0);
                dataGridView1.Rows[1].Cells[2].Value = CompareObjects(item1.FileLength, item2.FileLength, 1);
                dataGridView1.Rows[2].Cells[2].Value = CompareSize(item1, item2, 2);
                dataGridView1.Rows[3].Cells[2].Value = CompareObjects(item1.CreationTime, item2.CreationTime, 3);
                dataGridView1.Rows[4].Cells[2].Value = CompareObjects(item1.LastWriteTime, item2.LastWriteTime, 4);
                return true;
            } else {
                label1.Text = "比較対象画像がありません。";
                // The previous pair's symbol and shading are cleared.
                dataGridView1.Columns[2].HeaderText = "";
                // Comparing 0 with 0 gives "=" and paints both sides white for the header and all
                // five rows; the returned symbols are not used.
                for (int rowIx = -1; rowIx < 5; rowIx++) {
                    CompareObjects(0, 0, rowIx);
                }
                return false;
            }
        }

        /// <summary>
        /// The symbol is read from the left side: for file sizes 2000 and 1500 CompareTo is
        /// positive, so the result is "&gt;", the left cell turns LightGray and the right one stays
        /// white. Row -1 means the column header cells, and a must not be null.
        /// </summary>
        private string CompareObjects(IComparable a, IComparable b, int rowIx)
        {
            DataGridViewCellStyle style1 = rowIx == -1
                                         ? dataGridView1.Columns[1].HeaderCell.Style
                                         : dataGridView1.Rows[rowIx].Cells[1].Style;
            DataGridViewCellStyle style2 = rowIx == -1
                                         ? dataGridView1.Columns[3].HeaderCell.Style
                                         : dataGridView1.Rows[rowIx].Cells[3].Style;
            string strResult = "=";
            Color color1 = Color.White;
            Color color2 = Color.White;
            int result = a.CompareTo(b);
            if (result > 0) {
                strResult = ">";
                color1 = Color.LightGray;
            } else if (result < 0) {
                strResult = "<";
                color2 = Color.LightGray;
            }
            if (style1 != null) {
                style1.BackColor = color1;
            }
            if (style2 != null) {
                style2.BackColor = color2;
            }
            return strResult;
        }

        /// <summary>
        /// Same rule as the row-index overload, but it shades the given styles directly and skips a
        /// null style.
        /// </summary>
        private string CompareObjects(IComparable a, IComparable b, DataGridViewCellStyle s1, DataGridViewCellStyle s2)
        {
            string strResult = "=";
            Color color1 = Color.White;
            Color color2 = Color.White;
            int result = a.CompareTo(b);
            if (result > 0) {
                strResult = ">";
                color1 = Color.LightGray;
            } else if (result < 0) {
                strResult = "<";
                color2 = Color.LightGray;
            }
            if (s1 != null) {
                s1.BackColor = color1;
            }
            if (s2 != null) {
                s2.BackColor = color2;
            }
            return strResult;
        }

        /// <summary>
        /// "&gt;" or "&lt;" appears only when width and height both differ in the same direction;
        /// any other difference gives "≠" and shades both sides. For example, 800x600 against
        /// 640x480 gives "&gt;", while 1920x1080 against 1920x1200 differs only in height and gives
        /// "≠".
        /// </summary>
        private string CompareSize(MediaItem item1, MediaItem item2, int rowIx)
        {
            DataGridViewCellStyle style1 = dataGridView1.Rows[rowIx].Cells[1].Style;
            DataGridViewCellStyle style2 = dataGridView1.Rows[rowIx].Cells[3].Style;
            string strResult = "=";
            Color color1 = Color.White;
            Color color2 = Color.White;
            if (item1.Width > item2.Width && item1.Height > item2.Height) {
                strResult = ">";
                color1 = Color.LightGray;
            } else if (item1.Width < item2.Width && item1.Height < item2.Height) {
                strResult = "<";
                color2 = Color.LightGray;
            } else if (item1.Width != item2.Width || item1.Height != item2.Height) {
                strResult = "≠";
                color1 = Color.LightGray;
                color2 = Color.LightGray;
            }
            if (style1 != null) {
                style1.BackColor = color1;
            }
            if (style2 != null) {
                style2.BackColor = color2;
            }
            return strResult;
        }

        private void btnDelete1_Click(object sender, EventArgs e)
        {
            DeleteFile((Button)sender);
        }

        private void btnDelete2_Click(object sender, EventArgs e)
        {
            DeleteFile((Button)sender);
        }

        private void FormImageCheck_Load_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The button is disabled and grayed before the delete so it cannot be clicked again while
        /// it runs, and Show later resets it. The file goes to the recycle bin with only error
        /// dialogs shown. Its FileInfo is refreshed and FormMain is told to remove the item. Any
        /// exception is shown as a message, and the button then stays disabled until the next Show.
        /// </summary>
        private void DeleteFile(Button delButton)
        {
            try {
                delButton.Enabled = false;
                delButton.BackColor = Color.Gray;
                Cursor.Current = Cursors.WaitCursor;
                var item = ((MediaItem)((AxWindowsMediaPlayer)delButton.Tag).Tag);
                Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(item.FilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                item.FileInfo.Refresh();
                FormMain.Instance.DeleteItem(item);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            try {
                // Back starts from the left item, then from the right one; when Show was given two
                // nulls, RowIndex1 is -1, so the search starts from -2.
                int rowIndex = PlayerL.Tag != null ? RowIndex1 :
                               PlayerR.Tag != null ? RowIndex2 :
                               RowIndex1 - 1;
                bool found = FormMain.Instance.ShowImageCheckForm(Direction.Back, rowIndex);
                if (!found) {
                    btnPrev.Enabled = false;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            try {
                // Forward starts from the right item, then from the left one; when both sides are
                // empty, RowIndex2 + 1 gives 0.
                int rowIndex = PlayerR.Tag != null ? RowIndex2 :
                               PlayerL.Tag != null ? RowIndex1 :
                               RowIndex2 + 1;
                bool found = FormMain.Instance.ShowImageCheckForm(Direction.Forward, rowIndex);
                // Stays disabled until CompareItemsAndSetResults shows a full pair again.
                if (!found) {
                    btnNext.Enabled = false;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
