/*
 * Shows quote workbooks in a tree, grouped by the subfolders of a base directory, and prices lines
 * of "destination weight" pairs against the selected workbook or folder. InitBaseInfo builds the
 * full tree from disk, skipping "~$" lock files. SubmitSearchBtn rebuilds the tree with only the
 * file names that contain a keyword. preCalEvent checks the input, maps the selected node back to
 * files by comparing node text with folder and file names, and calls processSingleQuote for each
 * file. processSingleQuote reads every sheet with NPOI and calls calQuoteFee for each row whose
 * first column lists a typed destination. The add, rename, delete and copy buttons open separate
 * forms and pass them nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using System.Diagnostics;

using NPOI.XWPF.UserModel;
using NPOI.Util;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.Util;
using ICell = NPOI.SS.UserModel.ICell;
using System.Text;

namespace nebula
{
    public partial class QuoteList : Form
    {

        /// <summary>
        /// Static, so it is created once when the class is first used. Every tree rebuild, fee
        /// lookup and file open finds folders and files by matching names under this directory.
        /// </summary>
        public static DirectoryInfo quoteWorkDir = new DirectoryInfo(nebula.quoteBaseDirPath);
        

        /// <summary>
        /// Assigned in the constructor, so it refers to the most recently created form. Being
        /// static, it can be reached without passing the instance around.
        /// </summary>
        public static QuoteList quoteList;

              
        
        public QuoteList()
        {
            // This is set before the controls exist, so it already refers to this instance even if
            // InitBaseInfo throws.
            quoteList = this;
            InitializeComponent();
            // Replaces the two placeholder nodes that InitializeComponent adds with the real
            // folder listing.
            InitBaseInfo();
        }


        /// <summary>
        /// Reads only one level: subfolders of quoteWorkDir and the files directly inside them.
        /// Nested folders are not shown, and folders with no files still appear as empty nodes.
        /// Nodes get Text only, so later lookups compare Text with directory and file names.
        /// </summary>
        public void InitBaseInfo()
        {
            try
            {
                // Clearing first stops repeated calls, such as the one made for an empty search,
                // from adding duplicate nodes.
                QuoteTree.Nodes.Clear();
                DirectoryInfo[] dirInfo = quoteWorkDir.GetDirectories(); 
                foreach (DirectoryInfo dir in dirInfo)
                {
                    // 把文件夹添加到列表中
                    TreeNode dirNode = new TreeNode();
                    dirNode.Text = dir.Name;
                    // 查找该文件夹下面是否存在文件, 如果存在遍历添加
                    int fileArrLength = dir.GetFiles().Length;
                    if (fileArrLength > 0)
                    {
                        foreach (FileInfo file in dir.GetFiles())
                        {
                            TreeNode fileNode = new TreeNode();
                            if (file.Name.StartsWith("~$"))
                            {
                                continue; // 防止office创建临时文件被加载进去
                            }
                            fileNode.Text = file.Name;
                            dirNode.Nodes.Add(fileNode);
                        }
                    }

                    this.QuoteTree.Nodes.Add(dirNode);
                }
                // 默认初始化列表
                if (QuoteTree.Nodes.Count > 0)
                {
                    QuoteTree.SelectedNode = QuoteTree.Nodes[0];
                }
                QuoteTree.ExpandAll();
                // Turned off explicitly because the node selected above is a folder, and
                // SelectNodeText only allows renaming for file nodes.
                renameBtn.Enabled = false;
            }
            catch (Exception e1)
            {

                // The message is shown and the exception is rethrown, so a failure during
                // construction still leaves the constructor after the user has seen it.
                MessageBox.Show(e1.Message);
                throw;
            }
            

        }


        # region CRUD

        /// <summary>
        /// 打开新增文件夹窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openAddDirForm(object sender, EventArgs e)
        {
            // Shown modelessly. This method does not reload the tree afterwards.
            AddDirForm addDirForm = new AddDirForm();
            addDirForm.Show();

        }

        /// <summary>
        ///  新增报价树形控件结点
        /// </summary>
        /// <param name="nodeName"></param>
        public void addTreeNode(String nodeName) 
        {
            // Adds a top-level node only; no folder is created on disk here. Unlike InitBaseInfo,
            // it also sets Name and ToolTipText.
            TreeNode node1 = new TreeNode();
            node1.Text = nodeName;
            node1.Name = nodeName;
            node1.ToolTipText = nodeName;
            this.QuoteTree.Nodes.Add(node1);
            this.QuoteTree.Refresh();
        }

        /// <summary>
        /// 打开新增报价表单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openAddQuoteForm(object sender, EventArgs e)
        {// 判断文件夹是否存在, 不存在先创建文件夹
            // Counts the top-level nodes as the tree currently shows them. After a search with no
            // matches the tree is empty, so this refuses even when folders exist on disk.
            int nodeSize = this.QuoteTree.Nodes.Count;
            if (nodeSize == 0)
            {
                MessageBox.Show("文件夹不存在，请先创建一个文件夹");
                return;
            }
            AddQuoteFile addQuote = new AddQuoteFile();
            addQuote.Show();
        }

        /// <summary>
        /// 获取所有文件夹（父节点）的列表
        /// </summary>
        /// <returns></returns>
        public List<string> getAllParentNodeList()
        {
            // Returns folder names in tree order. After a filtered search this includes only the
            // folders that had matches.
            int size = QuoteTree.Nodes.Count;
            List<string> parentList = new List<string>();
            for (int i = 0; i < size; i++)
            {
                parentList.Add(QuoteTree.Nodes[i].Text);
            }
            return parentList;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectNodeText(object sender, TreeViewEventArgs e)
        {
            // A node with a Parent is a file. Top-level nodes are folders and cannot be renamed.
            if (QuoteTree.SelectedNode != null)
            {
                // 父节点下面的报价可重命名
                renameBtn.Enabled = QuoteTree.SelectedNode.Parent != null;
                // Shows the selected node's text, whether it is a file or a folder.
                SelectedDirName.Text = QuoteTree.SelectedNode.Text;
            }
            else
            {
                // 没有选中报价的时候重命名不可用
                renameBtn.Enabled = false;
            }
        }

        /// <summary>
        /// 提交搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SubmitSearchBtn(object sender, EventArgs e)
        {
            string searchKeyword = QuoteSearchText.Text;
            // An empty keyword restores the full listing. A keyword made only of spaces is not
            // treated as empty; it filters by that substring.
            if (searchKeyword == null || "".Equals(searchKeyword)) 
            {
                InitBaseInfo();
            } else
            {
                
               
                this.QuoteTree.Nodes.Clear();

                DirectoryInfo[] dirInfo = quoteWorkDir.GetDirectories();
                foreach (DirectoryInfo dir in dirInfo)
                {
                    // 把文件夹添加到列表中
                    TreeNode dirNode = new TreeNode();
                    dirNode.Text = dir.Name;
                    // 查找该文件夹下面是否存在文件, 如果存在遍历添加
                    int fileArrLength = dir.GetFiles().Length;
                    if (fileArrLength > 0)
                    {

                        foreach (FileInfo file in dir.GetFiles())
                        {
                            // Contains is ordinal and case-sensitive and looks at the full file
                            // name, extension included, so a keyword such as "xls" matches every
                            // workbook file.
                            if (!file.Name.Contains(searchKeyword) || file.Name.StartsWith("~$")) 
                            {
                                continue;
                            } 
                            TreeNode fileNode = new TreeNode();
                            fileNode.Text = file.Name;
                            dirNode.Nodes.Add(fileNode);
                        }
                        // 搜索到内容才显示文件夹, 并且选中默认报价
                        if (dirNode.Nodes.Count > 0)
                        {
                            this.QuoteTree.Nodes.Add(dirNode);
                        }
                       
                    }


                    
                }
                // 默认初始化列表
                if (QuoteTree.Nodes.Count == 0)
                {
                    // With nothing selected, the rename button would otherwise keep the state left
                    // by the previous selection.
                    renameBtn.Enabled = false;
                    return;
                }
                QuoteTree.SelectedNode = QuoteTree.Nodes[0];
                QuoteTree.ExpandAll();

            }
            
        }

        /// <summary>
        /// 打开重命名窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void openRenameNodeForm(object sender, EventArgs e)
        {
            // The rename form gets nothing from this form; it has to work out the current
            // selection itself.
            RenameNodeForm rename = new RenameNodeForm();
            rename.Show();
        }

        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteQuoteFile(object sender, EventArgs e)
        {
            // Opens a confirmation form; no file is deleted in this method.
            DeleteConfirmForm deleteForm = new DeleteConfirmForm();
            deleteForm.Show();

        }

        # endregion

        #region  处理报价

        /// <summary>
        /// 预报价提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessPreCalHint(object sender, EventArgs e)
        {
            // The hint label sits over the empty input box and is hidden as soon as any text is
            // typed.
            if (inputContent.Text.Length > 0)
            {
                preCalHint.Hide();
            }
            else
            {
                preCalHint.Show();
            }
        }
        /// <summary>
        /// 预计算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void preCalEvent(object sender, EventArgs e)
        {
            try
            {

                string inputText = inputContent.Text;
                // An empty box gets past this check. With no lines, each processed file still
                // writes its name and sheet names to the output, but no fee lines.
                if (inputText == null)
                {
                    MessageBox.Show("请填写目的省份和重量");
                    return;
                }
                // Lines split on "\r\n" and on "\n", the line breaks a multiline TextBox produces
                // on Windows and under Mono. Blank lines are dropped.
                string[] strArr = inputText.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string splitStr in strArr)
                {
                    // A line can hold several pairs separated by spaces. For example, "上海 2.6 北京
                    // 1" is two pairs, while "上海" alone has an odd token count and rejects the
                    // whole input before any file is read. Weights are not checked here; a
                    // non-numeric weight fails later in double.Parse.
                    string[] itemArr = splitStr.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    if (itemArr.Length % 2 != 0)
                    {
                        MessageBox.Show("'" + splitStr + "'格式错误\r\n请确认是否是【目的地 重量】的格式");
                        return;
                    }
                }


                // Checked only after the format check, so format errors are reported first.
                if (QuoteTree.SelectedNode == null)
                {
                    MessageBox.Show("请先选择需要算费的报价");
                    return;
                }
                // One builder collects the results for all files. Each processSingleQuote call
                // writes the running total to outputContent, so the box ends up showing every
                // file.
                StringBuilder sb = new StringBuilder();
                string nodeName = QuoteTree.SelectedNode.Text;

                // For a file node, look for the folder named after the parent node, then for the
                // file with the same name inside it.
                if (QuoteTree.SelectedNode.Parent != null)
                { // 获取文件
                    string parentNodeName = QuoteTree.SelectedNode.Parent.Text;
                    foreach (DirectoryInfo dir in quoteWorkDir.GetDirectories())
                    {
                        if (dir.Name.Equals(parentNodeName))
                        {
                            foreach (FileInfo file in dir.GetFiles())
                            {
                                // Any "~$" file found while scanning the folder stops the whole
                                // run, even one belonging to another workbook. Results already
                                // written for earlier files stay in the output box.
                                if (file.Name.StartsWith("~$"))
                                {
                                    MessageBox.Show("请先把文件【" + file.Name.Replace("~$", "") + "】关掉在进行算费操作");
                                    return;
                                }
                                if (file.Name.Equals(nodeName))
                                {
                                    sb.Append("\r\n");
                                    sb.Append(file.Name + "\r\n");
                                    processSingleQuote(sb, file.FullName);

                                }
                            }
                        }
                    }
                }
                else
                { // 如果不存在Parent，将nodeName作为dirName下所有文件一起查询出计算费用
                    // For a folder node, every file in the matching folder is priced, in
                    // enumeration order.
                    foreach (DirectoryInfo dir in quoteWorkDir.GetDirectories())
                    {
                        if (dir.Name.Equals(nodeName))
                        {
                            foreach (FileInfo file in dir.GetFiles())
                            {
                                if (file.Name.StartsWith("~$"))
                                {
                                    MessageBox.Show("请先把文件【" + file.Name.Replace("~$", "") + "】关掉在进行算费操作");
                                    return;
                                }
                                sb.Append("\r\n");
                                sb.Append(file.Name + "\r\n");
                                processSingleQuote(sb, file.FullName);
                            }
                        }
                    }
                }
            }
            catch (Exception e1)
            {

                // Exceptions rethrown by processSingleQuote end up here too. A failing file shows
                // its message twice and stops the files after it.
                MessageBox.Show(e1.Message);
            }
            


        }

        /// <summary>
        /// 获取费用
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="fullPath"></param>
        private void processSingleQuote(StringBuilder sb, string fullPath)
        {
            try
            {
                string inputText = inputContent.Text;
                String[] splitChar = new String[] { "\r\n", "\n" };
                // The input is split again here with the same separators, so these lines match the
                // ones preCalEvent checked.
                string[] strArr = inputText.Split(splitChar, StringSplitOptions.RemoveEmptyEntries);
                if (sb == null)
                {
                    sb = new StringBuilder();
                }
                // WorkbookFactory picks the workbook format by reading the file's contents.
                IWorkbook workbook = WorkbookFactory.Create(fullPath);

                int sheetCount = workbook.NumberOfSheets;
                for (int i = 0; i < sheetCount; i++)
                {
                    ISheet sheet = workbook.GetSheetAt(i);
                    String sheetName = sheet.SheetName;
                    // A sheet with this name is skipped. Every other sheet is treated as a rate
                    // table.
                    if (sheetName.Equals("面单费用"))
                    {
                        continue;
                    }
                    sb.Append("  " + sheetName + "\r\n");

                    // Row 0 holds the titles that calQuoteFee scans for weight-tier columns. Data
                    // rows start at index 1, and LastRowNum is inclusive.
                    int lastRowNum = sheet.LastRowNum;
                    List<ICell> titleCells = sheet.GetRow(0).Cells;
                    for (int j = 1; j <= lastRowNum; j++)
                    {
                        IRow dataRow = sheet.GetRow(j);
                        if (dataRow == null)
                        {
                            continue;
                        }
                        // 获取第一列
                        ICell nameCell = dataRow.GetCell(0);
                        if (nameCell == null) 
                        {
                            continue;
                        }

                        string destinations = nameCell.StringCellValue;
                        // The first column lists destinations separated by single spaces, and a
                        // typed destination must equal one of them exactly. For example, the cell
                        // "上海 江苏 浙江" matches the input pair "江苏 3".
                        string[] destinationArr = destinations.Split(' ');
                        foreach (string splitStr in strArr)
                        {
                            //匹配SplitStr
                            string[] itemArr = splitStr.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                            // Tokens 2k and 2k+1 form pair k. Input lines were already checked to
                            // have an even token count.
                            int pairCount = itemArr.Length / 2;
                            for (int k = 0; k < pairCount; k++)
                            {
                                // Every matching row adds a line, so a destination listed in
                                // several rows or sheets is priced once for each occurrence.
                                if (destinationArr.Contains(itemArr[2 * k]))
                                {
                                    string desStr = itemArr[2 * k];
                                    string weightStr = itemArr[2 * k + 1];
                                    double weight;
                                    // Null means no tier in this row fits the weight, and nothing
                                    // is written for that pair.
                                    double? sum = calQuoteFee(dataRow, titleCells, weightStr, out weight);
                                    if (sum != null)
                                    {
                                        // Prints the rounded weight, not the typed one. For
                                        // example: "    上海3kg = 12元".
                                        sb.Append("    " + desStr + weight.ToString() + "kg = " + sum.ToString() + "元\r\n");
                                    }

                                }
                            }

                        }
                    }
                }

                // Overwritten on each call with everything gathered so far.
                this.outputContent.Text = sb.ToString();

            }
            catch (Exception e1)
            {

                MessageBox.Show(e1.Message);
                // Rethrowing stops preCalEvent from going on to further files.
                throw;
            }
            
            
        }

        /// <summary>
        /// 按报价中的一行计算一个重量的费用, 报价列表算费与报价算费共用
        /// </summary>
        /// <param name="dataRow">报价行, 第一列是目的地, 第二列是备注</param>
        /// <param name="titleCells">报价表第一行的标题</param>
        /// <param name="weightStr">填写的重量</param>
        /// <param name="weight">按备注取整后的重量</param>
        /// <returns>费用, 该行没有可用的重量区间时返回null</returns>
        public static double? calQuoteFee(IRow dataRow, List<ICell> titleCells, string weightStr, out double weight)
        {
            ICell tierCell;

            ICell remarkCell;

            // 标题行只含有内容的单元格, 按列号查找标题, 中间有空白标题时后面的列不会错位
            int cellNum = titleCells.Count == 0 ? 0 : titleCells.Last().ColumnIndex + 1;
            // preWeight keeps the typed value for "!" tiers, while weight is rounded below.
            // Parsing uses the current culture and throws on non-numeric text.
            double preWeight = double.Parse(weightStr);
            weight = double.Parse(weightStr);

            remarkCell = dataRow.GetCell(1); // 获取备注第二列
            // The remark in column 1 sets the rounding. For a typed 2.6, 向上取整 gives 3 and 向下取整
            // gives 2. An unrecognised remark leaves the weight as typed.
            if(remarkCell != null && !string.IsNullOrEmpty(remarkCell.StringCellValue))
            {
                String remarkStr = remarkCell.StringCellValue;
                switch (remarkStr)
                {
                    case "四舍五入":
                        // Going through decimal makes a two-decimal midpoint round away from zero,
                        // so 2.345 becomes 2.35.
                        weight = (double)Math.Round((decimal)weight, 2, MidpointRounding.AwayFromZero);
                        break;
                    case "向上取整":
                        weight = Math.Ceiling(weight);
                        break;
                    case "向下取整":
                        weight = Math.Floor(weight);
                        break;
                    case "0.1进位":
                        weight = nebula.oPointOneCarry(weight);
                        break;
                    case "0.5进位":
                        weight = nebula.oPointFiveCarry(weight);
                        break;
                    default:
                        break;
                }

            }

            // Columns 0 and 1 hold destinations and the remark. Tiers are scanned left to right
            // and the first one whose bound is at least the compared weight wins, so bounds must
            // rise from left to right.
            for (int column = 2; column < cellNum; column++)
            {
                //如果不匹配跳出这次计算
                ICell titleCell = titleCells.FirstOrDefault(c => c.ColumnIndex == column);
                string title = titleCell == null ? "" : titleCell.StringCellValue;

                // Only columns whose title contains "重量" count as tier bounds. Price and
                // start-weight columns next to them are skipped by this test.
                if (!title.Trim().Contains("重量"))
                {
                    continue;
                }
                else
                {
                    // 如果不存在这个价格, 判断是否为"降序", 如果是,往前降级计算
                    tierCell = dataRow.GetCell(column);
                    // A missing or blank tier cell ends the scan; later tiers are never tried and
                    // the result is null.
                    if (tierCell == null)
                    {
                        break;
                    }
                    // Changes the cell type in the in-memory workbook so that numeric bounds can
                    // be read as text. Nothing is saved here.
                    tierCell.SetCellType(CellType.String);

                    String tierStr = tierCell.StringCellValue;
                    if (string.IsNullOrWhiteSpace(tierStr))
                    {
                        break;
                    }
                    // A tier marked with "!" is compared with the typed weight instead of the
                    // rounded one. For a typed 2.6 rounded up to 3, the tier "2.8" is skipped
                    // because 3 > 2.8, but "!2.8" matches because 2.6 ≤ 2.8.
                    bool descOrder = tierStr.Trim().Contains("!");
                    // 计算个首重量 如果是降序打折的接着判断, 并且用首重原始值计算
                    double compareWeight = (descOrder ? preWeight : weight);
                    String boundStr = descOrder ? tierStr.Trim().Replace("!", "") : tierStr;

                    // 找到的重量比区间小就跳过
                    double bound = double.Parse(boundStr);
                    // A bound equal to the weight matches. For example, a weight of 3 matches the
                    // bound 3.
                    if (bound < compareWeight)
                    {
                        continue;
                    }

                    double fromWeight = 1; // 起始公斤数
                    double weight_cost_mutil = 1; // 收费倍重
                    double fee = 0.0; // 费用
                    double extralFee = 0; // 额外费用
                    // 重量单元格往右移动1列就是价格
                    ICell priceCell = dataRow.GetCell(column + 1);
                    if (priceCell == null)
                    {
                        break;
                    }
                    priceCell.SetCellType(CellType.String);

                    string cellStr = priceCell.StringCellValue;
                    if (!cellStr.Contains("+"))
                    {
                        fee = double.Parse(cellStr);
                    }
                    else
                    {
                        //存在额外费用
                        string[] feeArr = cellStr.Split(new string[] { "+" }, StringSplitOptions.None);
                        fee = double.Parse(feeArr[0]);
                        extralFee = double.Parse(feeArr[1]);
                    }

                    // 起抛重量读取, 格式X+Y, X为持续重量, Y为收费重量
                    ICell preInitCell = dataRow.GetCell(column + 2);
                    if (preInitCell != null)
                    {

                        preInitCell.SetCellType(CellType.String);
                        if (!string.IsNullOrEmpty(preInitCell.StringCellValue))
                        {

                            string preDefStr = preInitCell.StringCellValue;
                            if (preDefStr.Contains("+"))
                            {
                                string[] preDefArr = preDefStr.Split(new string[] { "+" }, StringSplitOptions.None);
                            
                                fromWeight = double.Parse(preDefArr[0]);
                                weight_cost_mutil = double.Parse(preDefArr[1]);
                            }
                            else
                            {
                                fromWeight = double.Parse(preDefStr);
                            }
                        }
                    }

                    // 计算金额
                    double sum = (extralFee == 0) ? fee : fee + (weight - fromWeight) * extralFee / weight_cost_mutil;
                    return sum;
                }
            }
            // Reached when no tier column fits or the scan stopped at an empty cell.
            return null;
        }

        /// <summary>
        /// 使用Excel打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFile(object sender, MouseEventArgs e)
        {
            // For a folder node this stays empty and matches no directory name, so only file nodes
            // open anything.
            string parentNodeName = "";
            // 没有选中报价时不打开
            if (QuoteTree.SelectedNode == null)
            {
                return;
            }
            if (QuoteTree.SelectedNode.Parent != null)
            {
                parentNodeName = QuoteTree.SelectedNode.Parent.Text;
            }
            string nodeName = QuoteTree.SelectedNode.Text;
            foreach (DirectoryInfo dir in quoteWorkDir.GetDirectories())
            {
                if (dir.Name.Equals(parentNodeName))
                {
                    foreach (FileInfo file in dir.GetFiles())
                    {
                        if (file.Name.Equals(nodeName))
                        {
                            Process.Start(file.FullName);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 重命名报价单名字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFileRenameForm(object sender, EventArgs e)
        {
            RenameQuoteFileNameForm rename = new RenameQuoteFileNameForm();
            rename.Show();
        }

        #endregion
    }
}
