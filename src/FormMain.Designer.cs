namespace RenameMe
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.RenameFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreationTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastWriteTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txFolderPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cbMov = new System.Windows.Forms.CheckBox();
            this.cbMp4 = new System.Windows.Forms.CheckBox();
            this.cbJpg = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.btnFormatEdit = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cbApplyFileTimestamp = new System.Windows.Forms.CheckBox();
            this.btnInfo = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnLog = new System.Windows.Forms.Button();
            this.cbApplyOlderTime = new System.Windows.Forms.CheckBox();
            this.cbHEIC = new System.Windows.Forms.CheckBox();
            this.cbM4v = new System.Windows.Forms.CheckBox();
            this.cbExifMovMatching = new System.Windows.Forms.CheckBox();
            this.cbChangeFileTimestamp = new System.Windows.Forms.CheckBox();
            this.btnMovieCheck = new System.Windows.Forms.Button();
            this.cbNonMedia = new System.Windows.Forms.CheckBox();
            this.btnExtChange = new System.Windows.Forms.Button();
            this.btnMiscExt = new System.Windows.Forms.Button();
            this.cbApplyXmpDate = new System.Windows.Forms.CheckBox();
            this.cbApplyFileNameDate = new System.Windows.Forms.CheckBox();
            this.cbMetadataNameCheck = new System.Windows.Forms.CheckBox();
            this.cbForceToChangeFileTimestamp = new System.Windows.Forms.CheckBox();
            this.btnTimeAdj = new System.Windows.Forms.Button();
            this.btnShowMoreOptions = new System.Windows.Forms.Button();
            this.cbShowHEVC = new System.Windows.Forms.CheckBox();
            this.btnImageCheck = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnFolderDlg = new System.Windows.Forms.Button();
            this.txMiscExt = new System.Windows.Forms.Label();
            this.panelMoreOptions = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelMoreOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RenameFlag,
            this.FileName,
            this.NewFileName,
            this.Ext,
            this.CreationTime,
            this.lastWriteTime,
            this.Duration,
            this.Note});
            this.dataGridView1.Location = new System.Drawing.Point(5, 104);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 24;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(765, 258);
            this.dataGridView1.TabIndex = 31;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // RenameFlag
            // 
            this.RenameFlag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RenameFlag.DataPropertyName = "RenameFlag";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.NullValue = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.RenameFlag.DefaultCellStyle = dataGridViewCellStyle1;
            this.RenameFlag.FillWeight = 50F;
            this.RenameFlag.HeaderText = "変更";
            this.RenameFlag.Name = "RenameFlag";
            this.RenameFlag.ReadOnly = true;
            this.RenameFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RenameFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RenameFlag.Width = 40;
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FileName.DataPropertyName = "FileNameWithoutExtension";
            this.FileName.HeaderText = "現ファイル名";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Width = 123;
            // 
            // NewFileName
            // 
            this.NewFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NewFileName.DataPropertyName = "NewFileName";
            this.NewFileName.HeaderText = "新ファイル名";
            this.NewFileName.Name = "NewFileName";
            this.NewFileName.ReadOnly = true;
            this.NewFileName.Width = 122;
            // 
            // Ext
            // 
            this.Ext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Ext.DataPropertyName = "Extension";
            this.Ext.HeaderText = "拡張子";
            this.Ext.Name = "Ext";
            this.Ext.ReadOnly = true;
            this.Ext.Width = 50;
            // 
            // CreationTime
            // 
            this.CreationTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CreationTime.DataPropertyName = "CreationTime";
            this.CreationTime.HeaderText = "撮影/作成日時";
            this.CreationTime.Name = "CreationTime";
            this.CreationTime.ReadOnly = true;
            this.CreationTime.Width = 110;
            // 
            // lastWriteTime
            // 
            this.lastWriteTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.lastWriteTime.HeaderText = "更新日時";
            this.lastWriteTime.Name = "lastWriteTime";
            this.lastWriteTime.ReadOnly = true;
            this.lastWriteTime.Width = 110;
            // 
            // Duration
            // 
            this.Duration.HeaderText = "再生時間";
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            this.Duration.Visible = false;
            this.Duration.Width = 74;
            // 
            // Note
            // 
            this.Note.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Note.HeaderText = "注記";
            this.Note.Name = "Note";
            this.Note.ReadOnly = true;
            // 
            // txFolderPath
            // 
            this.txFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txFolderPath.Location = new System.Drawing.Point(78, 5);
            this.txFolderPath.Name = "txFolderPath";
            this.txFolderPath.Size = new System.Drawing.Size(491, 19);
            this.txFolderPath.TabIndex = 2;
            this.toolTip1.SetToolTip(this.txFolderPath, "対象フォルダ、ファイルをドラッグ＆ドロップした場合はブランク");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "フォルダ";
            // 
            // btnRename
            // 
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.Location = new System.Drawing.Point(647, 3);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(70, 23);
            this.btnRename.TabIndex = 4;
            this.btnRename.Text = "リネーム";
            this.toolTip1.SetToolTip(this.btnRename, "ファイル名リネーム実行");
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(573, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(70, 23);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "再表示";
            this.toolTip1.SetToolTip(this.btnRefresh, "フォルダ内を再検索、一覧再表示");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbMov
            // 
            this.cbMov.AutoSize = true;
            this.cbMov.Checked = true;
            this.cbMov.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMov.Location = new System.Drawing.Point(7, 32);
            this.cbMov.Name = "cbMov";
            this.cbMov.Size = new System.Drawing.Size(47, 16);
            this.cbMov.TabIndex = 11;
            this.cbMov.Text = ".mov";
            this.toolTip1.SetToolTip(this.cbMov, "チェックした場合、拡張子movを対象に含める");
            this.cbMov.UseVisualStyleBackColor = true;
            this.cbMov.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // cbMp4
            // 
            this.cbMp4.AutoSize = true;
            this.cbMp4.Checked = true;
            this.cbMp4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMp4.Location = new System.Drawing.Point(52, 32);
            this.cbMp4.Name = "cbMp4";
            this.cbMp4.Size = new System.Drawing.Size(47, 16);
            this.cbMp4.TabIndex = 12;
            this.cbMp4.Text = ".mp4";
            this.toolTip1.SetToolTip(this.cbMp4, "チェックした場合、拡張子mp4を対象に含める");
            this.cbMp4.UseVisualStyleBackColor = true;
            this.cbMp4.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // cbJpg
            // 
            this.cbJpg.AutoSize = true;
            this.cbJpg.Checked = true;
            this.cbJpg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbJpg.Location = new System.Drawing.Point(7, 50);
            this.cbJpg.Name = "cbJpg";
            this.cbJpg.Size = new System.Drawing.Size(41, 16);
            this.cbJpg.TabIndex = 14;
            this.cbJpg.Text = ".jpg";
            this.toolTip1.SetToolTip(this.cbJpg, "チェックした場合、拡張子jpgを対象に含める");
            this.cbJpg.UseVisualStyleBackColor = true;
            this.cbJpg.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(555, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "フォーマット";
            // 
            // cmbFormat
            // 
            this.cmbFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Items.AddRange(new object[] {
            "yyyyMMdd_HHmmss",
            "yyyyMMdd_[000]",
            "[.]_yyyyMMdd_[000]",
            "{IMG}_[0000]",
            "[fn]_yyyyMMdd",
            "[fn]_yyyyMMdd/IMG_//"});
            this.cmbFormat.Location = new System.Drawing.Point(609, 27);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(133, 20);
            this.cmbFormat.TabIndex = 25;
            this.toolTip1.SetToolTip(this.cmbFormat, "新ファイル名の書式フォーマット");
            // 
            // btnFormatEdit
            // 
            this.btnFormatEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormatEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnFormatEdit.Image")));
            this.btnFormatEdit.Location = new System.Drawing.Point(747, 26);
            this.btnFormatEdit.Name = "btnFormatEdit";
            this.btnFormatEdit.Size = new System.Drawing.Size(22, 22);
            this.btnFormatEdit.TabIndex = 26;
            this.toolTip1.SetToolTip(this.btnFormatEdit, "ユーザ定義日時フォーマット追加・変更");
            this.btnFormatEdit.UseVisualStyleBackColor = true;
            this.btnFormatEdit.Click += new System.EventHandler(this.btnFormatEdit_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(5, 97);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(764, 4);
            this.progressBar1.TabIndex = 12;
            // 
            // cbApplyFileTimestamp
            // 
            this.cbApplyFileTimestamp.AutoSize = true;
            this.cbApplyFileTimestamp.Checked = true;
            this.cbApplyFileTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyFileTimestamp.Location = new System.Drawing.Point(157, 48);
            this.cbApplyFileTimestamp.Name = "cbApplyFileTimestamp";
            this.cbApplyFileTimestamp.Size = new System.Drawing.Size(244, 16);
            this.cbApplyFileTimestamp.TabIndex = 22;
            this.cbApplyFileTimestamp.Text = "撮影日時未設定時にファイル更新日時を適用";
            this.toolTip1.SetToolTip(this.cbApplyFileTimestamp, "撮影日時未設定のファイルの場合にファイル更新日時を撮影日時に適用する");
            this.cbApplyFileTimestamp.UseVisualStyleBackColor = true;
            this.cbApplyFileTimestamp.CheckedChanged += new System.EventHandler(this.cbApplyFileTimestamp_CheckedChanged);
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnInfo.Image")));
            this.btnInfo.Location = new System.Drawing.Point(747, 3);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(22, 22);
            this.btnInfo.TabIndex = 6;
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnLog
            // 
            this.btnLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLog.Image = ((System.Drawing.Image)(resources.GetObject("btnLog.Image")));
            this.btnLog.Location = new System.Drawing.Point(721, 3);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(22, 22);
            this.btnLog.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnLog, "ログ表示");
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // cbApplyOlderTime
            // 
            this.cbApplyOlderTime.AutoSize = true;
            this.cbApplyOlderTime.Checked = true;
            this.cbApplyOlderTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyOlderTime.Location = new System.Drawing.Point(157, 32);
            this.cbApplyOlderTime.Name = "cbApplyOlderTime";
            this.cbApplyOlderTime.Size = new System.Drawing.Size(239, 16);
            this.cbApplyOlderTime.TabIndex = 21;
            this.cbApplyOlderTime.Text = "撮影日時とファイル更新日時の古い方を適用";
            this.toolTip1.SetToolTip(this.cbApplyOlderTime, "撮影日時未設定のファイルの場合にファイル更新日時を撮影日時に適用する");
            this.cbApplyOlderTime.UseVisualStyleBackColor = true;
            // 
            // cbHEIC
            // 
            this.cbHEIC.AutoSize = true;
            this.cbHEIC.Checked = true;
            this.cbHEIC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHEIC.Location = new System.Drawing.Point(52, 50);
            this.cbHEIC.Name = "cbHEIC";
            this.cbHEIC.Size = new System.Drawing.Size(52, 16);
            this.cbHEIC.TabIndex = 15;
            this.cbHEIC.Text = ".HEIC";
            this.toolTip1.SetToolTip(this.cbHEIC, "チェックした場合、拡張子jpgを対象に含める");
            this.cbHEIC.UseVisualStyleBackColor = true;
            this.cbHEIC.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // cbM4v
            // 
            this.cbM4v.AutoSize = true;
            this.cbM4v.Checked = true;
            this.cbM4v.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbM4v.Location = new System.Drawing.Point(105, 31);
            this.cbM4v.Name = "cbM4v";
            this.cbM4v.Size = new System.Drawing.Size(47, 16);
            this.cbM4v.TabIndex = 13;
            this.cbM4v.Text = ".m4v";
            this.toolTip1.SetToolTip(this.cbM4v, "チェックした場合、拡張子m4vを対象に含める");
            this.cbM4v.UseVisualStyleBackColor = true;
            this.cbM4v.CheckedChanged += new System.EventHandler(this.cbExt_CheckedChanged);
            // 
            // cbExifMovMatching
            // 
            this.cbExifMovMatching.AutoSize = true;
            this.cbExifMovMatching.Checked = true;
            this.cbExifMovMatching.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbExifMovMatching.Location = new System.Drawing.Point(157, 64);
            this.cbExifMovMatching.Name = "cbExifMovMatching";
            this.cbExifMovMatching.Size = new System.Drawing.Size(249, 16);
            this.cbExifMovMatching.TabIndex = 23;
            this.cbExifMovMatching.Text = "動画静止画ペアに静止画Exif撮影日付を適用";
            this.toolTip1.SetToolTip(this.cbExifMovMatching, "同じファイル名の静止画、動画のペアがある場合、静止画のExif撮影日時を動画の撮影日時に設定する。");
            this.cbExifMovMatching.UseVisualStyleBackColor = true;
            // 
            // cbChangeFileTimestamp
            // 
            this.cbChangeFileTimestamp.AutoSize = true;
            this.cbChangeFileTimestamp.Checked = true;
            this.cbChangeFileTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbChangeFileTimestamp.Location = new System.Drawing.Point(157, 80);
            this.cbChangeFileTimestamp.Name = "cbChangeFileTimestamp";
            this.cbChangeFileTimestamp.Size = new System.Drawing.Size(235, 16);
            this.cbChangeFileTimestamp.TabIndex = 24;
            this.cbChangeFileTimestamp.Text = "ファイル名に合わせてファイル更新日時を変更";
            this.toolTip1.SetToolTip(this.cbChangeFileTimestamp, "ファイル名に合わせてファイル更新日時を変更する。");
            this.cbChangeFileTimestamp.UseVisualStyleBackColor = true;
            this.cbChangeFileTimestamp.CheckedChanged += new System.EventHandler(this.cbChangeFileTimestamp_CheckedChanged);
            // 
            // btnMovieCheck
            // 
            this.btnMovieCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMovieCheck.Enabled = false;
            this.btnMovieCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnMovieCheck.Image")));
            this.btnMovieCheck.Location = new System.Drawing.Point(702, 48);
            this.btnMovieCheck.Name = "btnMovieCheck";
            this.btnMovieCheck.Size = new System.Drawing.Size(30, 24);
            this.btnMovieCheck.TabIndex = 28;
            this.toolTip1.SetToolTip(this.btnMovieCheck, "動画のダブりチェックのため、再生時間が同じ\r\n２つの動画を動画比較ビューに表示します。\r\n不要なファイルを削除することができます。");
            this.btnMovieCheck.UseVisualStyleBackColor = true;
            this.btnMovieCheck.Click += new System.EventHandler(this.btnMovieCheck_Click);
            // 
            // cbNonMedia
            // 
            this.cbNonMedia.AutoSize = true;
            this.cbNonMedia.Location = new System.Drawing.Point(7, 71);
            this.cbNonMedia.Name = "cbNonMedia";
            this.cbNonMedia.Size = new System.Drawing.Size(60, 16);
            this.cbNonMedia.TabIndex = 16;
            this.cbNonMedia.Text = "規定外";
            this.cbNonMedia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.cbNonMedia, "チェックした場合、規定外の拡張子を対象に含める。\r\n対象拡張子はユーザ設定可能。\r\n規定外の場合は撮影日等のメタデータはチェックしない。");
            this.cbNonMedia.UseVisualStyleBackColor = true;
            this.cbNonMedia.CheckedChanged += new System.EventHandler(this.cbNonMedia_CheckedChanged);
            // 
            // btnExtChange
            // 
            this.btnExtChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtChange.Enabled = false;
            this.btnExtChange.Image = ((System.Drawing.Image)(resources.GetObject("btnExtChange.Image")));
            this.btnExtChange.Location = new System.Drawing.Point(717, 72);
            this.btnExtChange.Name = "btnExtChange";
            this.btnExtChange.Size = new System.Drawing.Size(52, 24);
            this.btnExtChange.TabIndex = 27;
            this.toolTip1.SetToolTip(this.btnExtChange, "拡張子を一括変換します。");
            this.btnExtChange.UseVisualStyleBackColor = true;
            this.btnExtChange.Click += new System.EventHandler(this.btnExtChange_Click);
            // 
            // btnMiscExt
            // 
            this.btnMiscExt.Image = ((System.Drawing.Image)(resources.GetObject("btnMiscExt.Image")));
            this.btnMiscExt.Location = new System.Drawing.Point(60, 67);
            this.btnMiscExt.Name = "btnMiscExt";
            this.btnMiscExt.Size = new System.Drawing.Size(22, 22);
            this.btnMiscExt.TabIndex = 17;
            this.toolTip1.SetToolTip(this.btnMiscExt, "ユーザ定義日時フォーマット追加・変更");
            this.btnMiscExt.UseVisualStyleBackColor = true;
            this.btnMiscExt.Click += new System.EventHandler(this.btnMiscExt_Click);
            // 
            // cbApplyXmpDate
            // 
            this.cbApplyXmpDate.AutoSize = true;
            this.cbApplyXmpDate.Checked = true;
            this.cbApplyXmpDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyXmpDate.Location = new System.Drawing.Point(410, 48);
            this.cbApplyXmpDate.Name = "cbApplyXmpDate";
            this.cbApplyXmpDate.Size = new System.Drawing.Size(119, 16);
            this.cbApplyXmpDate.TabIndex = 32;
            this.cbApplyXmpDate.Text = "XMP作成日時適用";
            this.toolTip1.SetToolTip(this.cbApplyXmpDate, "同名XMPファイルがある場合、その作成日時も含め古い方を適用する。");
            this.cbApplyXmpDate.UseVisualStyleBackColor = true;
            // 
            // cbApplyFileNameDate
            // 
            this.cbApplyFileNameDate.AutoSize = true;
            this.cbApplyFileNameDate.Checked = true;
            this.cbApplyFileNameDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyFileNameDate.Location = new System.Drawing.Point(410, 32);
            this.cbApplyFileNameDate.Name = "cbApplyFileNameDate";
            this.cbApplyFileNameDate.Size = new System.Drawing.Size(130, 16);
            this.cbApplyFileNameDate.TabIndex = 33;
            this.cbApplyFileNameDate.Text = "現ファイル名日時適用";
            this.toolTip1.SetToolTip(this.cbApplyFileNameDate, "ファイル名にyyyymmdd[ _-]hhmmssの日時が含まれていた場合、\r\n(半角数字8桁＋' ','_','-'のいずれか＋半角数字6桁)\r\nそれを日時に変換し、撮影日時、ファイル更新日と比較し、３つの\r\nうち一番古い日時を新ファイル名に適用する。");
            this.cbApplyFileNameDate.UseVisualStyleBackColor = true;
            // 
            // cbMetadataNameCheck
            // 
            this.cbMetadataNameCheck.AutoSize = true;
            this.cbMetadataNameCheck.Checked = true;
            this.cbMetadataNameCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMetadataNameCheck.Location = new System.Drawing.Point(410, 64);
            this.cbMetadataNameCheck.Name = "cbMetadataNameCheck";
            this.cbMetadataNameCheck.Size = new System.Drawing.Size(123, 16);
            this.cbMetadataNameCheck.TabIndex = 34;
            this.cbMetadataNameCheck.Text = "動画メタデータチェック";
            this.toolTip1.SetToolTip(this.cbMetadataNameCheck, "動画(mov, mp4, m4v)のメタデータに名前(タイトル)が設定されている場合、\r\nそれをファイル名に適用するかダイアログを表示する。");
            this.cbMetadataNameCheck.UseVisualStyleBackColor = true;
            // 
            // cbForceToChangeFileTimestamp
            // 
            this.cbForceToChangeFileTimestamp.AutoSize = true;
            this.cbForceToChangeFileTimestamp.Checked = true;
            this.cbForceToChangeFileTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbForceToChangeFileTimestamp.Location = new System.Drawing.Point(410, 80);
            this.cbForceToChangeFileTimestamp.Name = "cbForceToChangeFileTimestamp";
            this.cbForceToChangeFileTimestamp.Size = new System.Drawing.Size(163, 16);
            this.cbForceToChangeFileTimestamp.TabIndex = 35;
            this.cbForceToChangeFileTimestamp.Text = "リネーム済み更新日時チェック";
            this.toolTip1.SetToolTip(this.cbForceToChangeFileTimestamp, "ファイル名に日時が含まれていた場合、\r\nファイル更新日時をそれに一致するように\r\n変更するか確認ダイアログを表示する。\r\nファイル名の日時フォーマットは次のいすれか：\r\nyyyymmdd_hhmmss\r\nyyyymmdd-hhmmss\r\n");
            this.cbForceToChangeFileTimestamp.UseVisualStyleBackColor = true;
            // 
            // btnTimeAdj
            // 
            this.btnTimeAdj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTimeAdj.Enabled = false;
            this.btnTimeAdj.Image = ((System.Drawing.Image)(resources.GetObject("btnTimeAdj.Image")));
            this.btnTimeAdj.Location = new System.Drawing.Point(689, 72);
            this.btnTimeAdj.Name = "btnTimeAdj";
            this.btnTimeAdj.Size = new System.Drawing.Size(24, 24);
            this.btnTimeAdj.TabIndex = 36;
            this.toolTip1.SetToolTip(this.btnTimeAdj, "撮影時間が誤っている場合に、\r\n撮影時間をプラス/マイナスして\r\n新ファイル名を作成します。");
            this.btnTimeAdj.UseVisualStyleBackColor = true;
            this.btnTimeAdj.Click += new System.EventHandler(this.btnTimeAdj_Click);
            // 
            // btnShowMoreOptions
            // 
            this.btnShowMoreOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowMoreOptions.Location = new System.Drawing.Point(578, 77);
            this.btnShowMoreOptions.Name = "btnShowMoreOptions";
            this.btnShowMoreOptions.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnShowMoreOptions.Size = new System.Drawing.Size(19, 19);
            this.btnShowMoreOptions.TabIndex = 37;
            this.btnShowMoreOptions.Text = "▼";
            this.toolTip1.SetToolTip(this.btnShowMoreOptions, "追加オプションの表示/非表示を切り替えます。");
            this.btnShowMoreOptions.UseVisualStyleBackColor = true;
            this.btnShowMoreOptions.Click += new System.EventHandler(this.btnShowMoreOptions_Click);
            // 
            // cbShowHEVC
            // 
            this.cbShowHEVC.AutoSize = true;
            this.cbShowHEVC.Location = new System.Drawing.Point(16, 7);
            this.cbShowHEVC.Name = "cbShowHEVC";
            this.cbShowHEVC.Size = new System.Drawing.Size(158, 16);
            this.cbShowHEVC.TabIndex = 38;
            this.cbShowHEVC.Text = "ファイル名の\"_HEVC\"を残す";
            this.toolTip1.SetToolTip(this.cbShowHEVC, "iPhoneのMOVファイル名末尾に\r\n\"_HEVC\"がある場合に新ファイル名に残す。");
            this.cbShowHEVC.UseVisualStyleBackColor = true;
            this.cbShowHEVC.CheckedChanged += new System.EventHandler(this.cbShowHEVC_CheckedChanged);
            // 
            // btnImageCheck
            // 
            this.btnImageCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImageCheck.Enabled = false;
            this.btnImageCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnImageCheck.Image")));
            this.btnImageCheck.Location = new System.Drawing.Point(736, 48);
            this.btnImageCheck.Name = "btnImageCheck";
            this.btnImageCheck.Size = new System.Drawing.Size(33, 24);
            this.btnImageCheck.TabIndex = 40;
            this.toolTip1.SetToolTip(this.btnImageCheck, "画像のダブりチェックのため、同一ファイル名の派生と\r\nおぼしき２画像を順次比較します。\r\n不要なものを削除することができます。");
            this.btnImageCheck.UseVisualStyleBackColor = true;
            this.btnImageCheck.Click += new System.EventHandler(this.btnImageCheck_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // btnFolderDlg
            // 
            this.btnFolderDlg.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderDlg.Image")));
            this.btnFolderDlg.Location = new System.Drawing.Point(52, 3);
            this.btnFolderDlg.Name = "btnFolderDlg";
            this.btnFolderDlg.Size = new System.Drawing.Size(23, 23);
            this.btnFolderDlg.TabIndex = 1;
            this.btnFolderDlg.UseVisualStyleBackColor = true;
            this.btnFolderDlg.Click += new System.EventHandler(this.btnFolderDlg_Click);
            // 
            // txMiscExt
            // 
            this.txMiscExt.AutoSize = true;
            this.txMiscExt.Location = new System.Drawing.Point(83, 73);
            this.txMiscExt.Name = "txMiscExt";
            this.txMiscExt.Size = new System.Drawing.Size(11, 12);
            this.txMiscExt.TabIndex = 28;
            this.txMiscExt.Text = "*";
            // 
            // panelMoreOptions
            // 
            this.panelMoreOptions.Controls.Add(this.cbShowHEVC);
            this.panelMoreOptions.Location = new System.Drawing.Point(141, 89);
            this.panelMoreOptions.Name = "panelMoreOptions";
            this.panelMoreOptions.Size = new System.Drawing.Size(430, 39);
            this.panelMoreOptions.TabIndex = 39;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Location = new System.Drawing.Point(678, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 15);
            this.label3.TabIndex = 41;
            this.label3.Text = "   ";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 367);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnImageCheck);
            this.Controls.Add(this.panelMoreOptions);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnShowMoreOptions);
            this.Controls.Add(this.btnTimeAdj);
            this.Controls.Add(this.cbForceToChangeFileTimestamp);
            this.Controls.Add(this.cbMetadataNameCheck);
            this.Controls.Add(this.cbApplyFileNameDate);
            this.Controls.Add(this.btnMiscExt);
            this.Controls.Add(this.cbApplyXmpDate);
            this.Controls.Add(this.btnExtChange);
            this.Controls.Add(this.btnFolderDlg);
            this.Controls.Add(this.btnMovieCheck);
            this.Controls.Add(this.cbChangeFileTimestamp);
            this.Controls.Add(this.cbExifMovMatching);
            this.Controls.Add(this.cbHEIC);
            this.Controls.Add(this.cbJpg);
            this.Controls.Add(this.cbM4v);
            this.Controls.Add(this.cbApplyOlderTime);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.cbApplyFileTimestamp);
            this.Controls.Add(this.btnFormatEdit);
            this.Controls.Add(this.cmbFormat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbMp4);
            this.Controls.Add(this.cbMov);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txFolderPath);
            this.Controls.Add(this.cbNonMedia);
            this.Controls.Add(this.txMiscExt);
            this.Controls.Add(this.progressBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(790, 406);
            this.Name = "FormMain";
            this.Text = "RenameMe";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelMoreOptions.ResumeLayout(false);
            this.panelMoreOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txFolderPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox cbMov;
        private System.Windows.Forms.CheckBox cbMp4;
        private System.Windows.Forms.CheckBox cbJpg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Button btnFormatEdit;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox cbApplyFileTimestamp;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.CheckBox cbApplyOlderTime;
        private System.Windows.Forms.CheckBox cbHEIC;
        private System.Windows.Forms.CheckBox cbM4v;
        private System.Windows.Forms.CheckBox cbExifMovMatching;
        private System.Windows.Forms.CheckBox cbChangeFileTimestamp;
        private System.Windows.Forms.Button btnMovieCheck;
        private System.Windows.Forms.Button btnFolderDlg;
        private System.Windows.Forms.CheckBox cbNonMedia;
        private System.Windows.Forms.Button btnExtChange;
        private System.Windows.Forms.Button btnMiscExt;
        private System.Windows.Forms.Label txMiscExt;
        private System.Windows.Forms.CheckBox cbApplyXmpDate;
        private System.Windows.Forms.CheckBox cbApplyFileNameDate;
        private System.Windows.Forms.CheckBox cbMetadataNameCheck;
        private System.Windows.Forms.CheckBox cbForceToChangeFileTimestamp;
        private System.Windows.Forms.Button btnTimeAdj;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RenameFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ext;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreationTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastWriteTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Note;
        private System.Windows.Forms.Button btnShowMoreOptions;
        private System.Windows.Forms.CheckBox cbShowHEVC;
        private System.Windows.Forms.Panel panelMoreOptions;
        private System.Windows.Forms.Button btnImageCheck;
        private System.Windows.Forms.Label label3;
    }
}
