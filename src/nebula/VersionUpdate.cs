/*
 * Shows the add-in's own version and checks it against the newest version the server reports.
 * InitProps runs inside the constructor, so creating the form sends the HTTP request before the
 * form is shown. Whatever the result, it is written to UpdateResultLabel, and a failure also shows
 * the exception text in a message box.
 */
using System;
using System.Windows.Forms;

namespace nebula
{
    /// <summary>
    /// 检测更新Winform
    /// </summary>
    public partial class VersionUpdate : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public VersionUpdate()
        {
            InitializeComponent();
            this.InitProps();
        }

        /// <summary>
        /// 显示当前版本, 并向服务器查询最新版本
        /// </summary>
        public void InitProps()
        {
            this.CurrentVersionValue.Text = nebula.addinVersion;
            try
            {
                string newestVersion = nebula.HttpGet(nebula.serverUrl + "/chargapp/tools/excelAddIn/version").Trim();
                // Version compares each part as a number, so "1.10" is newer than "1.9". A string
                // that Version cannot parse, such as "2" with only one part, throws and ends up in
                // the catch below.
                if (new Version(newestVersion) > new Version(nebula.addinVersion))
                {
                    this.UpdateResultLabel.Text = "发现新版本 " + newestVersion + "，请前往官网下载更新";
                }
                else
                {
                    this.UpdateResultLabel.Text = "已是最新版本";
                }
            }
            catch (Exception ex)
            {
                this.UpdateResultLabel.Text = "检测更新失败";
                MessageBox.Show(ex.Message);
            }
        }
    }
}
