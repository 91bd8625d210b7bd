using AxWMPLib;
using System.Drawing;
using System.Windows.Forms;

namespace RenameMe
{
    partial class FormImageCheck
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImageCheck));
            btnDelete1 = new Button();
            btnDelete2 = new Button();
            btnPrev = new Button();
            btnNext = new Button();
            label1 = new Label();
            dataGridView1 = new DataGridView();
            mediaPlayer1 = new AxWindowsMediaPlayer();
            mediaPlayer2 = new AxWindowsMediaPlayer();
            A = new DataGridViewTextBoxColumn();
            Video1 = new DataGridViewTextBoxColumn();
            Flag = new DataGridViewTextBoxColumn();
            Video2 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mediaPlayer1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mediaPlayer2).BeginInit();
            SuspendLayout();
            // 
            // btnDelete1
            // 
            btnDelete1.BackColor = Color.FromArgb(255, 128, 128);
            btnDelete1.FlatStyle = FlatStyle.Flat;
            btnDelete1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btnDelete1.Location = new Point(223, 209);
            btnDelete1.Name = "btnDelete1";
            btnDelete1.Size = new Size(39, 23);
            btnDelete1.TabIndex = 5;
            btnDelete1.Text = "削除";
            btnDelete1.UseVisualStyleBackColor = false;
            btnDelete1.Click += btnDelete1_Click;
            // 
            // btnDelete2
            // 
            btnDelete2.BackColor = Color.FromArgb(255, 128, 128);
            btnDelete2.FlatStyle = FlatStyle.Flat;
            btnDelete2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btnDelete2.Location = new Point(488, 209);
            btnDelete2.Name = "btnDelete2";
            btnDelete2.Size = new Size(39, 23);
            btnDelete2.TabIndex = 6;
            btnDelete2.Text = "削除";
            btnDelete2.UseVisualStyleBackColor = false;
            btnDelete2.Click += btnDelete2_Click;
            // 
            // btnPrev
            // 
            btnPrev.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnPrev.Image = (Image)resources.GetObject("btnPrev.Image");
            btnPrev.Location = new Point(460, 366);
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new Size(34, 23);
            btnPrev.TabIndex = 8;
            btnPrev.UseVisualStyleBackColor = true;
            btnPrev.Click += btnPrev_Click;
            // 
            // btnNext
            // 
            btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnNext.Image = (Image)resources.GetObject("btnNext.Image");
            btnNext.Location = new Point(497, 366);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(34, 23);
            btnNext.TabIndex = 7;
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(8, 372);
            label1.Name = "label1";
            label1.Size = new Size(35, 12);
            label1.TabIndex = 9;
            label1.Text = "label1";
            // 
            // dataGridView1
            // 
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { A, Video1, Flag, Video2 });
            dataGridView1.Enabled = false;
            dataGridView1.Location = new Point(5, 239);
            dataGridView1.MultiSelect = false;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.RowTemplate.Height = 21;
            dataGridView1.Size = new Size(525, 124);
            dataGridView1.TabIndex = 10;
            // 
            // mediaPlayer1
            // 
            mediaPlayer1.Enabled = true;
            mediaPlayer1.Location = new Point(5, 5);
            mediaPlayer1.Name = "mediaPlayer1";
            mediaPlayer1.OcxState = (AxHost.State)resources.GetObject("mediaPlayer1.OcxState");
            mediaPlayer1.Size = new Size(260, 230);
            mediaPlayer1.TabIndex = 11;
            // 
            // mediaPlayer2
            // 
            mediaPlayer2.Enabled = true;
            mediaPlayer2.Location = new Point(270, 5);
            mediaPlayer2.Name = "mediaPlayer2";
            mediaPlayer2.OcxState = (AxHost.State)resources.GetObject("mediaPlayer2.OcxState");
            mediaPlayer2.Size = new Size(260, 230);
            mediaPlayer2.TabIndex = 12;
            // 
            // A
            // 
            A.HeaderText = "　";
            A.Name = "A";
            A.ReadOnly = true;
            A.Width = 69;
            // 
            // Video1
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            Video1.DefaultCellStyle = dataGridViewCellStyle1;
            Video1.HeaderText = "";
            Video1.Name = "Video1";
            Video1.ReadOnly = true;
            Video1.Width = 181;
            // 
            // Flag
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            Flag.DefaultCellStyle = dataGridViewCellStyle2;
            Flag.FillWeight = 1F;
            Flag.HeaderText = "";
            Flag.Name = "Flag";
            Flag.ReadOnly = true;
            Flag.Width = 20;
            // 
            // Video2
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            Video2.DefaultCellStyle = dataGridViewCellStyle3;
            Video2.HeaderText = "";
            Video2.Name = "Video2";
            Video2.ReadOnly = true;
            Video2.Width = 252;
            // 
            // FormImageCheck
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(536, 393);
            Controls.Add(dataGridView1);
            Controls.Add(label1);
            Controls.Add(btnPrev);
            Controls.Add(btnNext);
            Controls.Add(btnDelete2);
            Controls.Add(btnDelete1);
            Controls.Add(mediaPlayer1);
            Controls.Add(mediaPlayer2);
            MaximizeBox = false;
            MaximumSize = new Size(552, 432);
            MinimizeBox = false;
            MinimumSize = new Size(552, 432);
            Name = "FormImageCheck";
            StartPosition = FormStartPosition.CenterParent;
            Text = "画像比較ビュー";
            Load += FormImageCheck_Load_1;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)mediaPlayer1).EndInit();
            ((System.ComponentModel.ISupportInitialize)mediaPlayer2).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private Button btnDelete1;
        private Button btnDelete2;
        private Button btnPrev;
        private Button btnNext;
        private Label label1;
        private DataGridView dataGridView1;
        private AxWindowsMediaPlayer mediaPlayer1;
        private AxWindowsMediaPlayer mediaPlayer2;
        private DataGridViewTextBoxColumn A;
        private DataGridViewTextBoxColumn Video1;
        private DataGridViewTextBoxColumn Flag;
        private DataGridViewTextBoxColumn Video2;
    }
}
