/*
 * The main window of a batch renamer for photos and videos. A folder path or dropped files are
 * turned into MediaItem objects by CreateMediaItem, according to the extension checkboxes. Each
 * item is bound to one grid row through row.Tag, and its proposed NewFileName comes from the date
 * format picked in cmbFormat. Rename moves the flagged files and then rebuilds the grid. The video
 * and image check buttons re-sort the grid, hide unrelated rows and walk adjacent visible rows to
 * hand likely duplicate pairs to a comparison form. Options are restored from Properties.Settings
 * in FormMain_Load and written back in FormMain_FormClosing, so the order of those steps matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;

namespace RenameMe
{
    public partial class FormMain : Form
    {

        /// <summary>
        /// Set in the constructor. The static Instance and ChangeFileTimestamp accessors read
        /// through it, so they need a constructed form.
        /// </summary>
        static FormMain _Instance = null;
        /// <summary>
        /// The number of built-in format entries. btnFormatEdit_Click uses it to tell whether the
        /// single custom slot exists and where it sits.
        /// </summary>
        static int FormatComboBoxCount;
        /// <summary>
        /// The extensions from txMiscExt split on ';', for example { ".txt", ".pdf" }.
        /// IsMiscExtMatched compares against them. It is refreshed on each drop while cbNonMedia is
        /// checked, and on every rebuild in SetDataGridViewWithFileInfoArray.
        /// </summary>
        string[] MiscExts;
        /// <summary>
        /// Read by SetRowWithItem to suppress the metadata-name prompt while a refresh started by
        /// this form's own dialogs is running, so the prompt that caused the refresh is not raised
        /// again at once.
        /// </summary>
        bool RefreshCalledFromFormMain = false;

        /// <summary>
        /// Supplies alternating background colours for runs of rows with nearly equal video
        /// durations. Its colour state is static, so it carries over between video-check runs.
        /// </summary>
        internal class CellColor
        {
            static internal Color color = Color.PaleTurquoise;
            static internal Color nextColor = Color.PaleGreen;

            /// <summary>
            /// A white previous cell marks the start of a new run, because btnMovieCheck_Click
            /// resets every Duration cell to white. From PaleTurquoise/PaleGreen, the first run
            /// gets PaleGreen and the next gets PaleTurquoise. A third matching row in the same run
            /// finds its predecessor already coloured and keeps the current colour.
            /// </summary>
            internal static Color Next(DataGridViewCell prevCell)
            {
                if (prevCell.Style.BackColor == Color.White)
                {
                    color = nextColor;
                    nextColor = nextColor == Color.PaleTurquoise ? Color.PaleGreen : Color.PaleTurquoise;
                }
                return color;
            }
        }

        /// <summary>
        /// Orders FileInfo objects by file name only, using string.CompareTo, which is
        /// culture-sensitive. SetDataGridViewWithFileInfoArray uses it so items are created in name
        /// order.
        /// </summary>
        public class FileInfoComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                FileInfo i = (FileInfo)x;
                FileInfo j = (FileInfo)y;
                return i.Name.CompareTo(j.Name);
            }
        }
        
        /// <summary>
        /// Switches the grid into image-check mode. It closes the video preview, sorts with
        /// ImageCheckComparer and hides every non-image row. It scrolls to and selects the first
        /// visible image whose base name equals the next visible image's, then opens the comparison
        /// from row 0 going forward. Any exception is shown as a message box.
        /// </summary>
        private void btnImageCheck_Click(object sender, EventArgs e)
        {
            try
            {
                FormPreview.CloseForm();
                dataGridView1.Sort(ImageCheckComparer.GetComparer());
                DataGridViewRow prevRow = null;
                string basename = null;
                dataGridView1.ClearSelection();
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    var item = (MediaItem)row.Tag;
                    if (!item.IsImage)
                    {
                        row.Visible = false;
                    }
                    else
                    {
                        row.Visible = true;
                        // basename always ends up equal to item.BaseName, so the test below
                        // compares the previous image's base name with the current one.
                        basename = GetBaseName(basename, item);
                        // SelectedRows was cleared above, so only the first matching pair in sort
                        // order gets scrolled to and selected.
                        if (dataGridView1.SelectedRows.Count == 0 && prevRow != null &&
                            ((MediaItem)prevRow.Tag).BaseName == basename)
                        {
                            dataGridView1.FirstDisplayedScrollingRowIndex = prevRow.Index;
                            dataGridView1.Rows[prevRow.Index].Cells[0].Selected = true;
                        }
                        prevRow = row;
                    }
                }
                ShowImageCheckForm(Direction.Forward, 0);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The result equals item.BaseName whichever branch is taken.
        /// </summary>
        private string GetBaseName(string baseName, MediaItem item)
        {
            if (item.BaseName == baseName) return baseName;
            return item.BaseName;
        }

        /// <summary>
        /// Finds the first visible row from startRowIndex in the given direction and uses it as the
        /// anchor. It then steps the integer value of direction at a time over visible rows until a
        /// row's BaseName starts with the anchor's BaseName. Each failed candidate becomes the new
        /// anchor, so only adjacent visible rows are compared. It returns what
        /// FormImageCheck.Instance.Show returns; on an empty grid it shows a message and returns
        /// false.
        /// </summary>
        public bool ShowImageCheckForm(Direction direction, int startRowIndex)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("画像がありません。");
                return false;
            }
            var anchorRow = FindVisibleRow(direction, startRowIndex);
            DataGridViewRow dest = null;
            // With no visible row in that direction, the scan restarts from row 0, even if that
            // row is hidden.
            if (anchorRow == null)
            {
                anchorRow = dataGridView1.Rows[0];
            }
            var anchor = (MediaItem)anchorRow.Tag;
            MediaItem destItem = null;
            for (int i = anchorRow.Index + (int)direction; i >= 0 && i < dataGridView1.Rows.Count; i += (int)direction)
            {
                dest = dataGridView1.Rows[i];
                if (!dest.Visible)
                {
                    dest = null;
                    continue;
                }
                // Reloaded every pass because anchorRow moves forward when a candidate fails.
                anchor = (MediaItem)anchorRow.Tag;
                destItem = (MediaItem)dest.Tag;
                // With Shift held, the next visible row is paired unconditionally, skipping the
                // name test and the RowIndex updates below.
                if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift) break;
                anchor.RowIndex = anchorRow.Index;
                destItem.RowIndex = dest.Index;
                // A prefix match counts as derived. For example, anchor "IMG_0001" and dest
                // "IMG_0001-edit" match, and the dest item's BaseName is then cut to "IMG_0001" in
                // memory until the grid is rebuilt.
                if (destItem.BaseName.StartsWith(anchor.BaseName))
                {
                    if (destItem.BaseName != anchor.BaseName) destItem.BaseName = anchor.BaseName;
                    break;
                }
                anchorRow = dest;
                dest = null;
            }
            // A found pair becomes the current, selected row. Otherwise both items are nulled so
            // the check form is given no pair.
            if (dest != null)
            {
                dataGridView1.CurrentCell = dest.Cells[0];
                dest.Selected = true;
            }
            else
            {
                destItem = null;
                anchor = null;
            }
            // For a non-Forward direction the two items are passed in swapped order.
            return direction == Direction.Forward? FormImageCheck.Instance.Show(anchor, destItem): FormImageCheck.Instance.Show(destItem, anchor);
        }

        /// <summary>
        /// A public way to rerun the video check. The handler ignores its sender and event
        /// arguments, so nulls are fine.
        /// </summary>
        public void ClickMovieButton()
        {
            this.btnMovieCheck_Click(null, null);
        }
        /// <summary>
        /// Switches the grid into video-check mode. It closes the image check form and sorts with
        /// MovieCheckComparer in the order saved in MovChkSortOrder. It hides non-video rows and
        /// colours each run of consecutive visible videos whose durations HasAlmostSameDuration
        /// calls near-equal. It scrolls to and selects the first row of the first run, then opens
        /// the preview from row 0.
        /// </summary>
        private void btnMovieCheck_Click(object sender, EventArgs e)
        {
            try
            {
                FormImageCheck.CloseForm();
                dataGridView1.Sort(MovieCheckComparer.GetComparer((MovieCheckComparer.SortOrder)Properties.Settings.Default.MovChkSortOrder));
                DataGridViewRow prevRow = null;
                DataGridViewRow firstPairRow = null;
                MediaItem prevItem = null;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // Every row, hidden ones included, is reset to white first, because
                    // CellColor.Next reads white as "not yet paired".
                    row.Cells["Duration"].Style.BackColor = Color.White;
                    var item = (MediaItem)row.Tag;
                    if (!item.IsVideo)
                    {
                        row.Visible = false;
                    }
                    else
                    {
                        row.Visible = true;
                        if (prevItem != null)
                        {
                            if (item.HasAlmostSameDuration(prevItem))
                            {
                                // Only the first pair found moves the scroll position and
                                // selection.
                                if (firstPairRow == null)
                                {
                                    firstPairRow = prevRow;
                                    dataGridView1.FirstDisplayedScrollingRowIndex = firstPairRow.Index;
                                    firstPairRow.Cells[0].Selected = true;
                                }
                                var cell = prevRow.Cells["Duration"];
                                cell.Style.BackColor = row.Cells["Duration"].Style.BackColor = CellColor.Next(cell);
                            }
                        }
                        prevRow = row;
                        prevItem = item;
                    }
                }
                // A visible Duration column is the flag that dataGridView1_CellClick uses to tell
                // video-check mode is on. SetDataGridViewWithMediaItemList hides it again on every
                // rebuild.
                dataGridView1.Columns["Duration"].Visible = true;
                ShowPreviewForm(Direction.Forward, 0);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Works like ShowImageCheckForm, but a pair here needs the same orientation and near-equal
        /// duration. When the cbSameNameOnly setting is on, it also needs an identical BaseName.
        /// Each failed candidate becomes the new anchor, so only adjacent visible rows are
        /// compared. The result is FormPreview.Instance.Show, called with nulls when no pair is
        /// found; on an empty grid it shows a message and returns false.
        /// </summary>
        public bool ShowPreviewForm(Direction direction, int startRowIndex)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("動画がありません。");
                return false;
            }
            DataGridViewRow anchorRow = FindVisibleRow(direction, startRowIndex);
            if (anchorRow == null)
            {
                anchorRow = dataGridView1.Rows[0];
            }
            DataGridViewRow dest = null;
            MediaItem anchor = null;
            MediaItem destItem = null;
            for (int i = anchorRow.Index + (int)direction; i >= 0 && i < dataGridView1.Rows.Count; i += (int)direction)
            {
                dest = dataGridView1.Rows[i];
                if (!dest.Visible)
                {
                    dest = null;
                    continue;
                }
                anchor = (MediaItem)anchorRow.Tag;
                destItem = (MediaItem)dest.Tag;
                // With Shift held, the next visible row is paired without testing it and without
                // updating the RowIndex values.
                if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift) break;
                anchor.RowIndex = anchorRow.Index;
                destItem.RowIndex = dest.Index;
                if (anchor.IsLandscape == destItem.IsLandscape && anchor.HasAlmostSameDuration(destItem) &&
                    (!Properties.Settings.Default.cbSameNameOnly || anchor.BaseName == destItem.BaseName)) break;
                anchorRow = dest;
                dest = null;
            }
            if (dest != null)
            {
                dataGridView1.CurrentCell = dest.Cells[0];
                dest.Selected = true;
            }
            else
            {
                destItem = null;
                anchor = null;
            }
            return direction == Direction.Forward? FormPreview.Instance.Show(anchor, destItem): FormPreview.Instance.Show(destItem, anchor);
        }

        /// <summary>
        /// Clamps startRowIndex into the row range, then walks by the integer value of direction
        /// until it reaches a visible row, returning null if it runs off either end. For example,
        /// with 10 rows and start 15 the walk begins at 9. With 0 rows a start of 0 or more becomes
        /// -1, the loop never runs and the result is null.
        /// </summary>
        private DataGridViewRow FindVisibleRow(Direction direction, int startRowIndex)
        {
            if (startRowIndex < 0)
            {
                startRowIndex = 0;
            }
            else if (startRowIndex >= dataGridView1.Rows.Count)
            {
                startRowIndex = dataGridView1.Rows.Count - 1;
            }
            for (int i = startRowIndex; i >= 0 && i < dataGridView1.Rows.Count; i += (int)direction)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                if (row.Visible)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// After confirmation, renames every row flagged True in repeated passes. Each pass removes
        /// renamed and unflagged rows and leaves failures for the next pass. This lets a file whose
        /// target name is still taken succeed once the file holding that name has been moved away
        /// within the same run. A pass that removes no rows ends the loop with an exception.
        /// Failures are shown in one message, and the grid is refreshed whenever at least one file
        /// was renamed.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.ExecBatchRename, Properties.Resources.Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            Cursor.Current = Cursors.WaitCursor;
            int renameCount = 0;
            string debugMessage = "";
            try
            {
                // Sets up the rename log for this run using the current folder path, which is
                // empty when dropped files were loaded.
                FormLog.InitWithFolderPath(txFolderPath.Text);
                var rows = new List<DataGridViewRow>();
                foreach(DataGridViewRow row in dataGridView1.Rows)
                {
                    rows.Add(row);
                }
                // Starts at -1 so the first pass can never look like a pass without progress.
                int count = -1;
                var errors = new ErrorCollection();
                while (rows.Count > 0)
                {
                    // No row was removed in the last pass, so another pass would loop forever.
                    // Every remaining item is recorded as an error and the run stops.
                    if (count == rows.Count)
                    {
                        foreach (DataGridViewRow row in rows)
                        {
                            errors.Add((MediaItem)row.Tag, "削除不可");
                        }
                        debugMessage = errors.Message;
                        throw new Exception(Properties.Resources.CannotRenameSomeFiles);
                    }
                    // Several items can share one Xmp sidecar. The set makes SetFromToFileNames
                    // run once per sidecar per pass, and each sidecar is renamed after the pass's
                    // media files have moved.
                    HashSet<Xmp> xmps = new HashSet<Xmp>();
                    count = rows.Count;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        DataGridViewRow row = rows[i];
                        var item = (MediaItem)row.Tag;
                        if (item.RenameFlag == MediaItem.RenameStatus.True)
                        {
                            try
                            {
                                RenameMediaFile(item);
                                if (item.Xmp != null && !xmps.Contains(item.Xmp))
                                {
                                    item.Xmp.SetFromToFileNames(item);
                                    xmps.Add(item.Xmp);
                                }
                                // The row now points at an item built from the new path, so a
                                // rebuild without a folder path (see btnRefresh_Click) picks up
                                // the renamed file.
                                row.Tag = CreateMediaItem(new FileInfo(item.NewFilePath));
                                rows.RemoveAt(i--);
                                // Clears a failure recorded for this item in an earlier pass.
                                errors.Remove(item);
                                renameCount++;
                                // Progress is measured against all grid rows. For example, 3
                                // renamed of 12 rows gives 25.
                                progressBar1.Value = (renameCount * 100) / dataGridView1.Rows.Count;

                            }
                            catch (Exception ex)
                            {
                                errors.Add(item, ex.Message);
                            }
                        }
                        else
                        {
                            rows.RemoveAt(i--);
                        }
                    }
                    foreach(Xmp xmp in xmps)
                    {
                        xmp.Rename();
                    }
                }
                progressBar1.Value = 0;
                if (errors.Count > 0)
                {
                    debugMessage = errors.Message;
                    throw new Exception(Properties.Resources.CannotRenameSomeFiles);
                }
            }
            catch (Exception ex)
            {
                // When the collected errors contain the system's access-denied text, a note about
                // Windows "Controlled folder access" is added in front of them.
                if (debugMessage.Contains("パスへのアクセスは拒否されました"))
                {
                    debugMessage = "「コントロールされたフォルダーアクセス」でファイル変更が拒否された可能性があります。\n"
                        + debugMessage;
                }
                string message = ex.Message + "\n" + debugMessage;
                // Long error lists are cut to 500 characters, then the AndMore resource text is
                // appended.
                if (message.Length > 500)
                {
                    message = message.Remove(500) + "\n" + Properties.Resources.AndMore;
                }
                System.Windows.Forms.MessageBox.Show(message);
            }
            // Runs even after an error, so files already renamed show their new names.
            if (renameCount > 0)
            {
                btnRefresh_Click(null, null);
            }
            Cursor.Current = Cursors.Default;
        }
        
        /// <summary>
        /// Moves one file to its new name. The paths are built by plain concatenation, so
        /// item.FolderPath must end with a directory separator. It throws if the target name
        /// already exists or the source file is gone, and those messages are collected by
        /// btnRename_Click. With cbChangeFileTimestamp on and a NewCreationTime after
        /// MediaItem.Year1991, the last write time is only ever moved back to NewCreationTime,
        /// never forward. Each successful move is appended to FormLog.
        /// </summary>
        private bool RenameMediaFile(MediaItem item)
        {
            string folder = item.FolderPath;
            string newfilename = folder + item.NewFileName + item.Extension;
            if (File.Exists(newfilename))
            {
                throw new Exception(Properties.Resources.NewFileAlreadyExists);
            }
            string currfilename = folder + item.FileName + item.Extension;
            if (!File.Exists(currfilename))
            {
                throw new Exception(Properties.Resources.CurrentFileNotFound);
            }
            if (cbChangeFileTimestamp.Checked && item.NewCreationTime > MediaItem.Year1991)
            {
                if (File.GetLastWriteTime(currfilename) > item.NewCreationTime)
                {
                    File.SetLastWriteTime(currfilename, item.NewCreationTime);
                }
            }
            File.Move(currfilename, newfilename);
            FormLog.AppendLog(currfilename, newfilename);
            return true;
        }


        public static FormMain Instance => _Instance;

        /// <summary>
        /// Also registers this instance as the static Instance before any other code can reach it.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            _Instance = this;
            // Counts only the designer's built-in formats. The single custom format, if any, is
            // appended after them in FormMain_Load and always sits at this index; with six built-in
            // items it is index 6.
            FormatComboBoxCount = cmbFormat.Items.Count;
            // Ensures a format is selected before FormMain_Load, which may select another one.
            if (cmbFormat.SelectedItem == null) cmbFormat.SelectedIndex = 0;
            this.Text += " " + Config.Version;

            StartPosition = FormStartPosition.CenterScreen;

            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosing += FormMain_FormClosing;
            this.AllowDrop = true;
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FormMain_DragEnter);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FormMain_DragDrop);
            dataGridView1.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // The panel's bounds (y 89 to 128) overlap the progress bar and grid. It is sent
            // behind them, and btnShowMoreOptions_Click shifts the grid down to reveal it.
            panelMoreOptions.Visible = false;
            panelMoreOptions.SendToBack();
        }

        /// <summary>
        /// Restores the saved folder, format and options, adds the saved custom format as the last
        /// combo item, then restores the window position and size.
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            txFolderPath.Text = Properties.Settings.Default.FolderPath;
            string savedDateFormat = Properties.Settings.Default.DateFormat;
            if (savedDateFormat != null && savedDateFormat.Length > 0) cmbFormat.Items.Add(savedDateFormat);
            // A saved index that no longer exists, for example after the custom format was
            // removed, falls back to the first built-in format.
            if (Properties.Settings.Default.FormatIndex < cmbFormat.Items.Count)
            {
                cmbFormat.SelectedIndex = Properties.Settings.Default.FormatIndex;
            }
            else
            {
                cmbFormat.SelectedIndex = 0;
            }
            // Setting these boxes fires their CheckedChanged handlers. cbChangeFileTimestamp
            // enables or disables cbForceToChangeFileTimestamp, and cbNonMedia overwrites all five
            // extension boxes.
            cbApplyFileTimestamp.Checked = Properties.Settings.Default.ApplyFileTimestamp;
            cbApplyOlderTime.Checked = Properties.Settings.Default.ApplyOlderTime;
            cbExifMovMatching.Checked = Properties.Settings.Default.ExifMovMatching;
            cbChangeFileTimestamp.Checked = Properties.Settings.Default.ChangeFileTimestamp;
            cbApplyXmpDate.Checked = Properties.Settings.Default.ApplyXmpDate;
            cbApplyFileNameDate.Checked = Properties.Settings.Default.ApplyFileNameDate;
            cbMetadataNameCheck.Checked = Properties.Settings.Default.MetadataNameCheck;
            cbShowHEVC.Checked = Properties.Settings.Default.cbKeepHEVC;
            txMiscExt.Text = Properties.Settings.Default.MiscExt;
            cbNonMedia.Checked = Properties.Settings.Default.cbNonMedia;
            // Must run after cbNonMedia is restored, because its handler has just overwritten the
            // extension boxes with the opposite of cbNonMedia.
            SetExtCheckBoxState(true);
            // The text is forced to "▼" first so the toggle takes its show branch and moves the
            // grid down once.
            if (Properties.Settings.Default.btnShowMoreOptions)
            {
                btnShowMoreOptions.Text = "▼";
                btnShowMoreOptions_Click(null, null);
            }
            Bounds = new Rectangle(Properties.Settings.Default.FormMain_Loc, Properties.Settings.Default.FormMain_Size);
            // Screen.GetBounds picks the display that holds most of the restored bounds. Only the
            // top-left corner is tested against it, and a window whose corner falls outside is
            // moved to (100, 100).
            System.Drawing.Rectangle screen = Screen.GetBounds(this.Bounds);
            if (!screen.Contains(Bounds.Location))
            {
                this.Location = new Point(100,100);
            }
        }

        /// <summary>
        /// When true, the five extension boxes take their saved values; when false, all five are
        /// unchecked.
        /// </summary>
        private void SetExtCheckBoxState(bool setDefault)
        {
            if (setDefault)
            {
                cbMov.Checked = Properties.Settings.Default.cbMov;
                cbMp4.Checked = Properties.Settings.Default.cbMp4;
                cbM4v.Checked = Properties.Settings.Default.cbM4v;
                cbJpg.Checked = Properties.Settings.Default.cbJpg;
                cbHEIC.Checked = Properties.Settings.Default.cbHEIC;
            }
            else
            {
                cbMov.Checked = cbMp4.Checked = cbM4v.Checked = cbJpg.Checked = cbHEIC.Checked = false;
            }
        }
        /// <summary>
        /// Copies the extension box states into Settings without saving. FormMain_FormClosing calls
        /// Save afterwards.
        /// </summary>
        private void SetExtCheckBoxDefaults()
        {
            Properties.Settings.Default.cbMov = cbMov.Checked;
            Properties.Settings.Default.cbMp4 = cbMp4.Checked;
            Properties.Settings.Default.cbM4v = cbM4v.Checked;
            Properties.Settings.Default.cbJpg = cbJpg.Checked;
            Properties.Settings.Default.cbHEIC = cbHEIC.Checked;
            Properties.Settings.Default.cbNonMedia = cbNonMedia.Checked;
        }

        /// <summary>
        /// Reads through the static Instance, so it needs the form to exist.
        /// </summary>
        public static bool ChangeFileTimestamp => Instance.cbChangeFileTimestamp.Checked;

        private void FormMain_Shown(object sender, System.EventArgs e)
        {
            Notification.DoVerCheck();
        }
        /// <summary>
        /// Writes every option and the window bounds to Settings. The Save call also stores values
        /// that handlers put there earlier, such as cbKeepHEVC, btnShowMoreOptions and
        /// FolderDlgPrevFolder.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.FolderPath = txFolderPath.Text;
            Properties.Settings.Default.FormatIndex = this.cmbFormat.SelectedIndex;
            Properties.Settings.Default.ApplyFileTimestamp = cbApplyFileTimestamp.Checked;
            Properties.Settings.Default.ApplyOlderTime = cbApplyOlderTime.Checked;
            Properties.Settings.Default.ExifMovMatching = cbExifMovMatching.Checked;
            Properties.Settings.Default.ChangeFileTimestamp = cbChangeFileTimestamp.Checked;
            Properties.Settings.Default.ApplyXmpDate = cbApplyXmpDate.Checked;
            Properties.Settings.Default.ApplyFileNameDate = cbApplyFileNameDate.Checked;
            Properties.Settings.Default.MetadataNameCheck = cbMetadataNameCheck.Checked;
            Properties.Settings.Default.MiscExt = txMiscExt.Text;
            SetExtCheckBoxDefaults();
            Properties.Settings.Default.FormMain_Loc = this.Location;
            Properties.Settings.Default.FormMain_Size = this.Size;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Shows or hides the extra options panel. The grid and progress bar move down 17 pixels
        /// and the grid shrinks by the same amount, then the reverse. For example, the grid goes
        /// from y 104 and height 258 to y 121 and height 241. The button text is the only record of
        /// the state, and it is stored in Settings as a bool.
        /// </summary>
        private void btnShowMoreOptions_Click(object sender, EventArgs e)
        {
            int MoreOptionsHeight = 17;
            if (btnShowMoreOptions.Text == "▼")
            {
                btnShowMoreOptions.Text = "▲";
                dataGridView1.Location = new Point(dataGridView1.Location.X, dataGridView1.Location.Y+ MoreOptionsHeight);
                dataGridView1.Size = new Size(dataGridView1.Size.Width, dataGridView1.Size.Height- MoreOptionsHeight);
                progressBar1.Location = new Point(progressBar1.Location.X, progressBar1.Location.Y + MoreOptionsHeight);
                panelMoreOptions.Visible = true;
            }
            else
            {
                btnShowMoreOptions.Text = "▼";
                dataGridView1.Location = new Point(dataGridView1.Location.X, dataGridView1.Location.Y - MoreOptionsHeight);
                dataGridView1.Size = new Size(dataGridView1.Size.Width, dataGridView1.Size.Height + MoreOptionsHeight);
                progressBar1.Location = new Point(progressBar1.Location.X, progressBar1.Location.Y - MoreOptionsHeight);
                panelMoreOptions.Visible = false;
            }
            Properties.Settings.Default.btnShowMoreOptions = btnShowMoreOptions.Text == "▲";
        }

        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            // Only file and folder drops are accepted; any other data keeps the default None
            // effect.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        /// <summary>
        /// Loads either the first dropped folder or the dropped media files, never both. Warnings
        /// about ignored items are shown after loading.
        /// </summary>
        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                bool hasIgnoredFiles = false;
                bool hasIgnoredFolders = false;
                // Cleared so the first dropped folder can be told apart: only that folder is used,
                // and later ones set hasIgnoredFolders. A null Text reads back as an empty string.
                txFolderPath.Text = null;
                Cursor.Current = Cursors.WaitCursor;
                FormPreview.CloseForm();
                FormImageCheck.CloseForm();
                DlgTimeAdj.CloseForm();
                // MiscExts is refreshed here only while cbNonMedia is checked. Otherwise the
                // filter below uses whatever it held before, and CreateMediaItem checks cbNonMedia
                // again before making a NonMediaItem.
                if (cbNonMedia.Checked)
                {
                    MiscExts = txMiscExt.Text.Split(';');
                }
                string[] droppedFilenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // An empty drop leaves the grid as it was, though txFolderPath has already been
                // cleared.
                if (droppedFilenames.Length==0)
                {
                    return;
                }
                dataGridView1.Rows.Clear();
                var list = new List<FileInfo>();
                foreach (string filename in droppedFilenames)
                {
                    var file = new FileInfo(filename);
                    if ((file.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        if (txFolderPath.Text.Length>0)
                        {
                            hasIgnoredFolders = true;
                        }
                        else
                        {
                            txFolderPath.Text = filename;
                        }
                        // Once a folder is seen, loose files are no longer used: files before it
                        // are discarded, and files after it only set hasIgnoredFiles.
                        if (list!=null && list.Count > 0)
                        {
                            hasIgnoredFiles = true;
                        }
                        list = null;
                    }
                    else
                    {
                        // Lowercased so ".JPG" and ".jpg" are treated alike; ".jpeg" is accepted
                        // as well.
                        string ext = Path.GetExtension(filename).ToLower();
                        if (list == null)
                        {
                            hasIgnoredFiles = true;
                        }
                        else
                        {
                            if (ext == ".mp4" || ext == ".mov" || ext == ".m4v" || ext == ".jpg" || ext == ".jpeg" || ext == ".heic" || IsMiscExtMatched(ext)) list.Add(file);
                        }
                    }
                }
                // A folder wins over loose files.
                if (txFolderPath.Text.Length > 0)
                {
                    SetDataGridViewWithFolderPath(txFolderPath.Text);
                }
                else if (list != null && list.Count > 0)
                {
                    // The empty path makes later refreshes rebuild from the rows' own FileInfo
                    // rather than from a folder.
                    txFolderPath.Text = "";
                    SetDataGridViewWithFileInfoArray(list.ToArray());
                }
                else
                {
                    MessageBox.Show(Properties.Resources.NoValidFoldersOrFilesFound);
                }
                var messageBuilder = new StringBuilder();
                if (hasIgnoredFolders)
                {
                    messageBuilder.Append(Properties.Resources.MultipleFoldersFound);
                }
                if (hasIgnoredFiles)
                {
                    messageBuilder.Append(Properties.Resources.BothFoldersAndFilesFound);
                }
                if (messageBuilder.Length > 0)
                {
                    MessageBox.Show(messageBuilder.ToString());
                }
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラーが発生しました: " + ex.Message);
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Ignores an empty path. It throws if the folder is missing; btnRefresh_Click and
        /// FormMain_DragDrop catch that and show it. Only the folder's top-level files are listed.
        /// </summary>
        private void SetDataGridViewWithFolderPath(string folderPath)
        {
            if (folderPath == null || folderPath.Length == 0) return;
            if (txFolderPath.Text != folderPath)txFolderPath.Text = folderPath;
            var dir = new DirectoryInfo(folderPath);
            if (!dir.Exists)
            {
                throw new Exception(Properties.Resources.FolderNotFound + "\n" + folderPath);
            }
            SetDataGridViewWithFileInfoArray(dir.GetFiles());
        }

        /// <summary>
        /// Maps a file to a MediaItem subtype by lowercased extension. A type is used only while
        /// its checkbox is on: .mov, .mp4 and .m4v all become Mov, and .xmp becomes Xmp when
        /// cbApplyXmpDate is on. Names starting with '.' and hidden files are skipped. Anything
        /// unmatched gives null.
        /// </summary>
        private MediaItem CreateMediaItem(FileInfo file)
        {
            if (file.Name.StartsWith(".") ||
                (file.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
            {
                return null;
            }
            string ext = file.Extension.ToLower();
            switch (ext)
            {
                case ".mov":
                    if (cbMov.Checked)
                    {
                        return new Mov(file.FullName);
                    }
                    break;
                case ".mp4":
                    if (cbMp4.Checked)
                    {
                        return new Mov(file.FullName);
                    }
                    break;
                case ".m4v":
                    if (cbM4v.Checked)
                    {
                        return new Mov(file.FullName);
                    }
                    break;
                case ".jpg":
                case ".jpeg":
                    if (cbJpg.Checked)
                    {
                        return new Jpg(file.FullName);
                    }
                    break;
                case ".heic":
                    if (cbHEIC.Checked)
                    {
                        return new HEIC(file.FullName);
                    }
                    break;
                case ".xmp":
                    if (cbApplyXmpDate.Checked)
                    {
                        return new Xmp(file.FullName);
                    }
                    break;
                default:
                    if (cbNonMedia.Checked && IsMiscExtMatched(ext)) return new NonMediaItem(file.FullName);
                    break;
            }
            return null;
        }
        /// <summary>
        /// ".*" matches everything. Other entries must equal the lowercased extension exactly, dot
        /// included, so "txt" never matches ".txt".
        /// </summary>
        private bool IsMiscExtMatched(string ext)
        {
            if (MiscExts == null || MiscExts.Length == 0)       return false;
            foreach(string e in MiscExts)
            {
                if (e == ".*" || e == ext)     return true;
            }
            return false;
        }
        /// <summary>
        /// Rebuilds the grid from a file set. The array is sorted in place, and the MediaItem
        /// settings are fixed from the current format and options before any item is created. After
        /// every file is offered to CreateMediaItem, AdjustNewFileNames runs over the whole set.
        /// The grid is then filled from MediaItem.ItemList, not from CreateMediaItem's return
        /// values.
        /// </summary>
        private void SetDataGridViewWithFileInfoArray(FileInfo[] files)
        {
            System.Array.Sort(files, new FileInfoComparer());
            // SelectedItem is never null here, because the constructor and FormMain_Load always
            // select an entry. A format changed later takes effect only at the next rebuild.
            MediaItem.InitWithDateFormat(cmbFormat.SelectedItem.ToString(), cbApplyFileTimestamp.Checked, cbApplyOlderTime.Checked, cbExifMovMatching.Checked, cbApplyFileNameDate.Checked);
            MiscExts = txMiscExt.Text.Split(';');
            int count = 0;
            foreach (FileInfo file in files)
            {
                // Capped at 100. For example, file 3 of 8 gives 37. An empty array skips the loop,
                // so nothing is divided by zero.
                int v = (++count) * 100 / files.Length;
                progressBar1.Value = v < 100 ? v : 100;
                CreateMediaItem(file);
            }
            MediaItem.AdjustNewFileNames();
            SetDataGridViewWithMediaItemList(MediaItem.ItemList);
            progressBar1.Value = 0;
        }
        /// <summary>
        /// Closes the comparison forms, since their row references are about to go stale. It clears
        /// the rows, leaves video-check mode and adds one row per item. Check buttons are enabled
        /// only when rows exist. The last-write-time and metadata-name prompts run afterwards when
        /// any row asked for them.
        /// </summary>
        private void SetDataGridViewWithMediaItemList(List<MediaItem> itemList)
        {
            bool lastWriteTimeCheck = false;
            bool metadataNameCheck = false;
            FormPreview.CloseForm();
            FormImageCheck.CloseForm();
            DlgTimeAdj.CloseForm();
            Cursor.Current = Cursors.WaitCursor;
            DataGridViewRowCollection rows = dataGridView1.Rows;
            rows.Clear();
            dataGridView1.Columns["Duration"].Visible = false;
            foreach (MediaItem item in itemList)
            {
                int rowIndex = rows.Add();
                // itemList.Count is at least 1 inside the loop.
                progressBar1.Value = ((rowIndex + 1) * 100 / itemList.Count);
                DataGridViewRow row = rows[rowIndex];
                (bool lastWriteTimeCheckNeeded, bool metadataNameCheckNeeded) = SetRowWithItem(row, item);
                lastWriteTimeCheck |= lastWriteTimeCheckNeeded;
                metadataNameCheck |= metadataNameCheckNeeded;
            }
            txFolderPath.Text = txFolderPath.Text.Trim();
            Cursor.Current = Cursors.Default;
            progressBar1.Value = 0;
            btnMovieCheck.Enabled = btnImageCheck.Enabled = btnExtChange.Enabled = btnTimeAdj.Enabled = dataGridView1.Rows.Count > 0;
            // An OK refreshes with this form as sender, so the nested rebuild skips the
            // metadata-name prompt. Both flags were worked out before that refresh, and the second
            // dialog reads the rebuilt grid.
            if (lastWriteTimeCheck)
            {
                var dlg = new DlgLastWriteTimeWarn();
                if (dlg.SetItems(dataGridView1) && dlg.ShowDialog() == DialogResult.OK)
                {
                    btnRefresh_Click(this, null);
                }
            }
            if (metadataNameCheck)
            {
                var dlg2 = new DlgMetadataNameWarn();
                if (dlg2.SetItems(dataGridView1) && dlg2.ShowDialog() == DialogResult.OK)
                {
                    btnRefresh_Click(this, null);
                }
            }
            // The top-left header shows what the next click does: "□" unchecks all rows, "☑"
            // checks them; see SetCheckBoxState.
            dataGridView1.TopLeftHeaderCell.Value = dataGridView1.Rows.Count > 0 ? "□" : "";
        }
        /// <summary>
        /// Fills one row from its item and reports whether it needs the last-write-time or the
        /// metadata-name prompt.
        /// </summary>
        private (bool lastWriteTimeCheckNeeded, bool metadataNameCheckNeeded) SetRowWithItem(DataGridViewRow row, MediaItem item)
        {
            bool lastWriteTimeCheck = false;
            bool metadataNameCheck = false;
            // An item already carrying its proposed name cannot be renamed.
            if (item.FileName == item.NewFileName)
            {
                item.RenameFlag = MediaItem.RenameStatus.Disabled;
                item.Note = Properties.Resources.AlreadyRenamed;
                item.IsFileNameTimeApplied = item.IsLastWriteTimeApplied = false;
                // The force option counts only while it is enabled, which
                // cbChangeFileTimestamp_CheckedChanged ties to cbChangeFileTimestamp.
                if (cbForceToChangeFileTimestamp.Enabled && cbForceToChangeFileTimestamp.Checked)
                {
                    if (item.FileNameDate.HasValue && item.FileNameDate != item.LastWriteTime)
                    {
                        lastWriteTimeCheck = true;
                    }
                }
            }
            if (!RefreshCalledFromFormMain && cbMetadataNameCheck.Checked && item.Metadata_Name != null && item.FileName != item.Metadata_Name)
            {
                metadataNameCheck = true;
            }
            // Values follow the designer's column order: flag, name, new name, extension, creation
            // time, last write time, duration, note. A duration of 65.5 seconds shows as
            // "00:01:05.5000".
            row.SetValues(
                item.RenameFlag == MediaItem.RenameStatus.True,
                item.FileName,
                item.NewFileName,
                item.Extension,
                item.CreationTime,
                item.FileInfo.LastWriteTime,
                item.Duration.ToString(@"hh\:mm\:ss\.ffff"),
                item.Note
            );
            row.Tag = item;
            if (item.RenameFlag == MediaItem.RenameStatus.Disabled)
            {
                row.Cells[0].ReadOnly = true;
                row.Cells[2].Style.ForeColor = Color.Gray;
            }
            // A date taken from the last write time is highlighted. A gap of more than 10 seconds
            // from the creation time, for example 12:00:00 against 12:00:15, also adds a note.
            if (item.IsLastWriteTimeApplied)
            {
                row.Cells["lastWriteTime"].Style.BackColor = Color.PaleTurquoise;
                double deltaSeconds = item.LastWriteTime.Subtract(item.CreationTime).TotalSeconds;
                if (Math.Abs(deltaSeconds) > 10)
                {
                    var cell = row.Cells["Note"];
                    cell.Value = cell.Value?.ToString() + "(差>10秒)";
                }
            }
            else if (item.IsFileNameTimeApplied)
            {
                row.Cells["FileName"].Style.BackColor = Color.PaleTurquoise;
            }
            return (lastWriteTimeCheck, metadataNameCheck);
        }
        /// <summary>
        /// A public entry with a null sender, so the metadata-name prompt can still appear.
        /// </summary>
        public void RefreshGridView()
        {
            btnRefresh_Click(null, null);
        }
        /// <summary>
        /// Closes the comparison forms, then rebuilds from the folder path. With no path, it
        /// rebuilds from the FileInfo of the current rows, which after a rename point at the new
        /// files. Errors are shown, and the cursor and progress bar are reset either way.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Only callers passing this as sender mark the refresh as coming from this form;
            // RefreshGridView and the rename path pass null. The mark ends with this refresh.
            RefreshCalledFromFormMain = sender == this;
            try
            {
                FormPreview.CloseForm();
                FormImageCheck.CloseForm();
                DlgTimeAdj.CloseForm();
                if (txFolderPath.Text.Trim().Length > 0)
                {
	                SetDataGridViewWithFolderPath(txFolderPath.Text);
                }
                else if (dataGridView1.Rows.Count > 0)
                {
	                List<FileInfo> fileList = new List<FileInfo>();
	                foreach (DataGridViewRow row in dataGridView1.Rows)
	                {
	                    fileList.Add(((MediaItem)row.Tag).FileInfo);
	                }
	                SetDataGridViewWithFileInfoArray(fileList.ToArray());
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            Cursor.Current = Cursors.Default;
            progressBar1.Value = 0;
            RefreshCalledFromFormMain = false;
        }
        /// <summary>
        /// Edits the single custom date format. Its slot at FormatComboBoxCount is added, replaced
        /// or removed, and the choice is saved at once. The grid keeps its current names until the
        /// next rebuild.
        /// </summary>
        private void btnFormatEdit_Click(object sender, EventArgs e)
        {
            string prevFormat = Properties.Settings.Default.DateFormat;
            var dlg = new DlgCustomFormat(prevFormat);
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string s = dlg.FormatString.Trim();
                if (s.Length == 0)
                {
                    // Cancelling the removal leaves the combo box and Settings unchanged.
                    if (prevFormat!= null && prevFormat.Length > 0 && MessageBox.Show(String.Format(Properties.Resources.CustFormatRemovedForSpaces, prevFormat),
                        Properties.Resources.Confirm, MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        dlg.Dispose();
                        return;
                    }
                    // Removes the last item only when a custom slot exists beyond the built-ins.
                    if (cmbFormat.Items.Count > FormatComboBoxCount) cmbFormat.Items.RemoveAt(cmbFormat.Items.Count-1);
                    cmbFormat.SelectedIndex = 0;
                }
                else
                {
                    if (s != prevFormat)
                    {
                        if (cmbFormat.Items.Count == FormatComboBoxCount)
                        {
                            cmbFormat.Items.Add(s);
                        }
                        else
                        {
                            cmbFormat.Items[FormatComboBoxCount] = s;
                        }
                    }
                    // An unchanged non-empty format already sits in the slot because FormMain_Load
                    // appended it, so the last item is that format.
                    cmbFormat.SelectedIndex = cmbFormat.Items.Count - 1;
                }
                // An empty string is saved too, which makes FormMain_Load skip the custom slot next
                // time.
                Properties.Settings.Default.DateFormat = s;
                Properties.Settings.Default.FormatIndex = cmbFormat.SelectedIndex;
                Properties.Settings.Default.Save();
            }
            dlg.Dispose();
        }
    

        /// <summary>
        /// Mirrored into Settings at once; it is written to disk only at the next Save.
        /// </summary>
        private void cbApplyFileTimestamp_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ApplyFileTimestamp = cbApplyFileTimestamp.Checked;
        }
        private void cbShowHEVC_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.cbKeepHEVC = cbShowHEVC.Checked;

        }


        private void btnInfo_Click(object sender, EventArgs e)
        {
            FormInfo.Instance.Show();
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            FormLog.Instance.Show();
        }

        /// <summary>
        /// Only the top-left corner among header clicks does anything, and it toggles every row's
        /// flag through SetCheckBoxState. A data-row click tells an open time-adjust dialog about
        /// the current row. In video-check mode it also opens the preview starting from that row.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (e.RowIndex == -1)
            {
                if (e.ColumnIndex == -1)
                {
                    SetCheckBoxState(dataGridView1.TopLeftHeaderCell.Value as string);
                }
                return;
            }
            DlgTimeAdj.SetCurrentRow(dataGridView1.CurrentRow);
            if (dataGridView1.Columns["Duration"].Visible)
            {
                ShowPreviewForm(Direction.Forward, e.RowIndex);
            }
            var row = dataGridView1.Rows[e.RowIndex];
            var cell = (DataGridViewCheckBoxCell)row.Cells[0];
            var item = (MediaItem)row.Tag;
            // btnRename reads RenameFlag, not the cell, so the cell's shown value is copied into
            // the item here and written back; a disabled file stays disabled.
            if (item != null && item.RenameFlag != MediaItem.RenameStatus.Disabled)
            {
                item.RenameFlag = ((bool)cell.EditedFormattedValue) ? MediaItem.RenameStatus.True : MediaItem.RenameStatus.False;
                cell.Value = item.RenameFlag == MediaItem.RenameStatus.True;
            }
        }

        private void SetCheckBoxState(string cellText)
        {
            // The header starts as "□", so the first click unchecks every row and shows "☑". The
            // next click checks every row whose new name differs and shows "□". btnRename reads
            // RenameFlag, so it follows the cells; a disabled file stays disabled.
            bool check = cellText == "☑";
            dataGridView1.TopLeftHeaderCell.Value = check ? "□" : "☑";
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                var item = (MediaItem)row.Tag;
                // Rows whose name already matches the proposal are always unchecked, whichever way
                // the header points.
                row.Cells[0].Value = item.FileName == item.NewFileName ? false : check;
                if (item.RenameFlag != MediaItem.RenameStatus.Disabled)
                    item.RenameFlag = (bool)row.Cells[0].Value ? MediaItem.RenameStatus.True : MediaItem.RenameStatus.False;
            }
        }

        /// <summary>
        /// Sends the item's file to the Recycle Bin, with only error dialogs shown, and removes its
        /// row. If that row is current, the current cell first moves to the row above it; a current
        /// first row has no row above it. Any failure is shown as a message box.
        /// </summary>
        public void DeleteItem(MediaItem item)
        {
            if (item == null) return;
            try
            {
                if (item.FileInfo.Exists)
                {
                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(item.FilePath,
                        Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs,
                        Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                }
                DataGridViewRow prevRow = null;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // Rows are matched by reference to the same item object.
                    if ((MediaItem)row.Tag == item)
                    {
                        if (dataGridView1.CurrentRow == row && prevRow != null)
                        {
                            dataGridView1.CurrentCell = prevRow.Cells[0];
                        }
                        dataGridView1.Rows.Remove(row);
                        break;
                    }
                    prevRow = row;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a folder picker at the last picked folder, or at the MyComputer special folder
        /// when that folder is gone. It only fills txFolderPath; the grid reloads at the next
        /// refresh.
        /// </summary>
        private void btnFolderDlg_Click(object sender, EventArgs e)
        {
            try
            {
                string dir = Properties.Settings.Default.FolderDlgPrevFolder;
                if (!Directory.Exists(dir))
                {
                    dir = System.Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                }
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                dlg.RootFolder = Environment.SpecialFolder.MyComputer;
                dlg.SelectedPath = dir;
                dlg.ShowNewFolderButton = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    txFolderPath.Text = dlg.SelectedPath;
                    Properties.Settings.Default.FolderDlgPrevFolder = dlg.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Renames every listed file with the dialog's current extension to its new extension. Up
        /// to 20 failures are described in one message; a run with failures shows that message
        /// without refreshing. A successful run refreshes the grid and reports the count.
        /// </summary>
        private void btnExtChange_Click(object sender, EventArgs e)
        {
            try
            {
                using DlgExtChange dlg = new DlgExtChange();
                if (dlg.ShowDialog() == DialogResult.Cancel) return;
                var err = new System.Text.StringBuilder();
                int errCount = 0;
                int renameCount = 0;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    var item = (MediaItem)row.Tag;
                    // The lowercased extension is compared as is, so CurrExt must be lowercase and
                    // include the dot for anything to match.
                    if (item.Extension.ToLower() == dlg.CurrExt)
                    {
                        string newname = Path.ChangeExtension(item.FilePath, dlg.NewExt);
                        try
                        {
                            item.FileInfo.MoveTo(newname);
                            renameCount++;
                        }
                        catch (Exception ex)
                        {
                            if (errCount < 20)
                            {
                                err.Append(item.FileName).Append(item.Extension).Append(' ').Append(ex.Message);
                            }
                            errCount++;
                        }
                    }
                }
                if (errCount > 0)
                {
                    err.Insert(0, "エラーのためリネームできないファイルがあります。(" + errCount.ToString() + "件)\n");
                    // For example, 25 failures list 20 files and end with the total of 25.
                    if (errCount > 20)
                    {
                        err.Append("\n以下省略\nエラー件数: ").Append(errCount);
                    }
                    System.Windows.Forms.MessageBox.Show(err.ToString());
                }
                else
                {
                    if (renameCount == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("リネームされたファイルはありません。\n拡張子の設定を確認してください。");
                    }
                    else
                    {
                        RefreshGridView();
                        System.Windows.Forms.MessageBox.Show(renameCount.ToString() + "件のファイルがリネームされました。");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Intentionally empty. Extension choices take effect at the next rebuild, when
        /// CreateMediaItem reads the boxes.
        /// </summary>
        private void cbExt_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turning non-media on clears all five media types, and turning it off checks them all.
        /// This also fires while FormMain_Load restores settings.
        /// </summary>
        private void cbNonMedia_CheckedChanged(object sender, EventArgs e)
        {
            cbMov.Checked = cbMp4.Checked = cbM4v.Checked = cbJpg.Checked = cbHEIC.Checked = !cbNonMedia.Checked;
        }

        /// <summary>
        /// An empty entry becomes ".*", matching every extension, after confirmation. MiscExts
        /// itself is re-split at the next drop or rebuild.
        /// </summary>
        private void btnMiscExt_Click(object sender, EventArgs e)
        {
            try
            {
                string prevExt = Properties.Settings.Default.MiscExt;
                var dlg = new DlgMiscExt(prevExt);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    string currExt = dlg.MiscExtString;
                    if (currExt.Length==0)
                    {
                        if (MessageBox.Show(Properties.Resources.MiscExtReplacedByAsterisk,
                            Properties.Resources.Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                        currExt = ".*";
                    }
                    txMiscExt.Text = currExt;
                    Properties.Settings.Default.MiscExt = currExt;
                    Properties.Settings.Default.Save();
                }
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void cbChangeFileTimestamp_CheckedChanged(object sender, EventArgs e)
        {
            // SetRowWithItem reads Enabled as well as Checked, so turning off timestamp changes
            // also turns off this check.
            cbForceToChangeFileTimestamp.Enabled = cbChangeFileTimestamp.Checked;
        }

        /// <summary>
        /// Lets other forms switch off one of the two prompt options; any other value does nothing.
        /// </summary>
        public void RemoveCheck(CheckBoxType checkBoxType)
        {
            switch (checkBoxType)
            {
                case CheckBoxType.MetadataNameCheck:
                    cbMetadataNameCheck.Checked = false;
                    break;
                case CheckBoxType.ForceToChangeFileTimestamp:
                    cbForceToChangeFileTimestamp.Checked = false;
                    break;
            }
        }

        private void btnTimeAdj_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            if (dataGridView1.CurrentRow == null)
            {
                dataGridView1.Rows[0].Selected = true;
            }
            DlgTimeAdj dlg = new DlgTimeAdj();
            dlg.Show(dataGridView1.CurrentRow);
        }

        /// <summary>
        /// "Single" shifts only the current row's time, and any other value shifts every visible
        /// row. Rows hidden by a check mode are left alone.
        /// </summary>
        public void AdjustTime(string type, TimeSpan timeSpan)
        {
            if (type == "Single")
            {
                DataGridViewRow row = dataGridView1.CurrentRow;
                if (row != null && row.Visible)
                {
                    AdjustCreationTime(row, timeSpan);
                }
            }
            else
            {
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (row.Visible)
                    {
                        AdjustCreationTime(row, timeSpan);
                    }
                }
            }
        }

        /// <summary>
        /// The offset is always applied to OriginalCreationTime, so adjustments don't add up. From
        /// 10:00, +1h and then +2h gives 12:00, not 13:00. A changed name flags the row for rename
        /// and turns its new-name text black, even on a previously disabled row.
        /// </summary>
        private void AdjustCreationTime(DataGridViewRow row, TimeSpan timeSpan)
        {
            var item = (MediaItem)row.Tag;
            DateTime newTime = item.OriginalCreationTime.Add(timeSpan);
            var prevNewFilename = item.NewFileName;
            item.SetNewFileName(newTime);
            if (item.NewFileName != prevNewFilename)
            {
                item.RenameFlag = MediaItem.RenameStatus.True;
                item.Note = "新ファイル名変更";
                row.Cells[0].Value = true;
                row.Cells[2].Style.ForeColor = Color.Black;
            }
            row.SetValues(
                item.RenameFlag == MediaItem.RenameStatus.True,
                item.FileName,
                item.NewFileName,
                item.Extension,
                item.CreationTime,
                item.FileInfo.LastWriteTime,
                item.Duration.ToString(@"hh\:mm\:ss\.ffff"),
                item.Note
            );

        }
    }
}
