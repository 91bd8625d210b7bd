namespace RenameMe
{
    partial class DlgTimeAdj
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
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblCreationTime = new System.Windows.Forms.Label();
            this.txHour = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txMinute = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txSecond = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnApplyAll = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoEllipsis = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 12);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(256, 14);
            this.lblFileName.TabIndex = 0;
            // 
            // lblCreationTime
            // 
            this.lblCreationTime.Location = new System.Drawing.Point(12, 30);
            this.lblCreationTime.Name = "lblCreationTime";
            this.lblCreationTime.Size = new System.Drawing.Size(256, 14);
            this.lblCreationTime.TabIndex = 1;
            // 
            // txHour
            // 
            this.txHour.Location = new System.Drawing.Point(14, 54);
            this.txHour.Name = "txHour";
            this.txHour.Size = new System.Drawing.Size(40, 19);
            this.txHour.TabIndex = 2;
            this.txHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txHour, "マイナスの値で前にずらします。");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(56, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "時間";
            // 
            // txMinute
            // 
            this.txMinute.Location = new System.Drawing.Point(98, 54);
            this.txMinute.Name = "txMinute";
            this.txMinute.Size = new System.Drawing.Size(40, 19);
            this.txMinute.TabIndex = 4;
            this.txMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txMinute, "マイナスの値で前にずらします。");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(140, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "分";
            // 
            // txSecond
            // 
            this.txSecond.Location = new System.Drawing.Point(170, 54);
            this.txSecond.Name = "txSecond";
            this.txSecond.Size = new System.Drawing.Size(40, 19);
            this.txSecond.TabIndex = 6;
            this.txSecond.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.txSecond, "マイナスの値で前にずらします。");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(212, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "秒";
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(14, 84);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(124, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "選択行に適用";
            this.toolTip1.SetToolTip(this.btnApply, "選択行の撮影日時をずらして新ファイル名を作成します。");
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnApplyAll
            // 
            this.btnApplyAll.Location = new System.Drawing.Point(144, 84);
            this.btnApplyAll.Name = "btnApplyAll";
            this.btnApplyAll.Size = new System.Drawing.Size(124, 23);
            this.btnApplyAll.TabIndex = 9;
            this.btnApplyAll.Text = "表示中の全行に適用";
            this.toolTip1.SetToolTip(this.btnApplyAll, "表示中のすべての行の撮影日時をずらして新ファイル名を作成します。");
            this.btnApplyAll.UseVisualStyleBackColor = true;
            this.btnApplyAll.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // DlgTimeAdj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 119);
            this.Controls.Add(this.btnApplyAll);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txSecond);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txMinute);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txHour);
            this.Controls.Add(this.lblCreationTime);
            this.Controls.Add(this.lblFileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgTimeAdj";
            this.ShowInTaskbar = false;
            this.Text = "撮影時間調整";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Label lblCreationTime;
        private System.Windows.Forms.TextBox txHour;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txMinute;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txSecond;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnApplyAll;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
