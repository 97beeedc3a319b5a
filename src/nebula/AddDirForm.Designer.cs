namespace nebula
{
    partial class AddDirForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label DirNameLabel;
        private System.Windows.Forms.TextBox DirNameText;
        private System.Windows.Forms.Button AddDirSubmitBtn;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.DirNameLabel = new System.Windows.Forms.Label();
            this.DirNameText = new System.Windows.Forms.TextBox();
            this.AddDirSubmitBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DirNameLabel);
            this.panel1.Controls.Add(this.DirNameText);
            this.panel1.Controls.Add(this.AddDirSubmitBtn);
            this.panel1.Location = new System.Drawing.Point(37, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(354, 113);
            this.panel1.TabIndex = 0;
            // 
            // DirNameLabel
            // 
            this.DirNameLabel.AutoSize = true;
            this.DirNameLabel.Location = new System.Drawing.Point(30, 24);
            this.DirNameLabel.Name = "DirNameLabel";
            this.DirNameLabel.Size = new System.Drawing.Size(77, 12);
            this.DirNameLabel.TabIndex = 0;
            this.DirNameLabel.Text = "文件夹名称：";
            // 
            // DirNameText
            // 
            this.DirNameText.Location = new System.Drawing.Point(115, 21);
            this.DirNameText.Name = "DirNameText";
            this.DirNameText.Size = new System.Drawing.Size(193, 21);
            this.DirNameText.TabIndex = 1;
            // 
            // AddDirSubmitBtn
            // 
            this.AddDirSubmitBtn.Location = new System.Drawing.Point(233, 62);
            this.AddDirSubmitBtn.Name = "AddDirSubmitBtn";
            this.AddDirSubmitBtn.Size = new System.Drawing.Size(75, 31);
            this.AddDirSubmitBtn.TabIndex = 2;
            this.AddDirSubmitBtn.Text = "提交";
            this.AddDirSubmitBtn.UseVisualStyleBackColor = true;
            this.AddDirSubmitBtn.Click += new System.EventHandler(this.AddDirSubmit);
            // 
            // AddDirForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 174);
            this.Controls.Add(this.panel1);
            this.Name = "AddDirForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增文件夹";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
