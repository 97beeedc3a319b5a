/*
 * Asks the user to confirm deleting the quote selected in the shared QuoteList.quoteList tree,
 * then removes it from disk. A node with no parent is treated as a folder under
 * nebula.quoteBaseDirPath, and a child node as one file inside its parent's folder. The
 * constructor reads the selection once to fill the labels, and the confirm handler reads it again
 * on click. The handler scans the folder for ~$ lock files, deletes, and calls InitBaseInfo so the
 * tree matches the disk. Both buttons end by hiding the form rather than closing it.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Diagnostics.Eventing.Reader;
using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace nebula
{
    /// <summary>
    /// 删除询问Winform
    /// </summary>
    public partial class DeleteConfirmForm : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public DeleteConfirmForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes into the labels that call
            // creates.
            this.InitProps();
        }

        /// <summary>
        /// 初始化一些属性
        /// </summary>
        public void InitProps()
        {
            // 获取选中文件的文件名
            if (QuoteList.quoteList.QuoteTree.SelectedNode != null)
            {
                this.PendingDeleteFileName.Text = QuoteList.quoteList.QuoteTree.SelectedNode.Text;
            }
            // 如果是目录需要删除的话
            if (QuoteList.quoteList.QuoteTree.SelectedNode != null && QuoteList.quoteList.QuoteTree.SelectedNode.Parent == null)
            {
                // A parent-less node is a top-level folder, so the warning says every file inside
                // it is removed too.
                this.isDeleteLabel.Text = "该文件属于目录，目录下的所有文件也将删除，删除后将不会撤销，是否确认删除！";
            }
            else
            {
                this.isDeleteLabel.Text = "删除后将不会撤销，是否确认删除！";
            }
        }
        /// <summary>
        /// 确认删除文件
        /// </summary>
        private void ComfirmDeleteFile(object sender, EventArgs e)
        {
            // The selection can change after the labels were filled, so it is checked again at
            // click time.
            if (QuoteList.quoteList.QuoteTree.SelectedNode == null)
            {
                MessageBox.Show("请先选择需要删除的报价");
                return;
            }
            try
            {
                // 获取点击的文件所属目录名称
                string parentName = QuoteList.quoteList.QuoteTree.SelectedNode.Text;
                // 是否只删除目录下的单个文件
                bool isFile = false;
                // For a child node the folder searched is the parent's text and only the matching
                // file goes. For a top-level node both names are the node text and the whole
                // folder goes.
                if (QuoteList.quoteList.QuoteTree.SelectedNode.Parent != null)
                {
                    parentName = QuoteList.quoteList.QuoteTree.SelectedNode.Parent.Text;
                    isFile = true;
                }
                // 获取点击的文件名称
                string fileName = QuoteList.quoteList.QuoteTree.SelectedNode.Text;
                //检查该文件是否正在打开，如果打开了，则需要提示用户需要先行关闭，否则无法操作
                // 获取报价单的文件根目录
                DirectoryInfo baseDir = new DirectoryInfo(nebula.quoteBaseDirPath);
                // This first pass only checks, so if a matching lock file is found the handler
                // returns before anything is deleted.
                foreach (DirectoryInfo nextFolder in baseDir.GetDirectories())
                {
                    if (nextFolder.Name.Equals(parentName))
                    {
                        // A ~$ name marks an open workbook. For a file node, a.xlsx is blocked by
                        // ~$a.xlsx in the same folder; for a folder node, any ~$ file blocks.
                        // Replace strips every ~$ occurrence, not only the prefix.
                        foreach (FileInfo fileInfo in nextFolder.GetFiles())
                        {
                            // 如果目录下存在文件名以~$开头，则说明该文件正在打开着
                            if ((isFile && fileName.Equals(fileInfo.Name.Replace("~$", "")) && fileInfo.Name.StartsWith("~$")) || (!isFile && fileInfo.Name.StartsWith("~$")))
                            {
                                MessageBox.Show("删除之前请先把【" + fileInfo.Name.Replace("~$", "") + "】文件关闭");
                                return;
                            }
                        }
                    }
                }
                // 遍历该目录，执行删除操作
                foreach (DirectoryInfo nextFolder in baseDir.GetDirectories())
                {
                    if (nextFolder.Name.Equals(parentName))
                    {
                        foreach (FileInfo fileInfo in nextFolder.GetFiles())
                        {
                            
                            if (isFile)
                            {
                                if (fileInfo.Name.Equals(fileName))
                                {
                                    // 说明删除文件
                                    File.Delete(fileInfo.FullName);
                                }
                            }
                            // 删除目录下的所有文件
                            else
                            {
                                // 说明删除文件
                                File.Delete(fileInfo.FullName);
                            }
                        }
                        // Directory.Delete without the recursive flag only succeeds on an empty
                        // folder, which is why the loop above removes the files first.
                        if (!isFile)
                        {
                            // 说明删除目录
                            Directory.Delete(nextFolder.FullName);
                        }
                    }
                }
                // 如果对应的文件删除完成，则需要重新加载文件
                QuoteList.quoteList.InitBaseInfo();
                // 隐藏窗口
                this.Hide();
            }
            catch (Exception ex)
            {
                // The message is shown and the exception is then rethrown, so it still leaves the
                // Click handler.
                MessageBox.Show(ex.Message);
                throw;
            }
        }
        /// <summary>
        /// 取消删除
        /// </summary>
        private void CancelDelete(object sender, EventArgs e)
        {
            // Hiding keeps this form instance alive and changes nothing on disk.
            this.Hide();
        }
    }
}
