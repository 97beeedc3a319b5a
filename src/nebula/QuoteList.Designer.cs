namespace nebula
{
    partial class QuoteList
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("节点1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("节点2");
            this.panel1 = new System.Windows.Forms.Panel();
            this.SelectedDirName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.QuoteSearchBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.QuoteTree = new System.Windows.Forms.TreeView();
            this.QuoteSearchText = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.preCalHint = new System.Windows.Forms.Label();
            this.CalBtn = new System.Windows.Forms.Button();
            this.outputContent = new System.Windows.Forms.TextBox();
            this.inputContent = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.copyFileBtn = new System.Windows.Forms.Button();
            this.DeleteBtn = new System.Windows.Forms.Button();
            this.renameBtn = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SelectedDirName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.QuoteSearchBtn);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.QuoteTree);
            this.panel1.Controls.Add(this.QuoteSearchText);
            this.panel1.Location = new System.Drawing.Point(4, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(245, 436);
            this.panel1.TabIndex = 0;
            // 
            // SelectedDirName
            // 
            this.SelectedDirName.AutoSize = true;
            this.SelectedDirName.ForeColor = System.Drawing.Color.Black;
            this.SelectedDirName.Location = new System.Drawing.Point(65, 63);
            this.SelectedDirName.Name = "SelectedDirName";
            this.SelectedDirName.Size = new System.Drawing.Size(17, 12);
            this.SelectedDirName.TabIndex = 5;
            this.SelectedDirName.Text = "无";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label2.Location = new System.Drawing.Point(5, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "备注：搜索关键字";
            // 
            // QuoteSearchBtn
            // 
            this.QuoteSearchBtn.Location = new System.Drawing.Point(200, 5);
            this.QuoteSearchBtn.Name = "QuoteSearchBtn";
            this.QuoteSearchBtn.Size = new System.Drawing.Size(42, 23);
            this.QuoteSearchBtn.TabIndex = 3;
            this.QuoteSearchBtn.Text = "搜索";
            this.QuoteSearchBtn.UseVisualStyleBackColor = true;
            this.QuoteSearchBtn.Click += new System.EventHandler(this.SubmitSearchBtn);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(3, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "已选中：";
            // 
            // QuoteTree
            // 
            this.QuoteTree.Location = new System.Drawing.Point(3, 88);
            this.QuoteTree.Name = "QuoteTree";
            treeNode1.Name = "节点1";
            treeNode1.Text = "节点1";
            treeNode2.Name = "节点2";
            treeNode2.Text = "节点2";
            this.QuoteTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.QuoteTree.Size = new System.Drawing.Size(239, 338);
            this.QuoteTree.TabIndex = 1;
            this.QuoteTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SelectNodeText);
            this.QuoteTree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OpenFile);
            // 
            // QuoteSearchText
            // 
            this.QuoteSearchText.Location = new System.Drawing.Point(3, 5);
            this.QuoteSearchText.Name = "QuoteSearchText";
            this.QuoteSearchText.Size = new System.Drawing.Size(191, 21);
            this.QuoteSearchText.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(255, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(550, 436);
            this.panel2.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.preCalHint);
            this.panel4.Controls.Add(this.CalBtn);
            this.panel4.Controls.Add(this.outputContent);
            this.panel4.Controls.Add(this.inputContent);
            this.panel4.Location = new System.Drawing.Point(12, 61);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(521, 365);
            this.panel4.TabIndex = 1;
            // 
            // preCalHint
            // 
            this.preCalHint.AutoSize = true;
            this.preCalHint.BackColor = System.Drawing.SystemColors.Window;
            this.preCalHint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.preCalHint.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.preCalHint.Location = new System.Drawing.Point(7, 6);
            this.preCalHint.Margin = new System.Windows.Forms.Padding(3);
            this.preCalHint.Name = "preCalHint";
            this.preCalHint.Size = new System.Drawing.Size(77, 12);
            this.preCalHint.TabIndex = 6;
            this.preCalHint.Text = "例：上海 2.6";
            // 
            // CalBtn
            // 
            this.CalBtn.Location = new System.Drawing.Point(224, 163);
            this.CalBtn.Name = "CalBtn";
            this.CalBtn.Size = new System.Drawing.Size(75, 39);
            this.CalBtn.TabIndex = 5;
            this.CalBtn.Text = "算费";
            this.CalBtn.UseVisualStyleBackColor = true;
            this.CalBtn.Click += new System.EventHandler(this.preCalEvent);
            // 
            // outputContent
            // 
            this.outputContent.Location = new System.Drawing.Point(305, 3);
            this.outputContent.Multiline = true;
            this.outputContent.Name = "outputContent";
            this.outputContent.Size = new System.Drawing.Size(213, 362);
            this.outputContent.TabIndex = 1;
            // 
            // inputContent
            // 
            this.inputContent.Location = new System.Drawing.Point(3, 3);
            this.inputContent.Margin = new System.Windows.Forms.Padding(1);
            this.inputContent.Multiline = true;
            this.inputContent.Name = "inputContent";
            this.inputContent.Size = new System.Drawing.Size(215, 361);
            this.inputContent.TabIndex = 0;
            this.inputContent.TextChanged += new System.EventHandler(this.ProcessPreCalHint);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.copyFileBtn);
            this.panel3.Controls.Add(this.DeleteBtn);
            this.panel3.Controls.Add(this.renameBtn);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Location = new System.Drawing.Point(12, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(521, 45);
            this.panel3.TabIndex = 0;
            // 
            // copyFileBtn
            // 
            this.copyFileBtn.Location = new System.Drawing.Point(436, 2);
            this.copyFileBtn.Name = "copyFileBtn";
            this.copyFileBtn.Size = new System.Drawing.Size(82, 36);
            this.copyFileBtn.TabIndex = 4;
            this.copyFileBtn.Text = "复制报价";
            this.copyFileBtn.UseVisualStyleBackColor = true;
            this.copyFileBtn.Click += new System.EventHandler(this.OpenFileRenameForm);
            // 
            // DeleteBtn
            // 
            this.DeleteBtn.Location = new System.Drawing.Point(329, 2);
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.Size = new System.Drawing.Size(82, 36);
            this.DeleteBtn.TabIndex = 3;
            this.DeleteBtn.Text = "删除报价";
            this.DeleteBtn.UseVisualStyleBackColor = true;
            this.DeleteBtn.Click += new System.EventHandler(this.DeleteQuoteFile);
            // 
            // renameBtn
            // 
            this.renameBtn.Location = new System.Drawing.Point(231, 3);
            this.renameBtn.Name = "renameBtn";
            this.renameBtn.Size = new System.Drawing.Size(68, 36);
            this.renameBtn.TabIndex = 2;
            this.renameBtn.Text = "重命名";
            this.renameBtn.UseVisualStyleBackColor = true;
            this.renameBtn.Click += new System.EventHandler(this.openRenameNodeForm);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(118, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(82, 36);
            this.button2.TabIndex = 1;
            this.button2.Text = "新增报价";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.openAddQuoteForm);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 36);
            this.button1.TabIndex = 0;
            this.button1.Text = "新增文件夹";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.openAddDirForm);
            // 
            // QuoteList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "QuoteList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报价列表";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TreeView QuoteTree;
        public System.Windows.Forms.TextBox QuoteSearchText;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.TextBox outputContent;
        public System.Windows.Forms.TextBox inputContent;
        public System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Button copyFileBtn;
        public System.Windows.Forms.Button DeleteBtn;
        public System.Windows.Forms.Button renameBtn;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button QuoteSearchBtn;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label SelectedDirName;
        public System.Windows.Forms.Button CalBtn;
        private System.Windows.Forms.Label preCalHint;
    }
}
