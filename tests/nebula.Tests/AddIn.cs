using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Ribbon;
using NPOI.XSSF.UserModel;

namespace nebula.Tests
{
    /// <summary>
    /// 像宿主一样在一个空目录中加载插件；所有界面操作都在同一个界面线程上执行
    /// </summary>
    public static class AddIn
    {
        /// <summary>
        /// Unbounded, so Add never blocks; its single consumer is the UI thread below, which runs
        /// items strictly in the order they were added.
        /// </summary>
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        /// <summary>
        /// Stays null if the load failed; Run still rethrows the load error ahead of any error an
        /// action hit because of that.
        /// </summary>
        public static nebula Ribbon;

        /// <summary>
        /// Set once by the load item; every later Run rethrows it, so each test fails with the load
        /// error itself rather than with a follow-on error.
        /// </summary>
        private static Exception loadError;

        static AddIn()
        {
            // The consuming loop never ends, so the thread lives until the process exits;
            // SetApartmentState has to come before Start, which it does here.
            Thread ui = new Thread(() => { foreach (Action action in queue.GetConsumingEnumerable()) action(); });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // 不能在静态构造函数中等待界面线程，加载放在队列的最前面
            queue.Add(() =>
            {
                try
                {
                    // A fresh, uniquely named directory becomes the current directory, so any
                    // relative path resolves inside it.
                    string root = Path.Combine(Path.GetTempPath(), "nebula-tests-" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(root);
                    Directory.SetCurrentDirectory(root);
                    // Mono 下 xunit 给测试域的程序目录末尾没有分隔符，Excel 给插件的有，插件按有分隔符拼接路径
                    AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                        BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
                    // Trimming and then appending leaves exactly one slash either way: "/a/bin"
                    // and "/a/bin/" both become "/a/bin/".
                    setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
                    // 插件在自己的目录下建立算费星文件夹，每次测试运行从没有该文件夹开始
                    if (Directory.Exists(setup.ApplicationBase + "算费星")) Directory.Delete(setup.ApplicationBase + "算费星", true);
                    new ThisAddIn(new ApplicationFactory());
                    Ribbon = new nebula();
                    Messages(() => Ribbon.PerformLoad());
                }
                catch (Exception e) { loadError = e; }
            });
        }

        /// <summary>
        /// Blocks the caller until the action has run on the UI thread, then rethrows its exception
        /// with the original stack trace. Calling this from the UI thread itself would wait forever
        /// on done.
        /// </summary>
        public static void Run(Action action)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (loadError != null) ExceptionDispatchInfo.Capture(loadError).Throw();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Searches every tab and group; Single throws unless exactly one control carries the
        /// label.
        /// </summary>
        public static RibbonControl Button(string label)
        {
            return Ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => g.Items).Single(c => c.Label == label);
        }

        /// <summary>执行 action，关闭其间弹出的消息框并返回它们的文字</summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            // A WinForms timer ticks only through a message loop on this thread. MessageBox.Show
            // runs its own modal loop, so while action is blocked in a box the ticks still fire
            // and close it, and action can return. Boxes are found by class name and read through
            // a private field, both by reflection. A box shown after action returns is missed,
            // because the timer is already disposed by then.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // ToList takes a copy first, so closing forms does not change OpenForms while the
                // loop walks it.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>
        /// Takes the last matching entry in Application.OpenForms and throws
        /// InvalidOperationException if none is open.
        /// </summary>
        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// The true argument also searches nested controls. Single throws on zero or several
        /// matches, and the cast throws if the control is of another type.
        /// </summary>
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string buttonName)
        {
            Find<Button>(form, buttonName).PerformClick();
        }

        /// <summary>
        /// Both levels use Single, so a folder name must be unique among top-level nodes and a file
        /// name unique within its folder.
        /// </summary>
        public static TreeNode Node(TreeView tree, string dir, string file = null)
        {
            TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == dir);
            return file == null ? node : node.Nodes.Cast<TreeNode>().Single(n => n.Text == file);
        }

        /// <summary>写一个 xlsx：每个表一组行，null 为空行或空单元格</summary>
        public static void Workbook(string path, params KeyValuePair<string, string[][]>[] sheets)
        {
            XSSFWorkbook workbook = new XSSFWorkbook();
            foreach (KeyValuePair<string, string[][]> sheet in sheets)
            {
                NPOI.SS.UserModel.ISheet created = workbook.CreateSheet(sheet.Key);
                for (int r = 0; r < sheet.Value.Length; r++)
                {
                    // A null row is skipped, but r still advances, so row numbers match array
                    // positions: { titles, null, data } writes data to row 2 and leaves row 1
                    // absent.
                    if (sheet.Value[r] == null) continue;
                    NPOI.SS.UserModel.IRow row = created.CreateRow(r);
                    for (int c = 0; c < sheet.Value[r].Length; c++)
                    {
                        // Only non-null cells are created, and each is written as a string, so
                        // "30" is stored as text rather than as a number.
                        if (sheet.Value[r][c] != null) row.CreateCell(c).SetCellValue(sheet.Value[r][c]);
                    }
                }
            }
            // Creates the quote folder as well when it does not exist yet.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream stream = File.Create(path)) workbook.Write(stream);
        }

        public static KeyValuePair<string, string[][]> Sheet(string name, params string[][] rows)
        {
            return new KeyValuePair<string, string[][]>(name, rows);
        }

        /// <summary>
        /// Eight titles: destination and remark, then two weight/price/start-kg groups, the second
        /// of which repeats 价格 and 起始公斤数.
        /// </summary>
        public static readonly string[] QuoteTitles = { "目的地", "备注", "首重重量", "价格", "起始公斤数", "续重重量", "价格", "起始公斤数" };

        /// <summary>
        /// Backslashes in the base path become slashes first: base a\b with 默认组 gives a/b/默认组 where
        /// the separator is /.
        /// </summary>
        public static string QuoteDir(string dir)
        {
            return Path.Combine(nebula.quoteBaseDirPath.Replace('\\', '/'), dir);
        }
    }
}
