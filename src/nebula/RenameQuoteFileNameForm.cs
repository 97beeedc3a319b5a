/*
 * Copies the quote selected in the shared QuoteList.quoteList tree to a new .xlsx name in the same
 * folder. The constructor shows the selected node's text. Submit reads the selection again, checks
 * the new name and refuses an existing target, then copies the file and reloads the tree through
 * InitBaseInfo before hiding the form.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace nebula
{
    /// <summary>
    /// 复制报价Winform
    /// </summary>
    public partial class RenameQuoteFileNameForm : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public RenameQuoteFileNameForm()
        {
            InitializeComponent();
            this.InitProps();
        }

        /// <summary>
        /// 初始化一些属性
        /// </summary>
        public void InitProps()
        {
            if (QuoteList.quoteList.QuoteTree.SelectedNode != null)
            {
                // The selection is read only once, here, so the label keeps this text if the tree
                // selection changes later.
                this.CopyOldValueLable.Text = QuoteList.quoteList.QuoteTree.SelectedNode.Text;
            }
        }

        /// <summary>
        /// 复制报价提交按钮
        /// </summary>
        private void CopySubmit(object sender, EventArgs e)
        {
            // Read again at submit time, so the copy uses whatever is selected now, which may
            // differ from the label.
            TreeNode selectedNode = QuoteList.quoteList.QuoteTree.SelectedNode;
            // 只有文件夹下面的报价可以复制
            if (selectedNode == null || selectedNode.Parent == null)
            {
                MessageBox.Show("请先选择需要复制的报价");
                return;
            }
            string newName = this.CopyNameText.Text;
            if (newName == null || "".Equals(newName.Trim()))
            {
                MessageBox.Show("请填写新报价的名称");
                return;
            }
            string dirPath = nebula.quoteBaseDirPath + "\\" + selectedNode.Parent.Text;
            // Name "B" under folder "A" gives base\A\B.xlsx; the source path uses the node text
            // itself as the file name.
            string newFilePath = dirPath + "\\" + newName + ".xlsx";
            if (File.Exists(newFilePath))
            {
                MessageBox.Show("报价【" + newName + "】已存在");
                return;
            }
            // 在原报价旁边复制一份
            File.Copy(dirPath + "\\" + selectedNode.Text, newFilePath);
            // 重新加载报价列表
            QuoteList.quoteList.InitBaseInfo();
            // 隐藏窗口
            this.Hide();
        }
    }
}
