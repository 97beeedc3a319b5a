/*
 * Sets up an Excel workbook ribbon tab and the code behind its buttons. On load it creates the
 * add-in's working folders under the add-in base directory, copies the template and readme files
 * from the config folder when they are missing, reads the matching-strategy workbook into five
 * shared static lists, and fills the help gallery. The buttons open folders, files, forms and web
 * pages. The activation button first asks the server whether this machine's network adapter
 * address is registered. Static helpers round values up to the next tenth or the next half, and
 * price a weight by whole steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Office.Tools.Ribbon;
using NPOI.SS.UserModel;
using NPOI.Util;

namespace nebula
{
    public partial class nebula : RibbonBase
    { 
        /// <summary>
        /// These controls are created and wired in InitializeComponent; the gallery's drop-down
        /// items are added later by initMenu during Load.
        /// </summary>
        internal RibbonTab 算费星;
        internal RibbonGroup group1;
        internal RibbonGroup group3;
        internal RibbonGroup group4;
        internal RibbonButton button2;
        internal RibbonButton button1;
        internal RibbonButton 报价维护;
        internal RibbonButton button3;
        internal RibbonButton button5;
        internal RibbonButton button8;
        internal RibbonGallery gallery1;
        internal RibbonButton button7;

        /// <summary>
        /// Holds child components so that Dispose can release them; nothing in this file adds any.
        /// </summary>
        private IContainer components = null;

        public static string addinVersion = "1.0.0";
        /** 激活与更新服务器地址, 取自配置项 serverUrl */
        public static String serverUrl = ConfigurationManager.AppSettings["serverUrl"] ?? "https://activation.example";
        
        /** 插件的根目录 */
        public static String rootDirPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
        /** 报价组存放的基础目录 */
        public static String quoteBaseDirPath = rootDirPath+"\\算费星\\报价组";
        /** 用于存放要计算的文件的目录 */
        public static String quoteDefaultDirPath = rootDirPath+"\\算费星\\报价组\\默认组";
        /** 模板文件存放目录 */
        public static String templateDirPath = rootDirPath + "\\算费星\\模板文件";
        /// <summary>
        /// The matching-strategy workbook is copied here on first load and then read by
        /// initStrategyData, so it must exist before that call.
        /// </summary>
        public static String strategyTemplateFilePath = rootDirPath + "\\算费星\\模板文件\\MatchingStrategy.xlsx";
        public static String qutoeTemplateFilePath = rootDirPath + "\\算费星\\模板文件\\QuoteTemplate.xlsx";
        public static String readmeFilePath = rootDirPath + "\\算费星\\注意事项.txt";
        /** 目的地列表 */
        public static List<String> dstList = new List<String>();
        /** 重量列表 */
        public static List<String> wgtList = new List<String>();
        /** 价格列表 */
        public static List<String> mnyList = new List<String>();
        /** 抵达国列表 */
        public static List<String> cdiList = new List<String>();
        /** 特快列表 */
        public static List<String> expList = new List<String>();

        /// <summary>
        /// The base constructor pulls the ribbon factory from Globals.Factory, so that factory must
        /// be assigned before this ribbon is constructed; Globals allows that assignment only once.
        /// </summary>
        public nebula()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds one tab with three groups, attaches a click handler to each button and to the
        /// gallery, and registers Ribbon1_Load; layout is suspended while controls are added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.算费星 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.button2 = this.Factory.CreateRibbonButton();
            this.button1 = this.Factory.CreateRibbonButton();
            this.报价维护 = this.Factory.CreateRibbonButton();
            this.button3 = this.Factory.CreateRibbonButton();
            this.group3 = this.Factory.CreateRibbonGroup();
            this.button5 = this.Factory.CreateRibbonButton();
            this.button8 = this.Factory.CreateRibbonButton();
            this.group4 = this.Factory.CreateRibbonGroup();
            this.gallery1 = this.Factory.CreateRibbonGallery();
            this.button7 = this.Factory.CreateRibbonButton();
            this.算费星.SuspendLayout();
            this.group1.SuspendLayout();
            this.group3.SuspendLayout();
            this.group4.SuspendLayout();
            this.SuspendLayout();
            // 
            // 算费星
            // 
            this.算费星.Groups.Add(this.group1);
            this.算费星.Groups.Add(this.group3);
            this.算费星.Groups.Add(this.group4);
            this.算费星.Label = "算费星";
            this.算费星.Name = "算费星";
            // 
            // group1
            // 
            this.group1.Items.Add(this.button2);
            this.group1.Items.Add(this.button1);
            this.group1.Items.Add(this.报价维护);
            this.group1.Items.Add(this.button3);
            this.group1.Label = "资料维护";
            this.group1.Name = "group1";
            // 
            // button2
            // 
            this.button2.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button2.Image = global::nebula.Properties.Resources._205设置;
            this.button2.Label = "自动匹配设置";
            this.button2.Name = "button2";
            this.button2.ShowImage = true;
            this.button2.Click += new RibbonControlEventHandler(this.openMatchingStrategyFile);
            // 
            // button1
            // 
            this.button1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button1.Image = global::nebula.Properties.Resources.文件夹;
            this.button1.Label = "报价原文件";
            this.button1.Name = "button1";
            this.button1.ShowImage = true;
            this.button1.Click += new RibbonControlEventHandler(this.showFIleLocationSetWindows);
            // 
            // 报价维护
            // 
            this.报价维护.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.报价维护.Image = global::nebula.Properties.Resources.报价;
            this.报价维护.Label = "报价列表";
            this.报价维护.Name = "报价维护";
            this.报价维护.ShowImage = true;
            this.报价维护.Click += new RibbonControlEventHandler(this.openWindows);
            // 
            // button3
            // 
            this.button3.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button3.Image = global::nebula.Properties.Resources.核算;
            this.button3.Label = "报价算费";
            this.button3.Name = "button3";
            this.button3.ShowImage = true;
            this.button3.Click += new RibbonControlEventHandler(this.openSingleQuoteCalForm);
            // 
            // group3
            // 
            this.group3.Items.Add(this.button5);
            this.group3.Items.Add(this.button8);
            this.group3.Label = "激活与更新";
            this.group3.Name = "group3";
            // 
            // button5
            // 
            this.button5.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button5.Image = global::nebula.Properties.Resources.面付_激活_;
            this.button5.Label = "我要激活";
            this.button5.Name = "button5";
            this.button5.ShowImage = true;
            this.button5.Click += new RibbonControlEventHandler(this.openActiveAppForm);
            // 
            // button8
            // 
            this.button8.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button8.Image = global::nebula.Properties.Resources.更新;
            this.button8.Label = "检测更新";
            this.button8.Name = "button8";
            this.button8.ShowImage = true;
            this.button8.Click += new RibbonControlEventHandler(this.openVersionUpdateForm);
            // 
            // group4
            // 
            this.group4.Items.Add(this.gallery1);
            this.group4.Items.Add(this.button7);
            this.group4.Label = "关于";
            this.group4.Name = "group4";
            // 
            // gallery1
            // 
            this.gallery1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.gallery1.Image = global::nebula.Properties.Resources.教程;
            this.gallery1.Label = "帮助教程";
            this.gallery1.Name = "gallery1";
            this.gallery1.ShowImage = true;
            this.gallery1.Click += new RibbonControlEventHandler(this.openLink);
            // 
            // button7
            // 
            this.button7.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button7.Image = global::nebula.Properties.Resources.联系;
            this.button7.Label = "联系我们";
            this.button7.Name = "button7";
            this.button7.ShowImage = true;
            this.button7.Click += new RibbonControlEventHandler(this.openConnectUsForm);
            // 
            // nebula
            // 
            this.Name = "nebula";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.算费星);
            this.Load += new RibbonUIEventHandler(this.Ribbon1_Load);
            this.算费星.ResumeLayout(false);
            this.算费星.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order matters: folders first, then file copies into them, then initStrategyData,
        /// which opens the copied strategy workbook, then the menu.
        /// </summary>
        private void Ribbon1_Load(object sender, RibbonUIEventArgs e)
        {
            try
            {
                if (!Directory.Exists(quoteDefaultDirPath))
                {
                    // CreateDirectory also creates the missing parent folders, so this single call
                    // sets up the base quote-group folder as well.
                    Directory.CreateDirectory(quoteDefaultDirPath);
                }
                if (!Directory.Exists(templateDirPath))
                {
                    Directory.CreateDirectory(templateDirPath);
                }
                if (!File.Exists(strategyTemplateFilePath))
                {
                    // Uses BaseDirectory directly and relies on it ending with a separator;
                    // rootDirPath trims that separator before adding its own.
                    String source = AppDomain.CurrentDomain.BaseDirectory+"config\\MatchingStrategy.xlsx";
                    File.Copy(source, strategyTemplateFilePath);
                }

                if (!File.Exists(qutoeTemplateFilePath))
                {
                    String source = AppDomain.CurrentDomain.BaseDirectory + "config\\QuoteTemplate.xlsx";
                    File.Copy(source, qutoeTemplateFilePath);
                }
                if (!File.Exists(readmeFilePath))
                {
                    String source = AppDomain.CurrentDomain.BaseDirectory + "config\\注意事项.txt";
                    File.Copy(source, readmeFilePath);
                }

                initStrategyData();
                initMenu();
            }
            catch (Exception ex)
            {
                // The user sees the message, and the exception is still rethrown to the host
                // instead of being swallowed.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                throw;
            }
        }

        /**  初始化计费策略数据 */
        public static void initStrategyData()
        {
            // Opens the strategy workbook and reads only its first sheet.
            IWorkbook workbook = WorkbookFactory.Create(strategyTemplateFilePath);
            ISheet sheet = workbook.GetSheetAt(0);

            // 中间有空行时有内容的行数小于最后一行的行号, 按最后一行的行号读取
            int rowCount = sheet.LastRowNum + 1;
            // Data starts at row index 2, so the first two rows are treated as headers; rows
            // missing in the sheet come back null and are skipped.
            for (int i = 2; i < rowCount; i++)
            {
                var row = sheet.GetRow(i);
                if (row == null)
                {
                    continue;
                }
                // Only columns 0 to 4 are read, one per list; cells that are absent, null, empty
                // or whitespace-only add nothing. Each call appends to the static lists without
                // clearing them first.
                for (int j = 0; j < 5; j++)
                {
                    string value = row.GetCell(j) != null ? row.GetCell(j).StringCellValue : null;
                    if (value == null )
                    {
                        continue;
                    }
                    if (value.Trim().Equals(""))
                    {
                        continue;
                    }

                    switch (j)
                    {
                        case 0:
                            dstList.Add(value);
                            break;
                        case 1:
                            wgtList.Add(value);
                            break;
                        case 2:
                            mnyList.Add(value);
                            break;
                        case 3:
                            cdiList.Add(value);
                            break;
                        case 4:
                            expList.Add(value);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 打开文件保存路径的目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showFIleLocationSetWindows(object sender, RibbonControlEventArgs e)
        {
            // Passing a folder or file path to Process.Start relies on shell execution to open it
            // in Explorer or in the associated program.
            Process.Start(quoteDefaultDirPath);
        }

        private void openMatchingStrategyFile(object sender, RibbonControlEventArgs e)
        {
            Process.Start(strategyTemplateFilePath);
        }

      
        private void openWindows(object sender, RibbonControlEventArgs e)
        {
            QuoteList quoteList = new QuoteList();
            quoteList.Show();
        }

        private void openSingleQuoteCalForm(object sender, RibbonControlEventArgs e)
        {
            SingleQuoteCal singleQuoteCalFrm = new SingleQuoteCal();
            singleQuoteCalFrm.Show();
        }

        private void openActiveAppForm(object sender, RibbonControlEventArgs e)
        {
            // isActive makes a blocking network call, and any failure there is not caught in this
            // handler.
            if (isActive())
            {
                System.Windows.Forms.MessageBox.Show("您已激活成功！");
                return;
            }
             
            // The device code is the 32-character MD5 hex of the adapter address, and it is sent
            // as a query parameter.
            Process.Start("https://activation.example/sfx?deviceCode="+MD5Encrypt32(GetMacAddress()));
        }

        private void openVersionUpdateForm(object sender, RibbonControlEventArgs e)
        {
            VersionUpdate versionUpdateFrm = new VersionUpdate();
            versionUpdateFrm.Show();
        }

        /**1位进位 */
        public static double oPointOneCarry(double unHandleNum)
        {
            // Zero is returned as is, skipping the string split below.
            if (unHandleNum == 0)
            {
                return unHandleNum;
            }

            // The value is formatted with three decimals, so it rounds to thousandths first. For
            // 2.345 the fraction part is "345".
            string unHandleNumStr  = new decimal(unHandleNum).ToString("#0.000");
            String[] tonumarr = unHandleNumStr.Split('.');
            double tenNumVal = Double.Parse(tonumarr[1]);
            //存在小数部分整十整百等十等百情况后部分占0 则无需调整返回
            if (tenNumVal % 100 == 0)
            {
                // Only the first decimal is non-zero, for example 2.300, so the value is already
                // on a tenth.
                return unHandleNum;
            }
            //取出小数点后第一个数进一位
            int tonumNumInt = ((int.Parse(tonumarr[1].Substring(0, 1))) * 100) + 100;
            // A first decimal of 9 gives 1000, meaning a carry into the integer part. 2.950
            // becomes 3.0.
            if (tonumNumInt == 1000)
            {
                return Double.Parse(tonumarr[0]) + 1.0;
            }
            // For 2.345 the first decimal 3 gives 400, so the string "2.400" parses to 2.4; 2.050
            // becomes 2.1.
            return Double.Parse(tonumarr[0] + "." + tonumNumInt.ToString());
        }

        /** 0.5进位 */
        public static double oPointFiveCarry(double unHandleNum)
        {
            double resNum = 0.0;
            if (unHandleNum == 0)
            {
                return resNum;
            }

            string unHandleNumStr = new decimal(unHandleNum).ToString("#0.000");
            String[] tonumarr = unHandleNumStr.Split('.');
            double tenNumVal = Double.Parse(tonumarr[1]);
            // The fraction is read as thousandths: 0 or 500 means the value is already a whole or
            // a half.
            if (tenNumVal == 0 || tenNumVal == 500)
            {
                resNum = unHandleNum;
            }
            else if (tenNumVal > 0 && tenNumVal < 500)
            {
                // 2.300 has fraction 300, so it becomes 2 + 0.5 = 2.5.
                resNum = Double.Parse(tonumarr[0]) + Double.Parse("0.50");
            }
            else if (tenNumVal > 500)
            {
                // 2.700 has fraction 700, so it rounds up to 3.0.
                resNum = Double.Parse(tonumarr[0]) + 1.0;
            }

            return resNum;
        }

        /**根据step现实重量价格 */
        public static decimal stepCarry(double weight, double step,decimal price)
        {
            if (weight == 0 )
            {
                return decimal.Zero;
            }

            int singelWgtCarryCount = 1;
            double rate = weight / step;
            // Any weight up to one step is charged a single step. A weight of 0.3 with step 0.5
            // costs 1 × price.
            if (rate <= 1)
            {
                singelWgtCarryCount = 1;
            }
            else
            {
                int cnt = (int)(weight / step);
                // A partial step counts as a full one. Weight 2.3 with step 0.5 gives cnt 4 plus a
                // remainder, so 5 × price.
                singelWgtCarryCount = weight % step == 0 ? cnt : cnt + 1;
            }

            return new decimal(singelWgtCarryCount) * price;
        }

        /********以下是软件验证相关方法**************/
        /********以下是软件验证相关方法**************/
        /********以下是软件验证相关方法**************/
        /********以下是软件验证相关方法**************/
        /********以下是软件验证相关方法**************/
        /********以下是软件验证相关方法**************/
        /********以下是软件验证相关方法**************/
        /********以下是软件验证相关方法**************/
        /********以下是软件验证相关方法**************/


        /// <summary>
        /// 获取本机的MAC地址
        /// </summary>
        /// <returns>MAC地址</returns>
        public static string GetMacAddress()
        {
            try
            {
                //获取网卡硬件地址
                string mac = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Takes the first adapter with IP enabled and stops there; with no such
                    // adapter the result stays an empty string.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        mac = mo["MacAddress"].ToString();
                        break;
                    }
                }
                moc = null;
                mc = null;
                return mac;
            }
            catch
            {
                // Any WMI failure gives this fixed text, so every such machine hashes to the same
                // device code.
                return "unknow";
            }            
        }

        /**
         * MD5函数
         *
         * @param password 原始字符串
         * @return MD5结果
         */
        public static String MD5Encrypt32(String password)
        {
            String pwd = string.Empty;
            // 实例化一个md5对像
            MD5 md5 = MD5.Create();
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] s = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            for (int i = 0; i < s.Length; i++)
            {
                // 将得到的字符串使用十六进制类型格式。格式后的字符是小写的字母，如果使用大写（X）则格式后的字符是大写字符 
                pwd = pwd + s[i].ToString("x2");
            }
            return pwd;
        }
        
        /*
       * Get请求
       */
        public static string HttpGet(string url)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            // A null Proxy sends the request directly, bypassing the system proxy setting; the
            // timeout is 20000 ms.
            httpWebRequest.Proxy = null;
            httpWebRequest.Method = "GET";
            httpWebRequest.Timeout = 20000;
            // GetResponse throws on a timeout or a non-success status, and this method does not
            // catch it.
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
            string responseContent = streamReader.ReadToEnd();
            streamReader.Close();
            httpWebResponse.Close();
            return responseContent;
        }

        /** Post请求
         *
        */
        public static string HttpPost(string url, string data)
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            byte[] bytes = Encoding.UTF8.GetBytes(data);
            httpWebRequest.Proxy = null;
            httpWebRequest.ContentType = "application/json";
            // ContentLength must be set before the request stream is opened and the body bytes are
            // written.
            httpWebRequest.ContentLength = bytes.Length;
            httpWebRequest.Method = "POST";
            httpWebRequest.Timeout = 20000;
 
            // The JSON body is written as UTF-8 bytes; the response body is then read as UTF-8
            // text.
            Stream stream = httpWebRequest.GetRequestStream();
            stream.Write(bytes, 0, bytes.Length);
 
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
            string responseContent = streamReader.ReadToEnd();
            streamReader.Close();
            httpWebResponse.Close();
            httpWebRequest.Abort();
 
            return responseContent;
        }

        public static bool isActive()
        {
            string url = serverUrl + "/chargapp/tools/excelAddIn/isActive";
            Dictionary<string,string> param = new Dictionary<string, string>();
            param.Add("mac",GetMacAddress());
            // The body is a JSON object with a single "mac" key holding the adapter address.
            String res = HttpPost(url,Newtonsoft.Json.JsonConvert.SerializeObject(param));
            // Only a response body exactly equal to "true" counts as active; any other text,
            // including different case or surrounding whitespace, gives false.
            return "true".Equals(res);
        }

        private void openConnectUsForm(object sender, RibbonControlEventArgs e)
        {
            ContactUsForm contactUsFrm = new ContactUsForm();
            contactUsFrm.Show();
        }

        /** 初始化菜单 */
        private void initMenu()
        {
            // Each item stores its target web address in Tag, which openLink reads when the
            // gallery is clicked.
            RibbonDropDownItem installAndActive = Globals.Ribbons.Ribbon1.Factory.CreateRibbonDropDownItem();
            installAndActive.Label = "安装与激活";
            installAndActive.Tag = "https://www.bilibili.com/video/BV1kL4y1H7uR/";
            RibbonDropDownItem policyExcel = Globals.Ribbons.Ribbon1.Factory.CreateRibbonDropDownItem();
            policyExcel.Label = "报价维护与试算";
            policyExcel.Tag = "https://www.bilibili.com/video/BV1hg411w7Pe/";
            RibbonDropDownItem singelCustomerCal = Globals.Ribbons.Ribbon1.Factory.CreateRibbonDropDownItem();
            singelCustomerCal.Label = "单个客户算费";
            singelCustomerCal.Tag = "https://www.bilibili.com/video/BV1sR4y1x7Na/";
            RibbonDropDownItem multipleCustomerCal = Globals.Ribbons.Ribbon1.Factory.CreateRibbonDropDownItem();
            multipleCustomerCal.Label = "多个客户批量算费";
            multipleCustomerCal.Tag = "https://www.bilibili.com/video/BV1Mg411w7y8/";
            gallery1.Items.Add(installAndActive);
            gallery1.Items.Add(policyExcel);
            gallery1.Items.Add(singelCustomerCal);
            gallery1.Items.Add(multipleCustomerCal);
        }

        private void openLink(object sender, RibbonControlEventArgs e)
        {
            // Opens the selected item's Tag with the default browser through shell execution.
            Process.Start(gallery1.SelectedItem.Tag.ToString());
        }
    }
}
