namespace RenameMe
{
    partial class FormPreview
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPreview));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.A = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Video1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Video2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelete2 = new System.Windows.Forms.Button();
            this.btnDelete1 = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPlay = new System.Windows.Forms.Button();
            this.rdBySize = new System.Windows.Forms.RadioButton();
            this.rdByName = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cbSameNameOnly = new System.Windows.Forms.CheckBox();
            this.Player1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.Player2 = new AxWMPLib.AxWindowsMediaPlayer();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Player1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Player2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.A,
            this.Video1,
            this.Flag,
            this.Video2});
            this.dataGridView1.Enabled = false;
            this.dataGridView1.Location = new System.Drawing.Point(7, 218);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.Size = new System.Drawing.Size(500, 103);
            this.dataGridView1.TabIndex = 2;
            // 
            // A
            // 
            this.A.HeaderText = "　";
            this.A.Name = "A";
            this.A.ReadOnly = true;
            this.A.Width = 60;
            // 
            // Video1
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Video1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Video1.HeaderText = "";
            this.Video1.Name = "Video1";
            this.Video1.ReadOnly = true;
            this.Video1.Width = 178;
            // 
            // Flag
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Flag.DefaultCellStyle = dataGridViewCellStyle4;
            this.Flag.FillWeight = 1F;
            this.Flag.HeaderText = "";
            this.Flag.Name = "Flag";
            this.Flag.ReadOnly = true;
            this.Flag.Width = 20;
            // 
            // Video2
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Video2.DefaultCellStyle = dataGridViewCellStyle6;
            this.Video2.HeaderText = "";
            this.Video2.Name = "Video2";
            this.Video2.ReadOnly = true;
            this.Video2.Width = 239;
            // 
            // btnDelete2
            // 
            this.btnDelete2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnDelete2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete2.Location = new System.Drawing.Point(461, 185);
            this.btnDelete2.Name = "btnDelete2";
            this.btnDelete2.Size = new System.Drawing.Size(39, 23);
            this.btnDelete2.TabIndex = 4;
            this.btnDelete2.Text = "削除";
            this.btnDelete2.UseVisualStyleBackColor = false;
            this.btnDelete2.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDelete1
            // 
            this.btnDelete1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnDelete1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDelete1.Location = new System.Drawing.Point(208, 184);
            this.btnDelete1.Name = "btnDelete1";
            this.btnDelete1.Size = new System.Drawing.Size(39, 23);
            this.btnDelete1.TabIndex = 5;
            this.btnDelete1.Text = "削除";
            this.btnDelete1.UseVisualStyleBackColor = false;
            this.btnDelete1.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNext
            // 
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.Location = new System.Drawing.Point(472, 326);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(34, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Image = ((System.Drawing.Image)(resources.GetObject("btnPrev.Image")));
            this.btnPrev.Location = new System.Drawing.Point(407, 326);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(34, 23);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 333);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(127, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "再生時間が同じ動画なし";
            // 
            // btnPlay
            // 
            this.btnPlay.Image = global::RenameMe.Properties.Resources.PlayHS;
            this.btnPlay.Location = new System.Drawing.Point(444, 326);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(25, 23);
            this.btnPlay.TabIndex = 2;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // rdBySize
            // 
            this.rdBySize.AutoSize = true;
            this.rdBySize.Location = new System.Drawing.Point(6, 3);
            this.rdBySize.Name = "rdBySize";
            this.rdBySize.Size = new System.Drawing.Size(64, 16);
            this.rdBySize.TabIndex = 6;
            this.rdBySize.TabStop = true;
            this.rdBySize.Text = "サイズ順";
            this.toolTip1.SetToolTip(this.rdBySize, "再生時間が同じ動画をサイズ順＞ファイル名で比較する。");
            this.rdBySize.UseVisualStyleBackColor = true;
            this.rdBySize.CheckedChanged += new System.EventHandler(this.rdSort_CheckedChanged);
            // 
            // rdByName
            // 
            this.rdByName.AutoSize = true;
            this.rdByName.Location = new System.Drawing.Point(73, 3);
            this.rdByName.Name = "rdByName";
            this.rdByName.Size = new System.Drawing.Size(59, 16);
            this.rdByName.TabIndex = 100;
            this.rdByName.TabStop = true;
            this.rdByName.Text = "名前順";
            this.toolTip1.SetToolTip(this.rdByName, "再生時間が同じ動画をファイル名＞サイズ順で比較する。");
            this.rdByName.UseVisualStyleBackColor = true;
            this.rdByName.CheckedChanged += new System.EventHandler(this.rdSort_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rdBySize);
            this.groupBox1.Controls.Add(this.rdByName);
            this.groupBox1.Location = new System.Drawing.Point(268, 327);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(135, 21);
            this.groupBox1.TabIndex = 101;
            this.groupBox1.TabStop = false;
            // 
            // cbSameNameOnly
            // 
            this.cbSameNameOnly.AutoSize = true;
            this.cbSameNameOnly.Location = new System.Drawing.Point(193, 331);
            this.cbSameNameOnly.Name = "cbSameNameOnly";
            this.cbSameNameOnly.Size = new System.Drawing.Size(82, 16);
            this.cbSameNameOnly.TabIndex = 102;
            this.cbSameNameOnly.Text = "同名ファイル";
            this.toolTip1.SetToolTip(this.cbSameNameOnly, "ファイル名が同じ対だけ抽出します。");
            this.cbSameNameOnly.UseVisualStyleBackColor = true;
            this.cbSameNameOnly.CheckedChanged += new System.EventHandler(this.cbSameNameOnly_CheckedChanged);
            // 
            // Player1
            // 
            this.Player1.Enabled = true;
            this.Player1.Location = new System.Drawing.Point(6, 7);
            this.Player1.Name = "Player1";
            this.Player1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("Player1.OcxState")));
            this.Player1.Size = new System.Drawing.Size(248, 206);
            this.Player1.TabIndex = 103;
            // 
            // Player2
            // 
            this.Player2.Enabled = true;
            this.Player2.Location = new System.Drawing.Point(259, 7);
            this.Player2.Name = "Player2";
            this.Player2.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("Player2.OcxState")));
            this.Player2.Size = new System.Drawing.Size(248, 206);
            this.Player2.TabIndex = 104;
            // 
            // FormPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 354);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnDelete1);
            this.Controls.Add(this.btnDelete2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.cbSameNameOnly);
            this.Controls.Add(this.Player1);
            this.Controls.Add(this.Player2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(530, 393);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 393);
            this.Name = "FormPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "動画比較ビュー";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Player1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Player2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnDelete2;
        private System.Windows.Forms.Button btnDelete1;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.DataGridViewTextBoxColumn A;
        private System.Windows.Forms.DataGridViewTextBoxColumn Video1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Flag;
        private System.Windows.Forms.DataGridViewTextBoxColumn Video2;
        private System.Windows.Forms.RadioButton rdBySize;
        private System.Windows.Forms.RadioButton rdByName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox cbSameNameOnly;
        private AxWMPLib.AxWindowsMediaPlayer Player1;
        private AxWMPLib.AxWindowsMediaPlayer Player2;
    }
}
