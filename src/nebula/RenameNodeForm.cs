/*
 * Renames the quote file selected in the shared QuoteList.quoteList tree, moving it within its
 * parent folder under nebula.quoteBaseDirPath. The constructor shows the current name. On submit,
 * .xlsx is appended to the typed name and the folder is checked for an open ~$ lock file and for a
 * name clash. The file is then moved, and InitBaseInfo reloads the tree before the form is hidden.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics.Eventing.Reader;

using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using System.Linq;

namespace nebula
{
    /// <summary>
    /// 重命名Winform
    /// </summary>
    public partial class RenameNodeForm : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public RenameNodeForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that RenameOldValueLable already exists when it is
            // written.
            this.InitProps();
        }

        /// <summary>
        /// 初始化一些属性
        /// </summary>
        public void InitProps()
        {
            if (QuoteList.quoteList.QuoteTree.SelectedNode != null)
            {
                this.RenameOldValueLable.Text = QuoteList.quoteList.QuoteTree.SelectedNode.Text;
            }
        }
        /// <summary>
        /// 重命名操作提交按钮
        /// </summary>
        private void RenameSubmit(object sender, EventArgs e)
        {
            // 获取修改值
            string newName = this.RenameText.Text;
            //如果值为空，则提示
            if (newName == null || "".Equals(newName))
            {
                // An empty name stops here and leaves the form open for another try.
                MessageBox.Show("请填写需要新的名称");
            }
            // 否则，继续执行
            else
            {
                // 获取点击的文件所属目录名称
                string parentName = "";
                // Only a child node has a parent folder; for a top-level node parentName stays
                // empty.
                if (QuoteList.quoteList.QuoteTree.SelectedNode.Parent != null)
                {
                    parentName = QuoteList.quoteList.QuoteTree.SelectedNode.Parent.Text;
                }
                // 获取点击的文件名称
                string fileName = QuoteList.quoteList.QuoteTree.SelectedNode.Text;
                // 获取报价单的文件根目录
                DirectoryInfo baseDir = new DirectoryInfo(nebula.quoteBaseDirPath);
                foreach (DirectoryInfo nextFolder in baseDir.GetDirectories())
                {
                    if (nextFolder.Name.Equals(parentName))
                    {
                        // ~$开头的文件排在前面，先确认文件没有打开再重命名
                        foreach (FileInfo fileInfo in nextFolder.GetFiles().OrderByDescending(f => f.Name.StartsWith("~$")))
                        {
                            // 如果修改目录下存在文件名以~$开头，则说明该文件正在打开着
                            if (fileInfo.Name.StartsWith("~$"))
                            {
                                // Lock files are reached before any real file because sorting on
                                // the StartsWith flag puts true first. With q.xlsx and ~$q.xlsx,
                                // ~$q.xlsx is checked first and returns before q.xlsx is moved.
                                if (fileInfo.Name.Replace("~$", "").Equals(fileName))
                                {
                                    MessageBox.Show("重命名之前请先把【" + fileInfo.Name.Replace("~$", "") + "】文件关闭");
                                    return;
                                }
                            }
                            // 执行重命名操作
                            if (fileInfo.Name.Equals(fileName))
                            {
                                // The typed name gets .xlsx appended, so entering b targets
                                // b.xlsx. An existing target is reported instead of being passed
                                // to File.Move, which throws when the destination exists.
                                if (File.Exists(nextFolder.FullName + "//" + newName + ".xlsx"))
                                {
                                    MessageBox.Show("报价【" + newName + "】已存在");
                                    return;
                                }
                                File.Move(fileInfo.FullName, nextFolder.FullName + "//" + newName + ".xlsx");
                            }
                        }
                    }
                }
                // 如果对应的文件修改完成，则需要重新加载文件
                QuoteList.quoteList.InitBaseInfo();
                // 隐藏窗口
                this.Hide();
            }
        }
    }
}
