/*
 * Drives the quote list window through ribbon and form buttons, and checks both the tree it shows
 * and the files on disk. Every test body runs inside AddIn.Run, on the one UI thread where the
 * add-in was loaded. All tests share one quote base folder, so each test uses its own folder name.
 * Dialogs are reached with Open and Find, and message boxes are captured with Messages, which also
 * keeps a box from blocking the thread.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static nebula.Tests.AddIn;

namespace nebula.Tests
{
    public class QuoteListTests
    {
        private static QuoteList OpenQuoteList()
        {
            // Relies on the click storing the window in the static QuoteList.quoteList; the test
            // then works on that instance.
            Button("报价列表").PerformClick();
            return QuoteList.quoteList;
        }

        private static string[] Children(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void List_and_search_show_folders_and_their_quotes()
        {
            Run(() =>
            {
                // Two quotes and an Excel lock file with the ~$ prefix; the expected children
                // leave the lock file out.
                string dir = QuoteDir("默认组");
                Workbook(dir + "/甲报价.xlsx", Sheet("标准", QuoteTitles));
                Workbook(dir + "/乙报价.xlsx", Sheet("标准", QuoteTitles));
                File.WriteAllText(dir + "/~$甲报价.xlsx", "");
                QuoteList list = OpenQuoteList();
                // Sorted because only the set of names is asserted, not the tree's order.
                Assert.Equal(new[] { "乙报价.xlsx", "甲报价.xlsx" }, Children(Node(list.QuoteTree, "默认组")).OrderBy(n => n));

                list.QuoteSearchText.Text = "乙报";
                list.QuoteSearchBtn.PerformClick();
                // Only folders that hold a match stay, so just 默认组 remains even though other tests
                // put folders in the same base.
                Assert.Single(list.QuoteTree.Nodes);
                Assert.Equal(new[] { "乙报价.xlsx" }, Children(Node(list.QuoteTree, "默认组")));

                // A node is selected first, so the search must clear it: with no match the tree
                // empties and the rename button turns off.
                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "默认组", "乙报价.xlsx");
                list.QuoteSearchText.Text = "无此报价";
                list.QuoteSearchBtn.PerformClick();
                Assert.Empty(list.QuoteTree.Nodes);
                Assert.False(list.renameBtn.Enabled);

                // Searching with empty text restores the full listing.
                list.QuoteSearchText.Text = "";
                list.QuoteSearchBtn.PerformClick();
                Assert.Equal(2, Children(Node(list.QuoteTree, "默认组")).Length);
            });
        }

        [Fact]
        public void Add_rename_copy_and_delete_quotes()
        {
            Run(() =>
            {
                QuoteList list = OpenQuoteList();
                string dir = QuoteDir("维护组");

                // button1 opens the new-folder form; submitting creates the directory and adds a
                // top-level node for it.
                list.button1.PerformClick();
                Find<TextBox>(Open<AddDirForm>(), "DirNameText").Text = "维护组";
                Click(Open<AddDirForm>(), "AddDirSubmitBtn");
                Assert.True(Directory.Exists(dir));
                Assert.NotNull(Node(list.QuoteTree, "维护组"));

                // button2 opens the new-quote form; the new file has to be a byte-for-byte copy of
                // the template file.
                list.button2.PerformClick();
                Find<ComboBox>(Open<AddQuoteFile>(), "DirComboBox").SelectedItem = "维护组";
                Find<TextBox>(Open<AddQuoteFile>(), "QuoteNameText").Text = "新报价";
                Click(Open<AddQuoteFile>(), "AddQuoteSubmitBtn");
                Assert.Equal(File.ReadAllBytes(nebula.qutoeTemplateFilePath), File.ReadAllBytes(dir + "/新报价.xlsx"));

                // The typed name has no extension, yet the renamed file is expected as 改名报价.xlsx.
                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "维护组", "新报价.xlsx");
                list.renameBtn.PerformClick();
                Find<TextBox>(Open<RenameNodeForm>(), "RenameText").Text = "改名报价";
                Click(Open<RenameNodeForm>(), "RenameSubmitBtn");
                Assert.False(File.Exists(dir + "/新报价.xlsx"));
                Assert.True(File.Exists(dir + "/改名报价.xlsx"));

                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "维护组", "改名报价.xlsx");
                list.copyFileBtn.PerformClick();
                Find<TextBox>(Open<RenameQuoteFileNameForm>(), "CopyNameText").Text = "复制报价";
                Click(Open<RenameQuoteFileNameForm>(), "CopySubmitBtn");
                Assert.Equal(new[] { "复制报价.xlsx", "改名报价.xlsx" }, Children(Node(list.QuoteTree, "维护组")).OrderBy(n => n));

                // Deleting a file goes through the confirmation form; only the copy remains
                // afterwards.
                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "维护组", "改名报价.xlsx");
                list.DeleteBtn.PerformClick();
                Click(Open<DeleteConfirmForm>(), "YesBtn");
                Assert.Equal(new[] { "复制报价.xlsx" }, Directory.GetFiles(dir).Select(Path.GetFileName));

                // Deleting a folder removes it even though it still holds 复制报价.xlsx, and its node
                // disappears.
                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "维护组");
                list.DeleteBtn.PerformClick();
                Click(Open<DeleteConfirmForm>(), "YesBtn");
                Assert.False(Directory.Exists(dir));
                Assert.DoesNotContain("维护组", list.QuoteTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            });
        }

        [Fact]
        public void Forms_refuse_empty_or_existing_names_open_quotes_and_no_selection()
        {
            Run(() =>
            {
                // Two existing quotes let add, rename and copy each hit a taken name; 已有 is
                // selected, so rename and copy act on it.
                Workbook(QuoteDir("拒绝组") + "/已有.xlsx", Sheet("标准", QuoteTitles));
                Workbook(QuoteDir("拒绝组") + "/别的.xlsx", Sheet("标准", QuoteTitles));
                QuoteList list = OpenQuoteList();
                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "拒绝组", "已有.xlsx");

                list.button1.PerformClick();
                // A refused submit must leave the form open, because the next lines fill in and
                // submit the same form again.
                Assert.Equal(new[] { "请填写文件夹名称" }, Messages(() => Click(Open<AddDirForm>(), "AddDirSubmitBtn")));
                Find<TextBox>(Open<AddDirForm>(), "DirNameText").Text = "拒绝组";
                Assert.Equal(new[] { "文件夹【拒绝组】已存在" }, Messages(() => Click(Open<AddDirForm>(), "AddDirSubmitBtn")));

                // With neither folder nor name chosen, the message is about the name.
                list.button2.PerformClick();
                Assert.Equal(new[] { "请填写报价名称" }, Messages(() => Click(Open<AddQuoteFile>(), "AddQuoteSubmitBtn")));
                Find<ComboBox>(Open<AddQuoteFile>(), "DirComboBox").SelectedItem = "拒绝组";
                Find<TextBox>(Open<AddQuoteFile>(), "QuoteNameText").Text = "已有";
                Assert.Equal(new[] { "报价【已有】已存在" }, Messages(() => Click(Open<AddQuoteFile>(), "AddQuoteSubmitBtn")));

                // Renaming the selected 已有.xlsx to 别的 collides with the other quote.
                list.renameBtn.PerformClick();
                Assert.Equal(new[] { "请填写需要新的名称" }, Messages(() => Click(Open<RenameNodeForm>(), "RenameSubmitBtn")));
                Find<TextBox>(Open<RenameNodeForm>(), "RenameText").Text = "别的";
                Assert.Equal(new[] { "报价【别的】已存在" }, Messages(() => Click(Open<RenameNodeForm>(), "RenameSubmitBtn")));
                // 报价在 Excel 中打开着：不论锁文件在目录中排在前后，都先提示关闭，不改名
                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "拒绝组", "别的.xlsx");
                // The lock file appears after the rename form is already open, so the check has to
                // happen at submit time.
                File.WriteAllText(QuoteDir("拒绝组") + "/~$别的.xlsx", "");
                Find<TextBox>(Open<RenameNodeForm>(), "RenameText").Text = "改名";
                Assert.Equal(new[] { "重命名之前请先把【别的.xlsx】文件关闭" }, Messages(() => Click(Open<RenameNodeForm>(), "RenameSubmitBtn")));
                // Removed so that the final directory listing holds only the two quotes.
                File.Delete(QuoteDir("拒绝组") + "/~$别的.xlsx");

                list.copyFileBtn.PerformClick();
                Assert.Equal(new[] { "请填写新报价的名称" }, Messages(() => Click(Open<RenameQuoteFileNameForm>(), "CopySubmitBtn")));
                Find<TextBox>(Open<RenameQuoteFileNameForm>(), "CopyNameText").Text = "已有";
                Assert.Equal(new[] { "报价【已有】已存在" }, Messages(() => Click(Open<RenameQuoteFileNameForm>(), "CopySubmitBtn")));
                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "拒绝组");
                // The folder is selected while the copy form is still open, so copy reads the
                // selection at submit time and refuses a folder.
                Assert.Equal(new[] { "请先选择需要复制的报价" }, Messages(() => Click(Open<RenameQuoteFileNameForm>(), "CopySubmitBtn")));

                // Windows 上搜索不到报价时树被清空，没有选中的结点
                list.QuoteTree.SelectedNode = null;
                // Calculating with nothing selected is refused with a message.
                Assert.Equal(new[] { "请先选择需要算费的报价" }, Messages(() => list.CalBtn.PerformClick()));
                // The protected OnMouseDoubleClick is invoked by reflection. It runs outside
                // Messages, so it must not show a message box, which would block this thread for
                // good.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(list.QuoteTree, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
                // The delete form still opens with no selection; its Yes button is what refuses.
                list.DeleteBtn.PerformClick();
                Assert.Equal(new[] { "请先选择需要删除的报价" }, Messages(() => Click(Open<DeleteConfirmForm>(), "YesBtn")));
                // None of the refused actions changed the folder.
                Assert.Equal(new[] { "别的.xlsx", "已有.xlsx" }, Directory.GetFiles(QuoteDir("拒绝组")).Select(Path.GetFileName).OrderBy(n => n));
            });
        }

        /// <summary>
        /// A title row, then one row per rounding remark. "上海 江苏" in one cell covers both names,
        /// and the 广州 row has only seven cells and a ! before its first weight.
        /// </summary>
        private static readonly string[][] FeeRows =
        {
            QuoteTitles,
            new[] { "上海 江苏", "四舍五入", "1", "5", null, "30", "5+2", "1" },
            new[] { "北京", "向上取整", "1", "5", null, "30", "5+2", "1+0.5" },
            new[] { "天津", "向下取整", "1", "5", null, "30", "5+2", "1" },
            new[] { "重庆", "0.1进位", "1", "5", null, "30", "5+2", "1" },
            new[] { "成都", "0.5进位", "1", "5", null, "30", "5+2", "1" },
            new[] { "广州", "向下取整", "!1", "5", null, "30", "8" },
        };

        [Fact]
        public void Pricing_a_quote_applies_tiers_remarks_and_extra_fees()
        {
            Run(() =>
            {
                // The 面单费用 sheet holds only titles, and no section for it appears in the expected
                // output.
                Workbook(QuoteDir("算费组") + "/报价.xlsx", Sheet("面单费用", QuoteTitles), Sheet("标准", FeeRows));
                QuoteList list = OpenQuoteList();
                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "算费组", "报价.xlsx");
                // Mono 的多行文本框以 "\n" 换行
                list.inputContent.Text = "上海 0.5 江苏  2.4951\n北京 1.5\r\n\r\n天津 2.9\r\n重庆 1.41\r\n成都 2.3\r\n广州 1.2\r\n火星 1";
                // A line may hold several destination and weight pairs split by one or more
                // spaces, and blank lines are skipped. 火星 matches no row, so it gives neither an
                // output line nor a message.
                Assert.Empty(Messages(() => list.CalBtn.PerformClick()));
                // The file name comes first, then the sheet indented two spaces, then one line per
                // destination indented four, showing the weight after rounding. Several figures
                // fit 5 plus 2 for each kg above 1: 江苏 2.4951 shows as 2.5kg and gives 5 + 2 × 1.5
                // = 8, 天津 2.9 rounded down to 2kg gives 7, and 重庆 1.41 shows as 1.5kg and gives 6.
                Assert.Equal("\r\n报价.xlsx\r\n  标准\r\n    上海0.5kg = 5元\r\n    江苏2.5kg = 8元\r\n    北京2kg = 9元\r\n"
                    + "    天津2kg = 7元\r\n    重庆1.5kg = 6元\r\n    成都2.5kg = 8元\r\n    广州1kg = 8元\r\n", list.outputContent.Text);
            });
        }

        [Fact]
        public void Pricing_a_folder_prices_every_quote_and_bad_lines_are_refused()
        {
            Run(() =>
            {
                // 二号 has another layout: 目的地 in the first column and 重量 and 价格 in the fourth and
                // fifth, with a single row of 30 and 12.
                Workbook(QuoteDir("整组") + "/一号.xlsx", Sheet("标准", FeeRows));
                Workbook(QuoteDir("整组") + "/二号.xlsx", Sheet("标准", new[] { "目的地", null, null, "重量", "价格" }, new[] { "上海", null, null, "30", "12" }));
                QuoteList list = OpenQuoteList();
                list.QuoteTree.SelectedNode = Node(list.QuoteTree, "整组");
                list.inputContent.Text = "上海 0.5";
                // With a folder selected, every quote in it is priced, each under its own file
                // name.
                Assert.Empty(Messages(() => list.CalBtn.PerformClick()));
                Assert.Contains("一号.xlsx\r\n  标准\r\n    上海0.5kg = 5元\r\n", list.outputContent.Text);
                Assert.Contains("二号.xlsx\r\n  标准\r\n    上海0.5kg = 12元\r\n", list.outputContent.Text);

                // Output is cleared first, so the next assertion shows that nothing new was
                // written.
                list.outputContent.Text = "";
                list.inputContent.Text = "上海 0.5\r\n北京";
                // One line without a weight refuses the whole input: the valid 上海 line is not
                // priced either.
                Assert.Equal(new[] { "'北京'格式错误\r\n请确认是否是【目的地 重量】的格式" }, Messages(() => list.CalBtn.PerformClick()));
                Assert.Equal("", list.outputContent.Text);
            });
        }
    }
}
