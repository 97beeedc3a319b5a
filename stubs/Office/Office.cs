// 替身：Excel 与 VSTO 运行时（Microsoft.Office.Tools、Microsoft.Office.Core、Microsoft.Office.Interop.Excel）
// 中插件用到的类型。只有插件调用的成员，外加宿主替身（stubs/ExcelHost）触发 Load 与 Click 所需的两个方法。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular,
        RibbonControlSizeLarge
    }
}

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Excel 应用程序（DeleteConfirmForm、RenameNodeForm 引用了该命名空间）</summary>
    public interface Application
    {
    }
}

namespace Microsoft.Office.Tools.Excel
{
    /// <summary>宿主交给插件的工厂，每次返回同一个功能区工厂</summary>
    public class ApplicationFactory
    {
        private readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonFactory
    {
        /// <summary>用本工厂创建的功能区</summary>
        internal readonly List<RibbonBase> ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonGallery CreateRibbonGallery() { return new RibbonGallery(); }
        public RibbonDropDownItem CreateRibbonDropDownItem() { return new RibbonDropDownItem(); }
    }

    public class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Layout calls do nothing in this stub, whereas in VSTO they suspend, resume or perform
        /// layout of the ribbon component; the two on RibbonBase below are empty too.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonComponent
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonControl : RibbonComponent
    {
        public RibbonControlSize ControlSize { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public event RibbonControlEventHandler Click;

        /// <summary>宿主在用户点击时调用</summary>
        public void PerformClick()
        {
            if (Click != null)
            {
                Click(this, new RibbonControlEventArgs());
            }
        }
    }

    public class RibbonButton : RibbonControl
    {
    }

    public class RibbonGallery : RibbonControl
    {
        public List<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        public RibbonDropDownItem SelectedItem { get; set; }
    }

    public class RibbonDropDownItem
    {
        public string Label { get; set; }
        public object Tag { get; set; }
    }

    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }

        /// <summary>宿主在功能区加载时调用</summary>
        public void PerformLoad()
        {
            if (Load != null)
            {
                Load(this, new RibbonUIEventArgs());
            }
        }
    }

    public class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;

        public RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        /// <summary>宿主用同一个工厂创建的该类型功能区</summary>
        protected T GetRibbon<T>() where T : RibbonBase
        {
            return factory.ribbons.OfType<T>().FirstOrDefault();
        }
    }
}
