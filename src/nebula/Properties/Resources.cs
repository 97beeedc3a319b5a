/*
 * Supplies the bitmaps for the ribbon buttons. Every property getter calls Blank, so each read
 * builds a new 32x32 Bitmap and nothing is cached or shared between reads.
 */
using System.Drawing;

namespace nebula.Properties
{
    /// <summary>
    /// 功能区按钮的图标。原图缺失，这里都是空白占位图
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank()
        {
            // Each call hands the caller its own Bitmap to dispose.
            return new Bitmap(32, 32);
        }

        internal static Bitmap _205设置 { get { return Blank(); } }
        internal static Bitmap 文件夹 { get { return Blank(); } }
        internal static Bitmap 报价 { get { return Blank(); } }
        internal static Bitmap 核算 { get { return Blank(); } }
        internal static Bitmap 面付_激活_ { get { return Blank(); } }
        internal static Bitmap 更新 { get { return Blank(); } }
        internal static Bitmap 教程 { get { return Blank(); } }
        internal static Bitmap 联系 { get { return Blank(); } }
    }
}
