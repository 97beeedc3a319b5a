/*
 * Creates a quote workbook by copying nebula.qutoeTemplateFilePath into a chosen folder. The
 * constructor fills the drop-down with the folder names from QuoteList.quoteList. Submit checks
 * the name and refuses an existing file, then copies the template and has QuoteList.quoteList
 * rebuild itself through InitBaseInfo before hiding the form.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace nebula
{
    /// <summary>
    /// 新增报价Winform
    /// </summary>
    public partial class AddQuoteFile : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public AddQuoteFile()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates DirComboBox.
            this.InitProps();
        }

        /// <summary>
        /// 初始化一些属性
        /// </summary>
        public void InitProps()
        {
            // 可选的文件夹就是报价列表中的所有文件夹
            foreach (string dirName in QuoteList.quoteList.getAllParentNodeList())
            {
                this.DirComboBox.Items.Add(dirName);
            }
            // With no folders the list is empty, and setting index 0 throws
            // ArgumentOutOfRangeException.
            this.DirComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 新增报价提交按钮
        /// </summary>
        private void AddQuoteSubmit(object sender, EventArgs e)
        {
            string quoteName = this.QuoteNameText.Text;
            if (quoteName == null || "".Equals(quoteName.Trim()))
            {
                MessageBox.Show("请填写报价名称");
                return;
            }
            // DropDownList style limits Text to a listed folder; folder "A" and name "B" give
            // base\A\B.xlsx.
            string filePath = nebula.quoteBaseDirPath + "\\" + this.DirComboBox.Text + "\\" + quoteName + ".xlsx";
            if (File.Exists(filePath))
            {
                MessageBox.Show("报价【" + quoteName + "】已存在");
                return;
            }
            // 新报价由报价模板复制而来
            File.Copy(nebula.qutoeTemplateFilePath, filePath);
            // 重新加载报价列表
            QuoteList.quoteList.InitBaseInfo();
            // 隐藏窗口
            this.Hide();
        }
    }
}
