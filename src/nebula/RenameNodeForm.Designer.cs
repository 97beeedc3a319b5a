namespace nebula
{
    partial class RenameNodeForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label RenameLabel;
        private System.Windows.Forms.Label RenameOldLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button RenameSubmitBtn;
        private System.Windows.Forms.Label RenameOldValueLable;
        private System.Windows.Forms.TextBox RenameText;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.RenameLabel = new System.Windows.Forms.Label();
            this.RenameOldLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RenameSubmitBtn = new System.Windows.Forms.Button();
            this.RenameText = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.RenameOldValueLable = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // RenameLabel
            // 
            this.RenameLabel.AutoSize = true;
            this.RenameLabel.Location = new System.Drawing.Point(42, 64);
            this.RenameLabel.Name = "RenameLabel";
            this.RenameLabel.Size = new System.Drawing.Size(65, 12);
            this.RenameLabel.TabIndex = 0;
            this.RenameLabel.Text = "新的名称：";
            // 
            // RenameOldLabel
            // 
            this.RenameOldLabel.AutoSize = true;
            this.RenameOldLabel.Location = new System.Drawing.Point(42, 24);
            this.RenameOldLabel.Name = "RenameOldLabel";
            this.RenameOldLabel.Size = new System.Drawing.Size(65, 12);
            this.RenameOldLabel.TabIndex = 1;
            this.RenameOldLabel.Text = "旧的名称：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.RenameOldValueLable);
            this.panel1.Controls.Add(this.RenameText);
            this.panel1.Controls.Add(this.RenameSubmitBtn);
            this.panel1.Controls.Add(this.RenameLabel);
            this.panel1.Controls.Add(this.RenameOldLabel);
            this.panel1.Location = new System.Drawing.Point(37, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(354, 153);
            this.panel1.TabIndex = 2;
            // 
            // RenameSubmitBtn
            // 
            this.RenameSubmitBtn.Location = new System.Drawing.Point(233, 102);
            this.RenameSubmitBtn.Name = "RenameSubmitBtn";
            this.RenameSubmitBtn.Size = new System.Drawing.Size(75, 31);
            this.RenameSubmitBtn.TabIndex = 2;
            this.RenameSubmitBtn.Text = "提交";
            this.RenameSubmitBtn.UseVisualStyleBackColor = true;
            this.RenameSubmitBtn.Click += new System.EventHandler(this.RenameSubmit);
            // 
            // RenameText
            // 
            this.RenameText.Location = new System.Drawing.Point(115, 61);
            this.RenameText.Name = "RenameText";
            this.RenameText.Size = new System.Drawing.Size(193, 21);
            this.RenameText.TabIndex = 3;
            // 
            // RenameOldValueLable
            // 
            this.RenameOldValueLable.AutoSize = true;
            this.RenameOldValueLable.Location = new System.Drawing.Point(113, 24);
            this.RenameOldValueLable.Name = "RenameOldValueLable";
            this.RenameOldValueLable.Size = new System.Drawing.Size(11, 12);
            this.RenameOldValueLable.TabIndex = 4;
            this.RenameOldValueLable.Text = "-";
            // 
            // RenameNodeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 204);
            this.Controls.Add(this.panel1);
            this.Name = "RenameNodeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重命名";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
