/*
 * Static helpers that take a component typed as object, cast it, and make one initialization or
 * layout call on it; an argument of the wrong type throws InvalidCastException.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace AhpCtrl
{
	public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        internal static void EndInitialization(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// The argument must be a DotNetBar TabControl, because a Windows Forms TabControl fails
        /// this cast.
        /// </summary>
        internal static void ResumeTabControlLayout(object tabControl, bool performLayout)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Passing true also runs pending layout logic immediately.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}
