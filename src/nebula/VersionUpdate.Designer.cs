namespace nebula
{
    partial class VersionUpdate
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label CurrentVersionLabel;
        private System.Windows.Forms.Label CurrentVersionValue;
        private System.Windows.Forms.Label UpdateResultLabel;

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
            this.CurrentVersionLabel = new System.Windows.Forms.Label();
            this.CurrentVersionValue = new System.Windows.Forms.Label();
            this.UpdateResultLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.CurrentVersionLabel);
            this.panel1.Controls.Add(this.CurrentVersionValue);
            this.panel1.Controls.Add(this.UpdateResultLabel);
            this.panel1.Location = new System.Drawing.Point(37, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(354, 113);
            this.panel1.TabIndex = 0;
            // 
            // CurrentVersionLabel
            // 
            this.CurrentVersionLabel.AutoSize = true;
            this.CurrentVersionLabel.Location = new System.Drawing.Point(42, 24);
            this.CurrentVersionLabel.Name = "CurrentVersionLabel";
            this.CurrentVersionLabel.Size = new System.Drawing.Size(65, 12);
            this.CurrentVersionLabel.TabIndex = 0;
            this.CurrentVersionLabel.Text = "当前版本：";
            // 
            // CurrentVersionValue
            // 
            this.CurrentVersionValue.AutoSize = true;
            this.CurrentVersionValue.Location = new System.Drawing.Point(113, 24);
            this.CurrentVersionValue.Name = "CurrentVersionValue";
            this.CurrentVersionValue.Size = new System.Drawing.Size(11, 12);
            this.CurrentVersionValue.TabIndex = 1;
            this.CurrentVersionValue.Text = "-";
            // 
            // UpdateResultLabel
            // 
            this.UpdateResultLabel.AutoSize = true;
            this.UpdateResultLabel.Location = new System.Drawing.Point(42, 64);
            this.UpdateResultLabel.Name = "UpdateResultLabel";
            this.UpdateResultLabel.Size = new System.Drawing.Size(77, 12);
            this.UpdateResultLabel.TabIndex = 2;
            this.UpdateResultLabel.Text = "正在检测更新";
            // 
            // VersionUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 174);
            this.Controls.Add(this.panel1);
            this.Name = "VersionUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检测更新";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
