// 替身：Excel 宿主。像 Excel 一样创建 ApplicationFactory、ThisAddIn 和 nebula 功能区，触发功能区的 Load，
// 再在一个窗口中按选项卡、组显示功能区的控件；点击按钮触发该控件的 Click，
// 帮助教程（下拉库）先让用户选一项再触发 Click。关闭窗口即退出。
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Tools.Excel;
using Microsoft.Office.Tools.Ribbon;

namespace ExcelHost
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            new nebula.ThisAddIn(new ApplicationFactory());
            nebula.nebula ribbon = new nebula.nebula();
            ribbon.PerformLoad();
            // 像 Excel 一样，插件窗体事件中的异常不会结束宿主，只写到标准错误
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e)
            {
                Console.Error.WriteLine(e.Exception.GetType().Name + ": " + e.Exception.Message);
            };
            Application.Run(CreateWindow(ribbon));
        }

        private static Form CreateWindow(RibbonBase ribbon)
        {
            Form window = new Form();
            window.Text = "Excel（替身）";
            window.Size = new Size(1150, 150);
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            window.Controls.Add(panel);
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                window.Text = tab.Label + " - Excel（替身）";
                foreach (RibbonGroup group in tab.Groups)
                {
                    GroupBox box = new GroupBox();
                    box.Text = group.Label;
                    box.AutoSize = true;
                    box.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    FlowLayoutPanel items = new FlowLayoutPanel();
                    items.AutoSize = true;
                    items.WrapContents = false;
                    items.Location = new Point(6, 18);
                    box.Controls.Add(items);
                    foreach (RibbonControl control in group.Items)
                    {
                        items.Controls.Add(CreateButton(control));
                    }
                    panel.Controls.Add(box);
                }
            }
            return window;
        }

        private static Button CreateButton(RibbonControl control)
        {
            Button button = new Button();
            button.Text = control.Label;
            button.Size = new Size(100, 60);
            RibbonGallery gallery = control as RibbonGallery;
            button.Click += delegate
            {
                if (gallery == null)
                {
                    Raise(control);
                    return;
                }
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (RibbonDropDownItem item in gallery.Items)
                {
                    RibbonDropDownItem chosen = item;
                    menu.Items.Add(item.Label, null, delegate
                    {
                        gallery.SelectedItem = chosen;
                        Raise(control);
                    });
                }
                menu.Show(button, new Point(0, button.Height));
            };
            return button;
        }

        /// <summary>像 Excel 一样，插件回调中的异常不会结束宿主，只写到标准错误</summary>
        private static void Raise(RibbonControl control)
        {
            try
            {
                control.PerformClick();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(control.Label + ": " + ex.GetType().Name + ": " + ex.Message);
            }
        }
    }
}
