namespace nebula
{
    partial class DeleteConfirmForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button YesBtn;
        private System.Windows.Forms.Label PendingDeleteFileName;
        private System.Windows.Forms.Label isDeleteLabel;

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
            this.isDeleteLabel = new System.Windows.Forms.Label();
            this.PendingDeleteFileName = new System.Windows.Forms.Label();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.YesBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.isDeleteLabel);
            this.panel1.Controls.Add(this.PendingDeleteFileName);
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.YesBtn);
            this.panel1.Location = new System.Drawing.Point(2, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(487, 163);
            this.panel1.TabIndex = 0;
            // 
            // isDeleteLabel
            // 
            this.isDeleteLabel.AutoSize = true;
            this.isDeleteLabel.Location = new System.Drawing.Point(10, 68);
            this.isDeleteLabel.Name = "isDeleteLabel";
            this.isDeleteLabel.Size = new System.Drawing.Size(125, 12);
            this.isDeleteLabel.TabIndex = 3;
            this.isDeleteLabel.Text = "是否确定将该文件删除";
            // 
            // PendingDeleteFileName
            // 
            this.PendingDeleteFileName.AutoSize = true;
            this.PendingDeleteFileName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PendingDeleteFileName.Location = new System.Drawing.Point(219, 22);
            this.PendingDeleteFileName.Name = "PendingDeleteFileName";
            this.PendingDeleteFileName.Size = new System.Drawing.Size(74, 21);
            this.PendingDeleteFileName.TabIndex = 0;
            this.PendingDeleteFileName.Text = "文件名称";
            this.PendingDeleteFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(142, 108);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(88, 34);
            this.CancelBtn.TabIndex = 2;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelDelete);
            // 
            // YesBtn
            // 
            this.YesBtn.Location = new System.Drawing.Point(294, 108);
            this.YesBtn.Name = "YesBtn";
            this.YesBtn.Size = new System.Drawing.Size(88, 34);
            this.YesBtn.TabIndex = 1;
            this.YesBtn.Text = "确认";
            this.YesBtn.UseVisualStyleBackColor = true;
            this.YesBtn.Click += new System.EventHandler(this.ComfirmDeleteFile);
            // 
            // DeleteConfirmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 173);
            this.Controls.Add(this.panel1);
            this.Name = "DeleteConfirmForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除提醒";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
