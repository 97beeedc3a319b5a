/*
 * Fills in freight fees in a waybill Excel file using a quote workbook picked from a tree.
 * InitQuoteTree lists each folder under nebula.quoteBaseDirPath with its files and stores each
 * file's full path in the node Tag. CalWaybillFee reads the waybill's first sheet with NPOI and
 * finds the columns by header text through findColumn. It then loads the selected quote workbook
 * and picks a sheet per row. findFee scans that sheet for the destination and delegates to
 * QuoteList.calQuoteFee. The waybill is then overwritten in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using NPOI.SS.UserModel;

namespace nebula
{
    /// <summary>
    /// 报价算费Winform：用选中的报价给运单文件逐行算费
    /// </summary>
    public partial class SingleQuoteCal : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public SingleQuoteCal()
        {
            InitializeComponent();
            this.InitQuoteTree();
        }

        /// <summary>
        /// 加载所有文件夹及其中的报价
        /// </summary>
        public void InitQuoteTree()
        {
            // Clearing first lets this be called again without duplicating nodes.
            QuoteTree.Nodes.Clear();
            // Only one folder level is read: files lying directly in the base folder and deeper
            // subfolders are not listed.
            foreach (DirectoryInfo dir in new DirectoryInfo(nebula.quoteBaseDirPath).GetDirectories())
            {
                TreeNode dirNode = new TreeNode(dir.Name);
                foreach (FileInfo file in dir.GetFiles())
                {
                    // 防止office创建临时文件被加载进去
                    if (file.Name.StartsWith("~$"))
                    {
                        continue;
                    }
                    TreeNode fileNode = new TreeNode(file.Name);
                    // Only file nodes get a Tag; CalWaybillFee uses a null Tag to reject folder
                    // nodes and opens this path directly.
                    fileNode.Tag = file.FullName;
                    dirNode.Nodes.Add(fileNode);
                }
                QuoteTree.Nodes.Add(dirNode);
            }
            QuoteTree.ExpandAll();
        }

        /// <summary>
        /// 选择运单文件
        /// </summary>
        private void SelectWaybillFile(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps the previously chosen path.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FilePathText.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// 按自动匹配设置中的标题查找运单的列, 找不到返回-1
        /// </summary>
        private static int findColumn(IRow titleRow, params List<string>[] titleLists)
        {
            // Scans cells left to right and returns the first whose trimmed text is in any of the
            // lists, with exact, case-sensitive matching; a null title row throws
            // NullReferenceException.
            foreach (ICell cell in titleRow.Cells)
            {
                string title = cell.ToString().Trim();
                if (titleLists.Any(list => list.Contains(title)))
                {
                    return cell.ColumnIndex;
                }
            }
            return -1;
        }

        /// <summary>
        /// 在报价表中找到包含该目的地的行并计算费用, 没有则返回null
        /// </summary>
        private static double? findFee(ISheet quoteSheet, string destination, string weightStr)
        {
            // Row 0 of the quote sheet is the header passed to calQuoteFee for every candidate
            // row.
            List<ICell> titleCells = quoteSheet.GetRow(0).Cells;
            for (int i = 1; i <= quoteSheet.LastRowNum; i++)
            {
                IRow quoteRow = quoteSheet.GetRow(i);
                if (quoteRow == null || quoteRow.GetCell(0) == null)
                {
                    continue;
                }
                // Column 0 holds space-separated destinations: "北京 天津" matches "天津" but not "天津市".
                if (!quoteRow.GetCell(0).StringCellValue.Split(' ').Contains(destination))
                {
                    continue;
                }
                double weight;
                double? fee = QuoteList.calQuoteFee(quoteRow, titleCells, weightStr, out weight);
                // The first matching row that yields a fee wins; a null result moves on to later
                // rows with the same destination.
                if (fee != null)
                {
                    return fee;
                }
            }
            return null;
        }

        /// <summary>
        /// 算费：把每一行的运费写入运单文件的费用列
        /// </summary>
        private void CalWaybillFee(object sender, EventArgs e)
        {
            // A null Tag means a folder node was selected.
            if (QuoteTree.SelectedNode == null || QuoteTree.SelectedNode.Tag == null)
            {
                MessageBox.Show("请先选择一个报价");
                return;
            }
            string waybillPath = FilePathText.Text;
            if (string.IsNullOrEmpty(waybillPath))
            {
                MessageBox.Show("请先选择需要算费的运单文件");
                return;
            }
            try
            {
                IWorkbook waybill;
                // The stream is closed once the workbook is in memory, so the same path can be
                // rewritten at the end.
                using (FileStream stream = File.OpenRead(waybillPath))
                {
                    waybill = WorkbookFactory.Create(stream);
                }
                ISheet sheet = waybill.GetSheetAt(0);
                IRow titleRow = sheet.GetRow(0);
                int dstCol = findColumn(titleRow, nebula.dstList, nebula.cdiList);
                int wgtCol = findColumn(titleRow, nebula.wgtList);
                int mnyCol = findColumn(titleRow, nebula.mnyList);
                int expCol = findColumn(titleRow, nebula.expList);
                // Destination and weight columns are required; the fee column and the express
                // column are optional.
                if (dstCol < 0)
                {
                    MessageBox.Show("运单中没有找到目的地列，请在自动匹配设置中添加该列的标题");
                    return;
                }
                if (wgtCol < 0)
                {
                    MessageBox.Show("运单中没有找到重量列，请在自动匹配设置中添加该列的标题");
                    return;
                }
                // 没有费用列时在最后一列后面加上
                if (mnyCol < 0)
                {
                    // LastCellNum is one past the last cell index, so with headers in A to E the
                    // new header goes in F, titled with the first mnyList entry.
                    mnyCol = titleRow.LastCellNum;
                    titleRow.CreateCell(mnyCol).SetCellValue(nebula.mnyList[0]);
                }

                IWorkbook quote;
                using (FileStream stream = File.OpenRead(QuoteTree.SelectedNode.Tag.ToString()))
                {
                    quote = WorkbookFactory.Create(stream);
                }
                // 默认使用第一个不是面单费用的报价表
                ISheet defaultSheet = null;
                // Stops at the first sheet not named 面单费用; if none qualifies, defaultSheet stays
                // null.
                for (int i = 0; i < quote.NumberOfSheets && defaultSheet == null; i++)
                {
                    if (!quote.GetSheetAt(i).SheetName.Equals("面单费用"))
                    {
                        defaultSheet = quote.GetSheetAt(i);
                    }
                }

                int feeCount = 0;
                // Starts at 1 because row 0 holds the headers.
                for (int j = 1; j <= sheet.LastRowNum; j++)
                {
                    IRow row = sheet.GetRow(j);
                    if (row == null || row.GetCell(dstCol) == null || row.GetCell(wgtCol) == null)
                    {
                        continue;
                    }
                    string destination = row.GetCell(dstCol).ToString().Trim();
                    string weightStr = row.GetCell(wgtCol).ToString().Trim();
                    if ("".Equals(destination) || "".Equals(weightStr))
                    {
                        continue;
                    }
                    // 有特快列时使用与其同名的报价表, 没有这个表时用默认的报价表
                    ISheet quoteSheet = null;
                    if (expCol >= 0 && row.GetCell(expCol) != null)
                    {
                        // GetSheet returns null for an unknown name, so the default sheet is used;
                        // e.g. express text "顺丰" selects a sheet named "顺丰" if one exists.
                        quoteSheet = quote.GetSheet(row.GetCell(expCol).ToString().Trim());
                    }
                    double? fee = findFee(quoteSheet ?? defaultSheet, destination, weightStr);
                    if (fee != null)
                    {
                        (row.GetCell(mnyCol) ?? row.CreateCell(mnyCol)).SetCellValue(fee.Value);
                        // Rows without a fee keep their old fee cell and are not counted.
                        feeCount++;
                    }
                }

                // FileMode.Create truncates the waybill and writes the whole workbook back to the
                // chosen file.
                using (FileStream stream = new FileStream(waybillPath, FileMode.Create))
                {
                    waybill.Write(stream);
                }
                MessageBox.Show("算费完成，共" + feeCount + "行算出运费");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // After the message the exception is rethrown and leaves the click handler.
                throw;
            }
        }
    }
}
