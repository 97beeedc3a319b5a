/*
 * Builds a quote workbook in the 运单组 quote folder and opens the single-quote form from the ribbon.
 * It then picks that quote in the tree, points the form at a waybill workbook and clicks
 * calculate, and finally reads the waybill back with NPOI to check the fees written. The quote has
 * a 标准 sheet and a 特快 sheet, and the waybill's 快递类型 column chooses between them for each row. The
 * refusal test checks that a missing column or a missing quote selection stops the run with one
 * message and writes no fee.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using Xunit;
using static nebula.Tests.AddIn;

namespace nebula.Tests
{
    public class SingleQuoteCalTests
    {
        private static List<string> Calculate(string waybill)
        {
            // The two rate rows share one layout, and the expected results trace through them: 1.5
            // at 上海 costs 7 on 标准 (5+2) and 14 on 特快 (10+4), and 0.5 in 江苏 costs 5.
            Workbook(QuoteDir("运单组") + "/快递.xlsx",
                Sheet("面单费用", QuoteTitles),
                Sheet("标准", QuoteTitles, new[] { "上海 江苏", "向上取整", "1", "5", null, "30", "5+2", "1" }),
                Sheet("特快", QuoteTitles, new[] { "上海", "向上取整", "1", "10", null, "30", "10+4", "1" }));
            Button("报价算费").PerformClick();
            SingleQuoteCal form = Open<SingleQuoteCal>();
            TreeView tree = Find<TreeView>(form, "QuoteTree");
            tree.SelectedNode = Node(tree, "运单组", "快递.xlsx");
            Find<TextBox>(form, "FilePathText").Text = waybill;
            return Messages(() => Click(form, "CalBtn"));
        }

        private static ISheet Read(string path)
        {
            using (FileStream stream = File.OpenRead(path)) return WorkbookFactory.Create(stream).GetSheetAt(0);
        }

        [Fact]
        public void Prices_each_waybill_row_with_the_chosen_quote()
        {
            Run(() =>
            {
                string waybill = Path.GetTempFileName() + ".xlsx";
                Workbook(waybill, Sheet("运单",
                    new[] { "单号", "收件省份", "计费重量", "快递类型" },
                    new[] { "1", "上海", "1.5", null },
                    new[] { "2", "上海", "1.5", "特快" },
                    new[] { "3", "火星", "1", null },
                    new[] { "4", "江苏", "0.5", "没有的表" }));
                // Row 3's destination 火星 matches no region, so only three rows are priced and its
                // fee cell stays empty. Row 4's unknown type 没有的表 is still priced, at 5 as on 标准.
                Assert.Equal(new[] { "算费完成，共3行算出运费" }, Calculate(waybill));
                ISheet sheet = Read(waybill);
                // With no fee column in the waybill, the fee goes to a new column at index 4,
                // after the last header, titled 运费.
                Assert.Equal("运费", sheet.GetRow(0).GetCell(4).StringCellValue);
                Assert.Equal(7, sheet.GetRow(1).GetCell(4).NumericCellValue);
                Assert.Equal(14, sheet.GetRow(2).GetCell(4).NumericCellValue);
                Assert.Null(sheet.GetRow(3).GetCell(4));
                Assert.Equal(5, sheet.GetRow(4).GetCell(4).NumericCellValue);
            });
        }

        [Fact]
        public void Refuses_without_quote_or_destination_or_weight_column()
        {
            Run(() =>
            {
                string waybill = Path.GetTempFileName() + ".xlsx";
                Workbook(waybill, Sheet("运单", new[] { "单号", "重量", "费用" }, new[] { "1", "2", null }));
                Assert.Equal(new[] { "运单中没有找到目的地列，请在自动匹配设置中添加该列的标题" }, Calculate(waybill));
                Workbook(waybill, Sheet("运单", new[] { "单号", "抵达国", "费用" }, new[] { "1", "上海", null }));
                Assert.Equal(new[] { "运单中没有找到重量列，请在自动匹配设置中添加该列的标题" }, Calculate(waybill));
                // The refused run writes nothing into the 费用 cell.
                Assert.Null(Read(waybill).GetRow(1).GetCell(2));

                Button("报价算费").PerformClick();
                Find<TextBox>(Open<SingleQuoteCal>(), "FilePathText").Text = waybill;
                // A freshly opened form with no tree node selected refuses with this one message,
                // even though a waybill path is set.
                Assert.Equal(new[] { "请先选择一个报价" }, Messages(() => Click(Open<SingleQuoteCal>(), "CalBtn")));
            });
        }
    }
}
