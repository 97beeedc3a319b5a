namespace nebula
{
    partial class SingleQuoteCal
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label QuoteLabel;
        private System.Windows.Forms.TreeView QuoteTree;
        private System.Windows.Forms.Label FilePathLabel;
        private System.Windows.Forms.TextBox FilePathText;
        private System.Windows.Forms.Button SelectFileBtn;
        private System.Windows.Forms.Button CalBtn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;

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
            this.QuoteLabel = new System.Windows.Forms.Label();
            this.QuoteTree = new System.Windows.Forms.TreeView();
            this.FilePathLabel = new System.Windows.Forms.Label();
            this.FilePathText = new System.Windows.Forms.TextBox();
            this.SelectFileBtn = new System.Windows.Forms.Button();
            this.CalBtn = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.QuoteLabel);
            this.panel1.Controls.Add(this.QuoteTree);
            this.panel1.Controls.Add(this.FilePathLabel);
            this.panel1.Controls.Add(this.FilePathText);
            this.panel1.Controls.Add(this.SelectFileBtn);
            this.panel1.Controls.Add(this.CalBtn);
            this.panel1.Location = new System.Drawing.Point(4, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 376);
            this.panel1.TabIndex = 0;
            // 
            // QuoteLabel
            // 
            this.QuoteLabel.AutoSize = true;
            this.QuoteLabel.Location = new System.Drawing.Point(3, 8);
            this.QuoteLabel.Name = "QuoteLabel";
            this.QuoteLabel.Size = new System.Drawing.Size(65, 12);
            this.QuoteLabel.TabIndex = 0;
            this.QuoteLabel.Text = "选择报价：";
            // 
            // QuoteTree
            // 
            this.QuoteTree.HideSelection = false;
            this.QuoteTree.Location = new System.Drawing.Point(3, 28);
            this.QuoteTree.Name = "QuoteTree";
            this.QuoteTree.Size = new System.Drawing.Size(239, 338);
            this.QuoteTree.TabIndex = 1;
            // 
            // FilePathLabel
            // 
            this.FilePathLabel.AutoSize = true;
            this.FilePathLabel.Location = new System.Drawing.Point(260, 8);
            this.FilePathLabel.Name = "FilePathLabel";
            this.FilePathLabel.Size = new System.Drawing.Size(65, 12);
            this.FilePathLabel.TabIndex = 2;
            this.FilePathLabel.Text = "运单文件：";
            // 
            // FilePathText
            // 
            this.FilePathText.Location = new System.Drawing.Point(260, 28);
            this.FilePathText.Name = "FilePathText";
            this.FilePathText.ReadOnly = true;
            this.FilePathText.Size = new System.Drawing.Size(232, 21);
            this.FilePathText.TabIndex = 3;
            // 
            // SelectFileBtn
            // 
            this.SelectFileBtn.Location = new System.Drawing.Point(498, 26);
            this.SelectFileBtn.Name = "SelectFileBtn";
            this.SelectFileBtn.Size = new System.Drawing.Size(75, 25);
            this.SelectFileBtn.TabIndex = 4;
            this.SelectFileBtn.Text = "选择文件";
            this.SelectFileBtn.UseVisualStyleBackColor = true;
            this.SelectFileBtn.Click += new System.EventHandler(this.SelectWaybillFile);
            // 
            // CalBtn
            // 
            this.CalBtn.Location = new System.Drawing.Point(498, 70);
            this.CalBtn.Name = "CalBtn";
            this.CalBtn.Size = new System.Drawing.Size(75, 39);
            this.CalBtn.TabIndex = 5;
            this.CalBtn.Text = "算费";
            this.CalBtn.UseVisualStyleBackColor = true;
            this.CalBtn.Click += new System.EventHandler(this.CalWaybillFee);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Excel文件|*.xlsx;*.xls";
            this.openFileDialog1.Title = "选择运单文件";
            // 
            // SingleQuoteCal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 400);
            this.Controls.Add(this.panel1);
            this.Name = "SingleQuoteCal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报价算费";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
