/*
 * The dialogs whose .resx is not in the repository (FormModifyPwd, FormQuesSettings, FormToolsPanel, FormToolsPanel2)
 * lose the texts and images it held. As with the part's other missing texts, each caption shows its own name
 * (the name the designer gave the control); a toolbar button without its image shows that name as text.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AhpCtrl
{
    internal static class MissingResourceTexts
    {
        internal static void ShowNames(Control control)
        {
            if (control is Form && string.IsNullOrEmpty(control.Text))
            {
                control.Text = control.Name;
            }
            foreach (Control child in control.Controls)
            {
                if ((child is Label || child is ButtonBase || child is GroupBox || child is TabPage) && string.IsNullOrEmpty(child.Text))
                {
                    child.Text = child.Name;
                }
                ToolStrip strip = child as ToolStrip;
                if (strip != null)
                {
                    foreach (ToolStripItem item in strip.Items)
                    {
                        if (item.Image == null && !(item is ToolStripSeparator))
                        {
                            item.Text = item.Name;
                            item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                        }
                    }
                }
                ItemControl items = child as ItemControl;
                if (items != null)
                {
                    foreach (BaseItem item in items.Items)
                    {
                        if (string.IsNullOrEmpty(item.Text))
                        {
                            item.Text = item.Name;
                        }
                    }
                }
                ShowNames(child);
            }
        }
    }
}
