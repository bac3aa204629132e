#pragma warning disable 1591
using System.Runtime.CompilerServices;

namespace AhpCtrl
{
    public partial class FormResultDetail : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// NoInlining keeps this and each helper below as a separate call that the JIT will not
        /// fold into its caller. The returned items collection is typed as object, which is the
        /// form AddComboRange expects back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object item)
        {
            return ((DevComponents.DotNetBar.ComboBoxItem)item).Items;
        }

        /// <summary>
        /// Expects the collection from GetComboItems and an object[] of entries. Any other array
        /// type fails the cast, and AddRange appends the entries after any existing items, in array
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboRange(object collection, object items)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)collection).AddRange((object[])items);
        }

        /// <summary>
        /// Uses += to add a subscription, so calling this twice with the same handler makes it run
        /// twice per change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboSelectedIndexChanged(object item, object handler)
        {
            ((DevComponents.DotNetBar.ComboBoxItem)item).SelectedIndexChanged += (System.EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object item, bool value)
        {
            ((DevComponents.DotNetBar.CheckBoxItem)item).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxCheckState(object item, System.Windows.Forms.CheckState value)
        {
            ((DevComponents.DotNetBar.CheckBoxItem)item).CheckState = value;
        }

        /// <summary>
        /// The handler must be a CheckBoxChangeEventHandler, not a plain EventHandler, or the cast
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckBoxCheckedChanged(object item, object handler)
        {
            ((DevComponents.DotNetBar.CheckBoxItem)item).CheckedChanged += (DevComponents.DotNetBar.CheckBoxChangeEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// Casts to FormResultDetail rather than Control because DoubleBuffered is protected and is
        /// reachable here only through this class's own type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDoubleBuffered(object control, bool value)
        {
            ((FormResultDetail)control).DoubleBuffered = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).MinimizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).ShowInTaskbar = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// The component must implement ISupportInitialize, and EndInit closes an initialization
        /// batch opened by BeginInit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeTabControlLayout(object tabControl, bool performLayout)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces an immediate layout pass on the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        /// <summary>
        /// Does the same as ResumeControlLayout, and passing false resumes layout without running a
        /// pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
    }
}
#pragma warning restore 1591
