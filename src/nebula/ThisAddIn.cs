/*
 * Puts the factory Excel passes in, and this add-in instance, into Globals for other code to use.
 */
using Microsoft.Office.Tools.Excel;

namespace nebula
{
    /// <summary>
    /// 插件入口，由 Excel 创建
    /// </summary>
    public partial class ThisAddIn
    {
        public ThisAddIn(ApplicationFactory factory)
        {
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
        }
    }
}
