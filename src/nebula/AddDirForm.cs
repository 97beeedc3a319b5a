/*
 * Creates a quote folder from the typed name. A blank name or an existing folder is rejected with
 * a message; otherwise the folder is made under nebula.quoteBaseDirPath, a node for it is added to
 * the shared QuoteList.quoteList tree, and the form is hidden rather than closed.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace nebula
{
    /// <summary>
    /// 新增文件夹Winform
    /// </summary>
    public partial class AddDirForm : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public AddDirForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 新增文件夹提交按钮
        /// </summary>
        private void AddDirSubmit(object sender, EventArgs e)
        {
            string dirName = this.DirNameText.Text;
            if (dirName == null || "".Equals(dirName.Trim()))
            {
                MessageBox.Show("请填写文件夹名称");
                return;
            }
            // The name is used untrimmed, so " A" becomes a folder whose name starts with a space.
            string dirPath = nebula.quoteBaseDirPath + "\\" + dirName;
            if (Directory.Exists(dirPath))
            {
                MessageBox.Show("文件夹【" + dirName + "】已存在");
                return;
            }
            Directory.CreateDirectory(dirPath);
            // 报价列表中加上该文件夹
            QuoteList.quoteList.addTreeNode(dirName);
            // 隐藏窗口
            this.Hide();
        }
    }
}
