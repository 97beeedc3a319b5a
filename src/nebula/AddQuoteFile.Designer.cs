namespace nebula
{
    partial class AddQuoteFile
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label DirLabel;
        private System.Windows.Forms.ComboBox DirComboBox;
        private System.Windows.Forms.Label QuoteNameLabel;
        private System.Windows.Forms.TextBox QuoteNameText;
        private System.Windows.Forms.Button AddQuoteSubmitBtn;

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
            this.DirLabel = new System.Windows.Forms.Label();
            this.DirComboBox = new System.Windows.Forms.ComboBox();
            this.QuoteNameLabel = new System.Windows.Forms.Label();
            this.QuoteNameText = new System.Windows.Forms.TextBox();
            this.AddQuoteSubmitBtn = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.DirLabel);
            this.panel1.Controls.Add(this.DirComboBox);
            this.panel1.Controls.Add(this.QuoteNameLabel);
            this.panel1.Controls.Add(this.QuoteNameText);
            this.panel1.Controls.Add(this.AddQuoteSubmitBtn);
            this.panel1.Location = new System.Drawing.Point(37, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(354, 153);
            this.panel1.TabIndex = 0;
            // 
            // DirLabel
            // 
            this.DirLabel.AutoSize = true;
            this.DirLabel.Location = new System.Drawing.Point(42, 24);
            this.DirLabel.Name = "DirLabel";
            this.DirLabel.Size = new System.Drawing.Size(65, 12);
            this.DirLabel.TabIndex = 0;
            this.DirLabel.Text = "所属文件夹：";
            // 
            // DirComboBox
            // 
            this.DirComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DirComboBox.Location = new System.Drawing.Point(115, 21);
            this.DirComboBox.Name = "DirComboBox";
            this.DirComboBox.Size = new System.Drawing.Size(193, 20);
            this.DirComboBox.TabIndex = 1;
            // 
            // QuoteNameLabel
            // 
            this.QuoteNameLabel.AutoSize = true;
            this.QuoteNameLabel.Location = new System.Drawing.Point(42, 64);
            this.QuoteNameLabel.Name = "QuoteNameLabel";
            this.QuoteNameLabel.Size = new System.Drawing.Size(65, 12);
            this.QuoteNameLabel.TabIndex = 2;
            this.QuoteNameLabel.Text = "报价名称：";
            // 
            // QuoteNameText
            // 
            this.QuoteNameText.Location = new System.Drawing.Point(115, 61);
            this.QuoteNameText.Name = "QuoteNameText";
            this.QuoteNameText.Size = new System.Drawing.Size(193, 21);
            this.QuoteNameText.TabIndex = 3;
            // 
            // AddQuoteSubmitBtn
            // 
            this.AddQuoteSubmitBtn.Location = new System.Drawing.Point(233, 102);
            this.AddQuoteSubmitBtn.Name = "AddQuoteSubmitBtn";
            this.AddQuoteSubmitBtn.Size = new System.Drawing.Size(75, 31);
            this.AddQuoteSubmitBtn.TabIndex = 4;
            this.AddQuoteSubmitBtn.Text = "提交";
            this.AddQuoteSubmitBtn.UseVisualStyleBackColor = true;
            this.AddQuoteSubmitBtn.Click += new System.EventHandler(this.AddQuoteSubmit);
            // 
            // AddQuoteFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 204);
            this.Controls.Add(this.panel1);
            this.Name = "AddQuoteFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新增报价";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
