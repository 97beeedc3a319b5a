namespace nebula
{
    partial class RenameQuoteFileNameForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label CopyNameLabel;
        private System.Windows.Forms.Label CopyOldLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CopySubmitBtn;
        private System.Windows.Forms.Label CopyOldValueLable;
        private System.Windows.Forms.TextBox CopyNameText;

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
            this.CopyNameLabel = new System.Windows.Forms.Label();
            this.CopyOldLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CopySubmitBtn = new System.Windows.Forms.Button();
            this.CopyNameText = new System.Windows.Forms.TextBox();
            this.CopyOldValueLable = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CopyNameLabel
            // 
            this.CopyNameLabel.AutoSize = true;
            this.CopyNameLabel.Location = new System.Drawing.Point(42, 64);
            this.CopyNameLabel.Name = "CopyNameLabel";
            this.CopyNameLabel.Size = new System.Drawing.Size(65, 12);
            this.CopyNameLabel.TabIndex = 0;
            this.CopyNameLabel.Text = "新报价名称：";
            // 
            // CopyOldLabel
            // 
            this.CopyOldLabel.AutoSize = true;
            this.CopyOldLabel.Location = new System.Drawing.Point(42, 24);
            this.CopyOldLabel.Name = "CopyOldLabel";
            this.CopyOldLabel.Size = new System.Drawing.Size(65, 12);
            this.CopyOldLabel.TabIndex = 1;
            this.CopyOldLabel.Text = "复制的报价：";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CopyOldValueLable);
            this.panel1.Controls.Add(this.CopyNameText);
            this.panel1.Controls.Add(this.CopySubmitBtn);
            this.panel1.Controls.Add(this.CopyNameLabel);
            this.panel1.Controls.Add(this.CopyOldLabel);
            this.panel1.Location = new System.Drawing.Point(37, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(354, 153);
            this.panel1.TabIndex = 2;
            // 
            // CopySubmitBtn
            // 
            this.CopySubmitBtn.Location = new System.Drawing.Point(233, 102);
            this.CopySubmitBtn.Name = "CopySubmitBtn";
            this.CopySubmitBtn.Size = new System.Drawing.Size(75, 31);
            this.CopySubmitBtn.TabIndex = 2;
            this.CopySubmitBtn.Text = "提交";
            this.CopySubmitBtn.UseVisualStyleBackColor = true;
            this.CopySubmitBtn.Click += new System.EventHandler(this.CopySubmit);
            // 
            // CopyNameText
            // 
            this.CopyNameText.Location = new System.Drawing.Point(115, 61);
            this.CopyNameText.Name = "CopyNameText";
            this.CopyNameText.Size = new System.Drawing.Size(193, 21);
            this.CopyNameText.TabIndex = 3;
            // 
            // CopyOldValueLable
            // 
            this.CopyOldValueLable.AutoSize = true;
            this.CopyOldValueLable.Location = new System.Drawing.Point(113, 24);
            this.CopyOldValueLable.Name = "CopyOldValueLable";
            this.CopyOldValueLable.Size = new System.Drawing.Size(11, 12);
            this.CopyOldValueLable.TabIndex = 4;
            this.CopyOldValueLable.Text = "-";
            // 
            // RenameQuoteFileNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 204);
            this.Controls.Add(this.panel1);
            this.Name = "RenameQuoteFileNameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "复制报价";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
