/*
 * Shows two videos side by side in a single reused preview window, comparing their duration, size
 * and timestamps and letting the user delete either file, step through pairs, or change how pairs
 * are chosen. Show loads a pair into the two players and fills the grid, and the Prev and Next
 * buttons ask FormMain.Instance.ShowPreviewForm for another pair, which is expected to call Show
 * again. Each delete button's Tag holds a player, and each player's Tag holds the MediaItem it is
 * showing, so a null player Tag means no item. The sort radios and the same-name checkbox write
 * user settings and have FormMain rebuild the list while the window is visible.
 */
namespace RenameMe
{
    public partial class FormPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// Single shared window: created on first use by Instance, and set back to null by
        /// CloseForm and FormClosing, so the next access builds a new form.
        /// </summary>
        private static FormPreview _Instance;

        /// <summary>
        /// Side roles, not fixed controls: SwapPlayers exchanges which of Player1/Player2 is left
        /// and which is right, and moves them to LocationL/LocationR to match.
        /// </summary>
        AxWMPLib.AxWindowsMediaPlayer PlayerL, PlayerR;
        System.Drawing.Point LocationL, LocationR;
        System.Drawing.Color ButtonBackColor;

        public static FormPreview Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new FormPreview();
                }
                // Runs on every access, so any caller that only reads Instance also raises the
                // window.
                _Instance.BringToFront();
                return _Instance;
            }
        }

        /// <summary>
        /// Grid row indexes, in FormMain's list, of the left and right items from the last Show; -1
        /// when that side was empty. Prev and Next step from these.
        /// </summary>
        private int RowIndex1 = -1;
        private int RowIndex2 = -1;

        public FormPreview()
        {
            this.InitializeComponent();

            this.Load += FormPreview_Load;
            this.FormClosing += FormPreview_FormClosing;

            (dataGridView1.Columns[1].HeaderCell.Style.Alignment, dataGridView1.Columns[3].HeaderCell.Style.Alignment)
            = (System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);

            // Four fixed rows, filled by SetRowNames: duration, size, creation time and last write
            // time.
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();
            dataGridView1.Rows.Add();

            PlayerL = this.Player1;
            PlayerR = this.Player2;

            LocationL = this.Player1.Location;
            LocationR = this.Player2.Location;

            // Each delete button reaches its MediaItem through this chain: button Tag → player →
            // player Tag.
            btnDelete1.Tag = PlayerL;
            btnDelete2.Tag = PlayerR;

            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.White;

            // Setting a radio or the checkbox raises its CheckedChanged handler, but the form is
            // not yet visible, so those handlers only write settings and never call FormMain.
            if (Properties.Settings.Default.MovChkSortOrder == (int)MovieCheckComparer.SortOrder.ByName)
            {
                this.rdByName.Checked = true;
            }
            else
            {
                this.rdBySize.Checked = true;
            }

            this.cbSameNameOnly.Checked = Properties.Settings.Default.cbSameNameOnly;

            // Designer colour saved so Show can restore both delete buttons after btnDelete_Click
            // has greyed one.
            ButtonBackColor = this.btnDelete1.BackColor;
        }

        private void FormPreview_Load(object sender, System.EventArgs e)
        {
            // Restores the saved top-left corner and keeps the fixed form size. If the screen
            // chosen for those bounds does not contain that corner, the window is put at (100,
            // 100) so it cannot open off screen.
            this.Bounds = new System.Drawing.Rectangle(Properties.Settings.Default.FormPreview_Loc, this.Size);
            System.Drawing.Rectangle screen = System.Windows.Forms.Screen.GetBounds(this.Bounds);
            if (!screen.Contains(this.Bounds.Location))
            {
                this.Location = new System.Drawing.Point(100, 100);
            }
        }

        public static void CloseForm()
        {
            if (_Instance != null)
            {
                _Instance.StopPlayers(true, true);
                _Instance.Close();
                _Instance = null;
            }
        }

        /// <summary>
        /// Runs on every close, including one started by CloseForm. Both players are closed, the
        /// singleton is released and the position is saved for the next FormPreview_Load.
        /// </summary>
        private void FormPreview_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            if (_Instance != null)
            {
                _Instance.StopPlayers(true, true);
                _Instance = null;
                Properties.Settings.Default.FormPreview_Loc = this.Location;
            }
        }

        /// <summary>
        /// Returns true only when both items are non-null; either item may be null. Example: after
        /// showing (A, B), a call with (B, C) finds B in the right player, so the players swap. B's
        /// player moves to the left position, and SetURLtoPlayer does not reload it.
        /// </summary>
        public bool Show(MediaItem item1, MediaItem item2)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            if ((item1 != null && PlayerR.URL == item1.FilePath) || (item2 != null && PlayerL.URL == item2.FilePath))
            {
                SwapPlayers();
            }

            // Must run before the comparisons, because it clears column 2's symbols left from the
            // previous pair.
            SetRowNames();

            (this.RowIndex1, this.btnDelete1.Enabled, this.dataGridView1.Columns[1].HeaderText) = SetURLtoPlayer(item1, this.PlayerL);
            (this.RowIndex2, this.btnDelete2.Enabled, this.dataGridView1.Columns[3].HeaderText) = SetURLtoPlayer(item2, this.PlayerR);

            SetRowsWithMediaItem(item1, 1);
            SetRowsWithMediaItem(item2, 3);

            bool result = CompareItemsAndSetResults(item1, item2);

            // Undoes the grey that btnDelete_Click put on a pressed delete button.
            btnDelete1.BackColor = btnDelete2.BackColor = this.ButtonBackColor;
            dataGridView1.ClearSelection();
            base.Show();
            return result;
        }

        /// <summary>
        /// Only the references, positions and delete-button Tags change. Each player keeps its
        /// loaded file, its playback and its item Tag.
        /// </summary>
        private void SwapPlayers()
        {
            AxWMPLib.AxWindowsMediaPlayer worker = this.PlayerL;

            this.PlayerL = this.PlayerR;
            this.PlayerR = worker;

            this.PlayerL.Location = LocationL;
            this.PlayerR.Location = LocationR;

            btnDelete1.Tag = PlayerL;
            btnDelete2.Tag = PlayerR;
        }

        private void SetRowNames()
        {
            dataGridView1.Rows[0].Cells[0].Value = "再生時間";
            dataGridView1.Rows[1].Cells[0].Value = "サイズ";
            dataGridView1.Rows[2].Cells[0].Value = "作成日時";
            dataGridView1.Rows[3].Cells[0].Value = "更新日時";

            (dataGridView1.Rows[0].Cells[2].Value
            , dataGridView1.Rows[1].Cells[2].Value
            , dataGridView1.Rows[2].Cells[2].Value
            , dataGridView1.Rows[3].Cells[2].Value)
            = ("", "", "", "");
        }

        /// <summary>
        /// Returns (row index, delete enabled, header text): (-1, false, placeholder) for a null
        /// item. The URL is assigned only when it differs, so a file that is already loaded
        /// restarts play without being reopened.
        /// </summary>
        private (int, bool, string) SetURLtoPlayer(MediaItem item, AxWMPLib.AxWindowsMediaPlayer player)
        {
            if (item == null)
            {
                player.URL = null;
            }
            else
            {
                if (player.URL != item.FilePath)
                {
                    player.URL = item.FilePath;
                }

                player.Ctlcontrols.play();
            }

            player.Tag = item;

            return item == null ? (-1, false, "(動画ファイルなし)") : (item.RowIndex, true, item.FileName + item.Extension);
        }

        private void SetRowsWithMediaItem(MediaItem item, int col)
        {
            this.dataGridView1.Columns[col].HeaderText = item != null ? item.FileName + item.Extension : "(動画ファイルなし)";

            // Duration is shown as hours:minutes:seconds with four fraction digits. Size uses
            // group separators, so 1234567 becomes "1,234,567" and 0 becomes "0".
            this.dataGridView1.Rows[0].Cells[col].Value = item != null ? item.Duration.ToString("hh\\:mm\\:ss\\.ffff") : null;
            this.dataGridView1.Rows[1].Cells[col].Value = item != null ? item.FileLength.ToString("###,###,##0") : null;
            this.dataGridView1.Rows[2].Cells[col].Value = item != null ? item.CreationTime.ToString() : null;
            this.dataGridView1.Rows[3].Cells[col].Value = item != null ? item.LastWriteTime.ToString() : null;
        }

        /// <summary>
        /// Column 2 gets the relation between the two items ("&gt;", "&lt;" or "="), and the larger
        /// side is shaded light grey. File names shade the column headers and the two dates shade
        /// their cells, while duration and size only get a symbol.
        /// </summary>
        private bool CompareItemsAndSetResults(MediaItem item1, MediaItem item2)
        {
            (this.dataGridView1.Rows[0].Cells[2].Value
            , this.dataGridView1.Rows[1].Cells[2].Value
            , this.dataGridView1.Rows[2].Cells[2].Value
            , this.dataGridView1.Rows[3].Cells[2].Value)
            = ("", "", "", "");

            if (item1 != null && item2 != null)
            {
                this.label1.Text = null;
                this.btnNext.Enabled = this.btnPrev.Enabled = this.btnPlay.Enabled = true;

                this.dataGridView1.Columns[2].HeaderText = CompareObjects(item1.FileName, item2.FileName, this.dataGridView1.Columns[1].HeaderCell.Style, this.dataGridView1.Columns[3].HeaderCell.Style);
                this.dataGridView1.Rows[0].Cells[2].Value = CompareObjects(item1.Duration, item2.Duration, null, null);
                this.dataGridView1.Rows[1].Cells[2].Value = CompareObjects(item1.FileLength, item2.FileLength, null, null);
                this.dataGridView1.Rows[2].Cells[2].Value = CompareObjects(item1.CreationTime, item2.CreationTime
                                                                            , this.dataGridView1.Rows[2].Cells[1].Style
                                                                            , this.dataGridView1.Rows[2].Cells[3].Style);
                this.dataGridView1.Rows[3].Cells[2].Value = CompareObjects(item1.LastWriteTime, item2.LastWriteTime
                                                                            , this.dataGridView1.Rows[3].Cells[1].Style
                                                                            , this.dataGridView1.Rows[3].Cells[3].Style);

                return true;
            }
            else
            {
                // When either item is missing, the previous/next/play buttons keep whatever state
                // they had; the previous pair's symbol and shading are cleared.
                this.label1.Text = "再生時間が同じ動画なし";
                this.dataGridView1.Columns[2].HeaderText = "";
                // Comparing 0 with 0 yields "=", which sets both styles back to white; the
                // returned symbol is discarded.
                CompareObjects(0, 0, this.dataGridView1.Columns[1].HeaderCell.Style, this.dataGridView1.Columns[3].HeaderCell.Style);
                CompareObjects(0, 0, this.dataGridView1.Rows[2].Cells[1].Style, this.dataGridView1.Rows[2].Cells[3].Style);
                CompareObjects(0, 0, this.dataGridView1.Rows[3].Cells[1].Style, this.dataGridView1.Rows[3].Cells[3].Style);
                return false;
            }
        }

        /// <summary>
        /// Compares a to b. Example: a=200, b=100 gives "&gt;" and shades s1, the left side; a less
        /// than b gives "&lt;" and shades s2. A null style is skipped, so only the symbol is
        /// produced.
        /// </summary>
        private string CompareObjects(System.IComparable a, System.IComparable b
                                    , System.Windows.Forms.DataGridViewCellStyle s1, System.Windows.Forms.DataGridViewCellStyle s2)
        {
            string result = "=";

            System.Drawing.Color c1 = System.Drawing.Color.White, c2 = System.Drawing.Color.White;
            int ret = a.CompareTo(b);
            if (ret > 0) { result = ">"; c1 = System.Drawing.Color.LightGray; }
            if (ret < 0) { result = "<"; c2 = System.Drawing.Color.LightGray; }

            if (s1 != null) { s1.BackColor = c1; }
            if (s2 != null) { s2.BackColor = c2; }

            return result;
        }

        /// <summary>
        /// A side marked for clearing loses its item Tag and is closed. The other side is only
        /// stopped and keeps its Tag, so Prev, Next and Play still treat it as holding a file.
        /// </summary>
        private void StopPlayers(bool clearPlayerL, bool clearPlayerR)
        {
            if (clearPlayerL)
            {
                this.PlayerL.Tag = null;
                this.PlayerL.close();
            }
            else
            {
                this.PlayerL.Ctlcontrols.stop();
            }

            if (clearPlayerR)
            {
                this.PlayerR.Tag = null;
                this.PlayerR.close();
            }
            else
            {
                this.PlayerR.Ctlcontrols.stop();
            }
        }

        /// <summary>
        /// Shared by both delete buttons; the sender tells which side is meant.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Button obj = (System.Windows.Forms.Button)sender;

                // The button stays disabled and grey until the next Show enables it again from
                // SetURLtoPlayer and restores ButtonBackColor.
                obj.Enabled = false;
                obj.BackColor = System.Drawing.Color.Gray;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                MediaItem item = (MediaItem)((AxWMPLib.AxWindowsMediaPlayer)obj.Tag).Tag;

                // Only the deleted file's player is closed and its Tag cleared; the other side is
                // just stopped.
                this.StopPlayers(obj == btnDelete1, obj == btnDelete2);

                //https://msdn.microsoft.com/en-us/library/cc145966.aspx
                Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(item.FilePath
                                                                    , Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs
                                                                    , Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);

                // Refresh lets DeleteItem see the file as gone, so it only removes the row.
                item.FileInfo.Refresh();
                FormMain.Instance.DeleteItem(item);
            }
            catch (System.Exception ex)
            {
                // Any failure, including in the delete, shows its message, and the finally block
                // still resets the cursor.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnPrev_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Steps back from the left item if it is still present, else from the right item.
                // If both sides are empty, it uses RowIndex1 - 1, for example row 4 when RowIndex1
                // is 5. This must run before StopPlayers, which clears both Tags.
                int rowIndex = this.PlayerL.Tag != null ? RowIndex1 : ((this.PlayerR.Tag != null) ? RowIndex2 : RowIndex1 - 1);
                this.StopPlayers(true, true);
                if (!FormMain.Instance.ShowPreviewForm(Direction.Back, rowIndex))
                {
                    // Stays disabled until a later Show finds two items and enables it again.
                    this.btnPrev.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Mirrors btnPrev_Click: the right item comes first, then the left, and with both
                // empty the start is RowIndex2 + 1.
                int rowIndex = (this.PlayerR.Tag != null) ? RowIndex2 : ((this.PlayerL.Tag != null) ? RowIndex1 : (RowIndex2 + 1));
                this.StopPlayers(true, true);
                if (!FormMain.Instance.ShowPreviewForm(Direction.Forward, rowIndex))
                {
                    this.btnNext.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Restarts each remaining video from position 0. A side whose Tag was cleared, for example
        /// by a delete, has its header and four value cells blanked instead.
        /// </summary>
        private void btnPlay_Click(object sender, System.EventArgs e)
        {
            if (this.PlayerL.Tag == null)
            {
                this.dataGridView1.Columns[1].HeaderText = "(動画ファイルなし)";

                (this.dataGridView1.Rows[3].Cells[1].Value
                , this.dataGridView1.Rows[2].Cells[1].Value
                , this.dataGridView1.Rows[1].Cells[1].Value
                , this.dataGridView1.Rows[0].Cells[1].Value)
                = (null, null, null, null);
            }
            else
            {
                this.PlayerL.Ctlcontrols.currentPosition = 0;
                this.PlayerL.Ctlcontrols.play();
            }

            if (this.PlayerR.Tag == null)
            {
                this.dataGridView1.Columns[3].HeaderText = "(動画ファイルなし)";

                (this.dataGridView1.Rows[3].Cells[3].Value
                , this.dataGridView1.Rows[2].Cells[3].Value
                , this.dataGridView1.Rows[1].Cells[3].Value
                , this.dataGridView1.Rows[0].Cells[3].Value)
                = (null, null, null, null);
            }
            else
            {
                this.PlayerR.Ctlcontrols.currentPosition = 0;
                this.PlayerR.Ctlcontrols.play();
            }
        }

        /// <summary>
        /// Both radios share this handler, so one switch can raise it more than once. Comparing
        /// with the saved setting keeps a repeat call for the same order from acting again.
        /// </summary>
        private void rdSort_CheckedChanged(object sender, System.EventArgs e)
        {
            MovieCheckComparer.SortOrder so =
                        this.rdByName.Checked
                        ? MovieCheckComparer.SortOrder.ByName
                        : MovieCheckComparer.SortOrder.BySize;

            if (Properties.Settings.Default.MovChkSortOrder != (int)so)
            {
                Properties.Settings.Default.MovChkSortOrder = (int)so;

                // Same-name-only needs name order, so choosing size order unchecks the box and
                // returns. The checkbox handler then saves that and refreshes the list when
                // visible.
                if (so == MovieCheckComparer.SortOrder.BySize && this.cbSameNameOnly.Checked)
                {
                    this.cbSameNameOnly.Checked = false;
                    return;
                }

                if (this.Visible)
                {
                    // The list is sorted again in the new order, and the search starts again
                    // from row 0.
                    FormMain.Instance.ClickMovieButton();
                }
            }
        }

        /// <summary>
        /// Checking this box forces name order. Setting the radio also runs rdSort_CheckedChanged,
        /// which can itself call ClickMovieButton when the form is visible.
        /// </summary>
        private void cbSameNameOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            Properties.Settings.Default.cbSameNameOnly = cbSameNameOnly.Checked;

            if (cbSameNameOnly.Checked && !rdByName.Checked)
            {
                rdByName.Checked = true;
            }
            if (this.Visible)
            {
                FormMain.Instance.ClickMovieButton();
            }
        }
    }
}
