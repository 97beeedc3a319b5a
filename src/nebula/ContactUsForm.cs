using System.Windows.Forms;

namespace nebula
{
    /// <summary>
    /// 联系我们Winform
    /// </summary>
    public partial class ContactUsForm : Form
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public ContactUsForm()
        {
            InitializeComponent();
        }
    }
}
