using System.Windows.Forms;

namespace ZRM100
{
    /// <summary>
    /// 固件升级时显示的"请稍候"窗口
    /// </summary>
    public partial class FrmPrompt : Form
    {
        /// <summary>
        /// ControlBox is off, so the user cannot dismiss this window; whoever shows it must close
        /// it.
        /// </summary>
        public FrmPrompt()
        {
            InitializeComponent();
        }
    }
}
