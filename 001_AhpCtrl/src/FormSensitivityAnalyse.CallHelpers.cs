using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using OblaNex;
using Common;
using DevComponents.DotNetBar.Controls;

namespace AhpCtrl
{
    public partial class FormSensitivityAnalyse : DevComponents.DotNetBar.Metro.MetroForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCornerType(object e, eCornerType l)
        {
            ((ElementStyle)e).CornerType = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object e, Color l)
        {
            ((Control)e).ForeColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemControlStyle(object e, eDotNetBarStyle l)
        {
            ((BaseItemControl)e).Style = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object e, AnchorStyles l)
        {
            ((Control)e).Anchor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object e, Color l)
        {
            ((Control)e).BackColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSliderValueChanged(object e, object l)
        {
            ((MultiSlider2)e).OnValueChanged += (MultiSlider2.ValueChanged)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor(object e, Color l)
        {
            ((ExpandableSplitter)e).BackColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor2(object e, Color l)
        {
            ((ExpandableSplitter)e).BackColor2 = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor2SchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).BackColor2SchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).BackColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int e, int l, int m)
        {
            return Color.FromArgb(e, l, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandFillColor(object e, Color l)
        {
            ((ExpandableSplitter)e).ExpandFillColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandFillColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).ExpandFillColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandLineColor(object e, Color l)
        {
            ((ExpandableSplitter)e).ExpandLineColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandLineColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).ExpandLineColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripDarkColor(object e, Color l)
        {
            ((ExpandableSplitter)e).GripDarkColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripDarkColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).GripDarkColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripLightColor(object e, Color l)
        {
            ((ExpandableSplitter)e).GripLightColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripLightColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).GripLightColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColor(object e, Color l)
        {
            ((ExpandableSplitter)e).HotBackColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColor2(object e, Color l)
        {
            ((ExpandableSplitter)e).HotBackColor2 = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColor2SchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).HotBackColor2SchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).HotBackColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandFillColor(object e, Color l)
        {
            ((ExpandableSplitter)e).HotExpandFillColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandFillColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).HotExpandFillColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandLineColor(object e, Color l)
        {
            ((ExpandableSplitter)e).HotExpandLineColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandLineColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).HotExpandLineColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripDarkColor(object e, Color l)
        {
            ((ExpandableSplitter)e).HotGripDarkColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripDarkColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).HotGripDarkColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripLightColor(object e, Color l)
        {
            ((ExpandableSplitter)e).HotGripLightColor = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripLightColorSchemePart(object e, eColorSchemePart l)
        {
            ((ExpandableSplitter)e).HotGripLightColorSchemePart = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterStyle(object e, eSplitterStyle l)
        {
            ((ExpandableSplitter)e).Style = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(object e, bool l)
        {
            ((Splitter)e).TabStop = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewBorder(object e)
        {
            return ((ListViewEx)e).Border;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetElementStyleClass(object e, object l)
        {
            ((ElementStyle)e).Class = (string)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewColumns(object e)
        {
            return ((ListView)e).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnHeaders(object e, object l)
        {
            ((ListView.ColumnHeaderCollection)e).AddRange((System.Windows.Forms.ColumnHeader[])l);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFullRowSelect(object e, bool l)
        {
            ((ListView)e).FullRowSelect = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderStyle(object e, ColumnHeaderStyle l)
        {
            ((ListView)e).HeaderStyle = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object e, bool l)
        {
            ((ListView)e).MultiSelect = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseCompatibleStateImageBehavior(object e, bool l)
        {
            ((ListView)e).UseCompatibleStateImageBehavior = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewView(object e, View l)
        {
            ((ListView)e).View = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemSelectionChanged(object e, object l)
        {
            ((ListView)e).ItemSelectionChanged += (ListViewItemSelectionChangedEventHandler)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object e, object l)
        {
            ((System.Windows.Forms.ColumnHeader)e).Text = (string)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderWidth(object e, int l)
        {
            ((System.Windows.Forms.ColumnHeader)e).Width = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHSplitCursor()
        {
            return Cursors.HSplit;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlignment(object e, StringAlignment l)
        {
            ((LabelX)e).TextAlignment = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressType(object e, eProgressItemType l)
        {
            ((ProgressBarX)e).ProgressType = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayMember(object e, object l)
        {
            ((ListControl)e).DisplayMember = (string)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDrawMode(object e, System.Windows.Forms.DrawMode l)
        {
            ((System.Windows.Forms.ComboBox)e).DrawMode = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDropDownHeight(object e, int l)
        {
            ((System.Windows.Forms.ComboBox)e).DropDownHeight = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboDropDownStyle(object e, ComboBoxStyle l)
        {
            ((System.Windows.Forms.ComboBox)e).DropDownStyle = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object e, bool l)
        {
            ((ListControl)e).FormattingEnabled = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboIntegralHeight(object e, bool l)
        {
            ((System.Windows.Forms.ComboBox)e).IntegralHeight = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboItemHeight(object e, int l)
        {
            ((System.Windows.Forms.ComboBox)e).ItemHeight = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object e, object l)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)e).AddRange((object[])l);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxExStyle(object e, eDotNetBarStyle l)
        {
            ((ComboBoxEx)e).Style = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetComboBoxExWatermarkText(object e, object l)
        {
            ((ComboBoxEx)e).WatermarkText = (string)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboSelectedIndexChanged(object e, object l)
        {
            ((System.Windows.Forms.ComboBox)e).SelectedIndexChanged += (EventHandler)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object e, SizeF l)
        {
            ((ContainerControl)e).AutoScaleDimensions = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object e, AutoScaleMode l)
        {
            ((ContainerControl)e).AutoScaleMode = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object e, Size l)
        {
            ((Form)e).ClientSize = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object e)
        {
            return ((Control)e).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDoubleBuffered(object e, bool l)
        {
            ((FormSensitivityAnalyse)e).DoubleBuffered = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object e, object l)
        {
            return ((System.Resources.ResourceManager)e).GetObject((string)l);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object e, object l)
        {
            ((Form)e).Icon = (Icon)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object e, bool l)
        {
            ((Form)e).MinimizeBox = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object l)
        {
            ((Control)e).Name = (string)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object e, bool l)
        {
            ((Form)e).ShowInTaskbar = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object e, FormStartPosition l)
        {
            ((Form)e).StartPosition = l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosing(object e, object l)
        {
            ((Form)e).FormClosing += (FormClosingEventHandler)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoad(object e, object l)
        {
            ((Form)e).Load += (EventHandler)l;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object e, bool l)
        {
            ((Control)e).ResumeLayout(l);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object e, bool l)
        {
            ((Control)e).ResumeLayout(l);
        }
    }
}
