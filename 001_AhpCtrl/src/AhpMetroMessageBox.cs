using System.Windows.Forms;

namespace AhpCtrl
{
    /// <summary>
    /// 本库的消息框(样式同 MessageBoxEx)
    /// </summary>
    public static class AhpMetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return DevComponents.DotNetBar.MessageBoxEx.Show(owner, text, caption, buttons, icon);
        }
    }
}
