/*
 * The trial reminder: a box with the title and the link the caller gives (buy page, runtime
 * download). It returns true, so that a caller in the trial state stops the action it guards.
 */
using System.Windows.Forms;

namespace Common
{
    public partial class CommonUtils
    {
        public static bool ShowTrailEndMessageBox(IWin32Window owner, int used, int limit, int left, string title, string url, bool modal)
        {
            UrlMessageBox2Button box = new UrlMessageBox2Button(title, "", url ?? "");
            if (modal)
            {
                box.ShowDialog(owner);
                box.Dispose();
            }
            else
            {
                box.Show(owner);
            }
            return true;
        }
    }
}
