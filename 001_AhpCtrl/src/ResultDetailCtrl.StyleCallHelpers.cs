/*
 * Collects one-line static helpers on ResultDetailCtrl. Each one reads or writes a single
 * property, adds an event handler, or forwards one call. The targets are DotNetBar splitters, item
 * panels, SuperGrid grids, tab controls, ZedGraph graphs and plain Windows Forms controls, all
 * passed in as arguments. The helpers keep no state of their own: everything they touch lives on
 * the objects handed in, and a null object argument fails on its first member access. The getters
 * return a property value so the caller can feed it into a matching setter, for example
 * GetColumnHeader into SetColumnHeaderRowHeight, or GetFilterExprColors into SetSysFunctionColor.
 * The helpers enforce no call order among themselves; pairing ResumeControlLayout with an earlier
 * layout suspension is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;  
using System.Timers;
using System.Xml.XPath;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.PopupOperator;
using DevComponents.DotNetBar.SuperGrid.Style;

using FuzzyComprehensiveEvaluation;
using NetronGraphLib;

using ZedGraph;
using System.Runtime.CompilerServices;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : SlidePanel
    {
        /// <summary>
        /// Most splitter setters below come in pairs for the same painted element (grip dark, grip
        /// light, hot back, hot expand fill, hot expand line), one taking a fixed Color and one
        /// taking an eColorSchemePart, while the expand line here has only the scheme-part setter.
        /// </summary>
        internal static void SetExpandLineColorSchemePart(ExpandableSplitter splitter, eColorSchemePart part)
        {
            splitter.ExpandLineColorSchemePart = part;
        }

        internal static void SetGripDarkColor(ExpandableSplitter splitter, System.Drawing.Color color)
        {
            splitter.GripDarkColor = color;
        }

        internal static void SetGripDarkColorSchemePart(ExpandableSplitter splitter, eColorSchemePart part)
        {
            splitter.GripDarkColorSchemePart = part;
        }

        internal static void SetGripLightColor(ExpandableSplitter splitter, System.Drawing.Color color)
        {
            splitter.GripLightColor = color;
        }

        internal static void SetGripLightColorSchemePart(ExpandableSplitter splitter, eColorSchemePart part)
        {
            splitter.GripLightColorSchemePart = part;
        }

        /// <summary>
        /// The Hot group has two back colors, HotBackColor and HotBackColor2, and each has its own
        /// Color setter and its own scheme-part setter, so four helpers cover the hot background.
        /// </summary>
        internal static void SetHotBackColor(ExpandableSplitter splitter, System.Drawing.Color color)
        {
            splitter.HotBackColor = color;
        }

        internal static void SetHotBackColor2(ExpandableSplitter splitter, System.Drawing.Color color)
        {
            splitter.HotBackColor2 = color;
        }

        internal static void SetHotBackColor2SchemePart(ExpandableSplitter splitter, eColorSchemePart part)
        {
            splitter.HotBackColor2SchemePart = part;
        }

        internal static void SetHotBackColorSchemePart(ExpandableSplitter splitter, eColorSchemePart part)
        {
            splitter.HotBackColorSchemePart = part;
        }

        internal static void SetHotExpandFillColor(ExpandableSplitter splitter, System.Drawing.Color color)
        {
            splitter.HotExpandFillColor = color;
        }

        internal static void SetHotExpandFillColorSchemePart(ExpandableSplitter splitter, eColorSchemePart part)
        {
            splitter.HotExpandFillColorSchemePart = part;
        }

        internal static void SetHotExpandLineColor(ExpandableSplitter splitter, System.Drawing.Color color)
        {
            splitter.HotExpandLineColor = color;
        }

        internal static void SetHotExpandLineColorSchemePart(ExpandableSplitter splitter, eColorSchemePart part)
        {
            splitter.HotExpandLineColorSchemePart = part;
        }

        internal static void SetHotGripDarkColor(ExpandableSplitter splitter, System.Drawing.Color color)
        {
            splitter.HotGripDarkColor = color;
        }

        internal static void SetHotGripDarkColorSchemePart(ExpandableSplitter splitter, eColorSchemePart part)
        {
            splitter.HotGripDarkColorSchemePart = part;
        }

        internal static void SetHotGripLightColor(ExpandableSplitter splitter, System.Drawing.Color color)
        {
            splitter.HotGripLightColor = color;
        }

        internal static void SetHotGripLightColorSchemePart(ExpandableSplitter splitter, eColorSchemePart part)
        {
            splitter.HotGripLightColorSchemePart = part;
        }

        internal static void SetSplitterStyle(ExpandableSplitter splitter, eSplitterStyle style)
        {
            splitter.Style = style;
        }

        /// <summary>
        /// Takes the Windows Forms Splitter base type rather than ExpandableSplitter, so any
        /// splitter deriving from that base can be passed, not only the DotNetBar one.
        /// </summary>
        internal static void SetSplitterTabStop(System.Windows.Forms.Splitter splitter, bool tabStop)
        {
            splitter.TabStop = tabStop;
        }

        /// <summary>
        /// SystemColors.Control is read on every call, so the result follows the current Windows
        /// color settings rather than a value captured once.
        /// </summary>
        internal static System.Drawing.Color GetControlColor()
        {
            return SystemColors.Control;
        }

        /// <summary>
        /// Returns the ElementStyle exposed by an ItemControl so it can be handed to the SetStyle
        /// helpers below; GetBaseItemControlBackgroundStyle does the same for a BaseItemControl
        /// argument.
        /// </summary>
        internal static ElementStyle GetItemControlBackgroundStyle(ItemControl control)
        {
            return control.BackgroundStyle;
        }

        internal static void SetStyleBackColor(ElementStyle style, System.Drawing.Color color)
        {
            style.BackColor = color;
        }

        internal static void SetStyleBackColor2SchemePart(ElementStyle style, eColorSchemePart part)
        {
            style.BackColor2SchemePart = part;
        }

        /// <summary>
        /// The angle is an int in degrees; it orients the fill that runs from BackColor toward the
        /// color chosen through BackColor2SchemePart.
        /// </summary>
        internal static void SetStyleBackColorGradientAngle(ElementStyle style, int angle)
        {
            style.BackColorGradientAngle = angle;
        }

        /// <summary>
        /// Each of the four border sides is set independently through its own pair of helpers, a
        /// border type and an int width, so styling one side leaves the other three as they were.
        /// </summary>
        internal static void SetStyleBorderBottom(ElementStyle style, eStyleBorderType border)
        {
            style.BorderBottom = border;
        }

        internal static void SetStyleBorderBottomWidth(ElementStyle style, int width)
        {
            style.BorderBottomWidth = width;
        }

        internal static void SetStyleBorderColorSchemePart(ElementStyle style, eColorSchemePart part)
        {
            style.BorderColorSchemePart = part;
        }

        internal static void SetStyleBorderLeft(ElementStyle style, eStyleBorderType border)
        {
            style.BorderLeft = border;
        }

        internal static void SetStyleBorderLeftWidth(ElementStyle style, int width)
        {
            style.BorderLeftWidth = width;
        }

        internal static void SetStyleBorderRight(ElementStyle style, eStyleBorderType border)
        {
            style.BorderRight = border;
        }

        internal static void SetStyleBorderRightWidth(ElementStyle style, int width)
        {
            style.BorderRightWidth = width;
        }

        internal static void SetStyleBorderTop(ElementStyle style, eStyleBorderType border)
        {
            style.BorderTop = border;
        }

        internal static void SetStyleBorderTopWidth(ElementStyle style, int width)
        {
            style.BorderTopWidth = width;
        }

        /// <summary>
        /// Corner shape is a single eCornerType value applied to the whole style, not per corner.
        /// </summary>
        internal static void SetStyleCornerType(ElementStyle style, eCornerType cornerType)
        {
            style.CornerType = cornerType;
        }

        internal static void SetContainerControlProcessDialogKey(ItemControl control, bool process)
        {
            control.ContainerControlProcessDialogKey = process;
        }

        internal static void SetDragDropSupport(ItemControl control, bool support)
        {
            control.DragDropSupport = support;
        }

        internal static void SetLayoutOrientation(ItemPanel panel, eOrientation orientation)
        {
            panel.LayoutOrientation = orientation;
        }

        /// <summary>
        /// The key string is assigned unchanged with no check for null or empty; SetGridLicenseKey
        /// does the same for a SuperGridControl.
        /// </summary>
        internal static void SetItemPanelLicenseKey(ItemPanelBase panel, string licenseKey)
        {
            panel.LicenseKey = licenseKey;
        }

        /// <summary>
        /// Hands back the grid's ExpressionColors object; SetSysFunctionColor then sets its
        /// SysFunction entry, for instance to the Color.DarkRed that GetDarkRedColor returns.
        /// </summary>
        internal static ExpressionColors GetFilterExprColors(SuperGridControl grid)
        {
            return grid.FilterExprColors;
        }

        internal static System.Drawing.Color GetDarkRedColor()
        {
            return System.Drawing.Color.DarkRed;
        }

        internal static void SetSysFunctionColor(ExpressionColors colors, System.Drawing.Color color)
        {
            colors.SysFunction = color;
        }

        internal static void SetGridLicenseKey(SuperGridControl grid, string licenseKey)
        {
            grid.LicenseKey = licenseKey;
        }

        internal static void SetAllowEdit(GridPanel panel, bool allowEdit)
        {
            panel.AllowEdit = allowEdit;
        }

        /// <summary>
        /// Declared on GridElement rather than GridPanel, so any SuperGrid element type deriving
        /// from GridElement can be passed; SetGridElementVisible follows the same pattern.
        /// </summary>
        internal static void SetAllowSelection(GridElement element, bool allowSelection)
        {
            element.AllowSelection = allowSelection;
        }

        internal static GridColumnHeader GetColumnHeader(GridPanel panel)
        {
            return panel.ColumnHeader;
        }

        internal static void SetColumnHeaderRowHeight(GridColumnHeader header, int rowHeight)
        {
            header.RowHeight = rowHeight;
        }

        internal static void SetColumnHeaderClickBehavior(GridPanel panel, ColumnHeaderClickBehavior behavior)
        {
            panel.ColumnHeaderClickBehavior = behavior;
        }

        /// <summary>
        /// The int that the collection's Add produces is passed straight back, so the caller
        /// receives exactly what GridColumnCollection reports for the newly added column.
        /// </summary>
        internal static int AddColumn(GridColumnCollection columns, GridColumn column)
        {
            return columns.Add(column);
        }

        /// <summary>
        /// Color1 and Color2 are the two colors of a SuperGrid Background, and
        /// SetBackgroundGradientAngle sets the int angle between them; the finished Background
        /// object is then assigned through SetGroupHeaderBackground.
        /// </summary>
        internal static void SetBackgroundColor1(DevComponents.DotNetBar.SuperGrid.Style.Background background, System.Drawing.Color color)
        {
            background.Color1 = color;
        }

        internal static void SetBackgroundColor2(DevComponents.DotNetBar.SuperGrid.Style.Background background, System.Drawing.Color color)
        {
            background.Color2 = color;
        }

        internal static void SetBackgroundGradientAngle(DevComponents.DotNetBar.SuperGrid.Style.Background background, int angle)
        {
            background.GradientAngle = angle;
        }

        internal static DefaultVisualStyles GetDefaultVisualStyles(GridPanel panel)
        {
            return panel.DefaultVisualStyles;
        }

        /// <summary>
        /// Returns the plural GroupHeaderVisualStyles collection, while SetGroupHeaderBackground
        /// expects a single GroupHeaderVisualStyle, so the caller must pick one style out of the
        /// collection in between.
        /// </summary>
        internal static GroupHeaderVisualStyles GetGroupHeaderStyles(DefaultVisualStyles styles)
        {
            return styles.GroupHeaderStyles;
        }

        internal static void SetGroupHeaderBackground(GroupHeaderVisualStyle style, DevComponents.DotNetBar.SuperGrid.Style.Background background)
        {
            style.Background = background;
        }

        internal static void SetExpandButtonType(GridPanel panel, ExpandButtonType buttonType)
        {
            panel.ExpandButtonType = buttonType;
        }

        internal static void SetGridLines(GridPanel panel, GridLines gridLines)
        {
            panel.GridLines = gridLines;
        }

        internal static void SetInitialSelection(GridPanel panel, RelativeSelection selection)
        {
            panel.InitialSelection = selection;
        }

        /// <summary>
        /// MultiSelect and SetAllowSelection are separate flags; this one is set on the panel,
        /// while AllowSelection is set per GridElement.
        /// </summary>
        internal static void SetMultiSelect(GridPanel panel, bool multiSelect)
        {
            panel.MultiSelect = multiSelect;
        }

        internal static void SetShowRowHeaders(GridPanel panel, bool show)
        {
            panel.ShowRowHeaders = show;
        }

        internal static void SetShowTreeLines(GridPanel panel, bool show)
        {
            panel.ShowTreeLines = show;
        }

        internal static void SetColumnName(GridColumn column, string name)
        {
            column.Name = name;
        }

        internal static void SetGridElementVisible(GridElement element, bool visible)
        {
            element.Visible = visible;
        }

        internal static void SetColumnReadOnly(GridColumn column, bool readOnly)
        {
            column.ReadOnly = readOnly;
        }

        internal static void SetColumnWidth(GridColumn column, int width)
        {
            column.Width = width;
        }

        /// <summary>
        /// Same collection-versus-single pattern as the group header: this returns
        /// CellVisualStyles, but SetCellAlignment takes one CellVisualStyle taken from it.
        /// </summary>
        internal static CellVisualStyles GetColumnCellStyles(GridColumn column)
        {
            return column.CellStyles;
        }

        internal static void SetCellAlignment(CellVisualStyle style, DevComponents.DotNetBar.SuperGrid.Style.Alignment alignment)
        {
            style.Alignment = alignment;
        }

        internal static void SetTabAlignment(DevComponents.DotNetBar.TabControl tabControl, eTabStripAlignment alignment)
        {
            tabControl.TabAlignment = alignment;
        }

        internal static void SetTabsVisible(DevComponents.DotNetBar.TabControl tabControl, bool visible)
        {
            tabControl.TabsVisible = visible;
        }

        /// <summary>
        /// ScrollGrace is a fraction of the data range added beyond each end of the scroll range;
        /// for example, data spanning 0 to 200 with a grace of 0.1 can scroll from -20 to 220.
        /// </summary>
        internal static void SetScrollGrace(ZedGraphControl graph, double value)
        {
            graph.ScrollGrace = value;
        }

        /// <summary>
        /// X, Y and Y2 each have a Min and a Max setter, given in that axis's own data units; an
        /// axis's scroll range is the pair of its two values.
        /// </summary>
        internal static void SetScrollMaxX(ZedGraphControl graph, double value)
        {
            graph.ScrollMaxX = value;
        }

        internal static void SetScrollMaxY(ZedGraphControl graph, double value)
        {
            graph.ScrollMaxY = value;
        }

        internal static void SetScrollMaxY2(ZedGraphControl graph, double value)
        {
            graph.ScrollMaxY2 = value;
        }

        internal static void SetScrollMinX(ZedGraphControl graph, double value)
        {
            graph.ScrollMinX = value;
        }

        internal static void SetScrollMinY(ZedGraphControl graph, double value)
        {
            graph.ScrollMinY = value;
        }

        internal static void SetScrollMinY2(ZedGraphControl graph, double value)
        {
            graph.ScrollMinY2 = value;
        }

        internal static void SetSplitterBackColor(ExpandableSplitter splitter, System.Drawing.Color color)
        {
            splitter.BackColor = color;
        }

        internal static ElementStyle GetBaseItemControlBackgroundStyle(BaseItemControl control)
        {
            return control.BackgroundStyle;
        }

        internal static void SetLabelTextAlignment(LabelX label, StringAlignment alignment)
        {
            label.TextAlignment = alignment;
        }

        internal static void SetItemPanelStyle(ItemPanelBase panel, eDotNetBarStyle style)
        {
            panel.Style = style;
        }

        /// <summary>
        /// Combo widths and heights are plain int values; ComboWidth, DropDownWidth, DropDownHeight
        /// and ItemHeight each have their own helper, and setting one leaves the others unchanged.
        /// </summary>
        internal static void SetComboWidth(ComboBoxItem comboItem, int width)
        {
            comboItem.ComboWidth = width;
        }

        internal static void SetComboDropDownHeight(ComboBoxItem comboItem, int height)
        {
            comboItem.DropDownHeight = height;
        }

        internal static void SetComboDropDownWidth(ComboBoxItem comboItem, int width)
        {
            comboItem.DropDownWidth = width;
        }

        internal static void SetComboItemHeight(ComboBoxItem comboItem, int height)
        {
            comboItem.ItemHeight = height;
        }

        internal static System.Windows.Forms.ComboBox.ObjectCollection GetComboItems(ComboBoxItem comboItem)
        {
            return comboItem.Items;
        }

        /// <summary>
        /// AddRange appends the values in array order after any existing items; a null array, or a
        /// null entry inside it, makes Windows Forms throw ArgumentNullException.
        /// </summary>
        internal static void AddComboItems(System.Windows.Forms.ComboBox.ObjectCollection items, object[] values)
        {
            items.AddRange(values);
        }

        /// <summary>
        /// Uses += so each call adds one more subscription; calling this twice with the same
        /// handler makes it run twice per selection change, and no helper here removes a handler.
        /// The CheckBox and SwitchButton event helpers behave the same way.
        /// </summary>
        internal static void AddComboSelectedIndexChanged(ComboBoxItem comboItem, EventHandler handler)
        {
            comboItem.SelectedIndexChanged += handler;
        }

        internal static void SetCheckBoxChecked(CheckBoxItem checkBox, bool isChecked)
        {
            checkBox.Checked = isChecked;
        }

        /// <summary>
        /// CheckState also allows Indeterminate, which the bool Checked setter above cannot
        /// express, so this is the helper to use for a three-state check box.
        /// </summary>
        internal static void SetCheckBoxCheckState(CheckBoxItem checkBox, CheckState state)
        {
            checkBox.CheckState = state;
        }

        internal static void AddCheckBoxCheckedChanged(CheckBoxItem checkBox, CheckBoxChangeEventHandler handler)
        {
            checkBox.CheckedChanged += handler;
        }

        internal static void SetSwitchButtonWidth(SwitchButtonItem switchButton, int width)
        {
            switchButton.ButtonWidth = width;
        }

        internal static void SetSwitchButtonValue(SwitchButtonItem switchButton, bool value)
        {
            switchButton.Value = value;
        }

        internal static void AddSwitchButtonValueChanged(SwitchButtonItem switchButton, EventHandler handler)
        {
            switchButton.ValueChanged += handler;
        }

        internal static void SetLabelItemTextAlignment(LabelItem label, StringAlignment alignment)
        {
            label.TextAlignment = alignment;
        }

        /// <summary>
        /// Takes ContainerControl because AutoScaleMode is declared there, so any ContainerControl
        /// can be passed; the mode chosen decides what auto-scaling is based on, such as font or
        /// DPI.
        /// </summary>
        internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
        {
            control.AutoScaleMode = mode;
        }

        /// <summary>
        /// Returns the live child collection, so controls added through it become children of the
        /// given control.
        /// </summary>
        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        /// <summary>
        /// DoubleBuffered is protected on Control, and C# only lets this static member set it
        /// through an expression typed as ResultDetailCtrl, which is why the parameter is not a
        /// plain Control.
        /// </summary>
        internal static void SetDoubleBuffered(ResultDetailCtrl control, bool doubleBuffered)
        {
            control.DoubleBuffered = doubleBuffered;
        }

        internal static void SetControlName(Control control, string name)
        {
            control.Name = name;
        }

        /// <summary>
        /// ResumeLayout undoes one earlier SuspendLayout on the same control; passing true also
        /// lays out the pending changes right away once no suspension remains.
        /// </summary>
        internal static void ResumeControlLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }
    }
}
