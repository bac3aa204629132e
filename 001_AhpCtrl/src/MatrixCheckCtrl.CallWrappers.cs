/*
 * Gathers small static helpers on the MatrixCheckCtrl partial class. Each one takes its target as
 * a plain object, casts it to one concrete Windows Forms or DotNetBar type, and then reads one
 * member, sets one property, adds one event handler or calls one method. Because the target
 * arrives untyped, the cast is where a wrong argument shows up: a mismatched object raises
 * InvalidCastException before anything changes, and a null target casts to null and then fails
 * with NullReferenceException on the member access. Getters such as GetControls,
 * GetTableLayoutControls, GetBarItems and the two BackgroundStyle readers return their results as
 * object. Other helpers take those results as input, such as a TableLayoutPanel's collection for
 * AddTableLayoutControl, or an ElementStyle for the SetStyle setters. Every method carries
 * NoInlining, so the JIT keeps each one as a separate call instead of merging its body into the
 * caller.
 */
using System.Windows.Forms;
using System.Drawing;

namespace AhpCtrl
{
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region
        /// <summary>
        /// Switches a ListView between its display modes, such as View.Details or View.LargeIcon.
        /// The enum value is forwarded with no check here, so an undefined View value is rejected
        /// by ListView itself, not by this helper.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewView(object obj, View value)
        {
            var listView = (ListView)obj;
            listView.View = value;
        }

        /// <summary>
        /// Reads SystemColors.ControlLight anew on each call, so the result follows the Windows
        /// theme in effect when it is called rather than a value fixed when the class loads.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetControlLightColor()
        {
            return SystemColors.ControlLight;
        }

        /// <summary>
        /// Writes BackColor, the first of the splitter's two background colors; the next helper
        /// writes BackColor2, and each leaves the other untouched.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.BackColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor2(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.BackColor2 = value;
        }

        /// <summary>
        /// Each Color setter in this splitter group has a twin ending in SchemePart that takes an
        /// eColorSchemePart instead of a literal Color. The two kinds write separate properties on
        /// the same ExpandableSplitter, and this code applies whatever it receives without
        /// reconciling them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor2SchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.BackColor2SchemePart = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.BackColorSchemePart = value;
        }

        /// <summary>
        /// ExpandFillColor and ExpandLineColor are a pair separate from the background colors; like
        /// the rest of this group, each is forwarded exactly as given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandFillColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.ExpandFillColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandFillColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.ExpandFillColorSchemePart = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandLineColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.ExpandLineColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandLineColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.ExpandLineColorSchemePart = value;
        }

        /// <summary>
        /// GripDarkColor and GripLightColor form another independent pair; setting one does nothing
        /// to the other here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripDarkColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.GripDarkColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripDarkColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.GripDarkColorSchemePart = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripLightColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.GripLightColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripLightColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.GripLightColorSchemePart = value;
        }

        /// <summary>
        /// From here down, the Hot setters mirror the plain ones above property for property: two
        /// back colors, expand fill and line, and grip dark and light, each with a SchemePart twin.
        /// They write the Hot-prefixed properties of the splitter instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotBackColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColor2(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotBackColor2 = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColor2SchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotBackColor2SchemePart = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotBackColorSchemePart = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandFillColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotExpandFillColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandFillColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotExpandFillColorSchemePart = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandLineColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotExpandLineColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandLineColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotExpandLineColorSchemePart = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripDarkColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotGripDarkColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripDarkColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotGripDarkColorSchemePart = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripLightColor(object obj, Color value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotGripLightColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripLightColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.HotGripLightColorSchemePart = value;
        }

        /// <summary>
        /// Sets the splitter's eSplitterStyle as given. How that style interacts with the
        /// individual colors set above is left to ExpandableSplitter, since nothing here combines
        /// them.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterStyle(object obj, DevComponents.DotNetBar.eSplitterStyle value)
        {
            var expandableSplitter = (DevComponents.DotNetBar.ExpandableSplitter)obj;
            expandableSplitter.Style = value;
        }

        /// <summary>
        /// Unlike its neighbours, this helper casts to the Windows Forms Splitter type, so any
        /// Splitter is accepted, not only an ExpandableSplitter.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(object obj, bool value)
        {
            var splitter = (Splitter)obj;
            splitter.TabStop = value;
        }

        /// <summary>
        /// Returns the panel's Controls collection as object. On a TableLayoutPanel that collection
        /// is a TableLayoutControlCollection, which is exactly the type AddTableLayoutControl casts
        /// its first argument to.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLayoutControls(object obj)
        {
            return ((TableLayoutPanel)obj).Controls;
        }

        /// <summary>
        /// Expects the collection returned by GetTableLayoutControls, not the panel itself; passing
        /// the TableLayoutPanel here fails the cast on the next line.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableLayoutControl(object obj, object control, int column, int row)
        {
            var tableLayoutControlCollection = (TableLayoutControlCollection)obj;
            // Add with a column and a row places the control in that cell in one step. Cells are
            // zero-based, so column 1 and row 0 is the second column of the first row.
            tableLayoutControlCollection.Add((Control)control, column, row);
        }

        /// <summary>
        /// There are two BackgroundStyle readers: this one casts to BaseItemControl, and
        /// GetItemControlBackgroundStyle casts to ItemControl. Callers use whichever type their
        /// control fits, and both return the style as object for the SetStyle setters, which cast
        /// to ElementStyle.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseItemControlBackgroundStyle(object obj)
        {
            return ((DevComponents.DotNetBar.BaseItemControl)obj).BackgroundStyle;
        }

        /// <summary>
        /// Sets the corner shape of the ElementStyle from the eCornerType value, unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleCornerType(object obj, DevComponents.DotNetBar.eCornerType value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.CornerType = value;
        }

        /// <summary>
        /// Horizontal text alignment for a LabelX uses System.Drawing.StringAlignment: Near, Center
        /// or Far.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlignment(object obj, StringAlignment value)
        {
            var labelX = (DevComponents.DotNetBar.LabelX)obj;
            labelX.TextAlignment = value;
        }

        /// <summary>
        /// With WordWrap set to true, a LabelX may break its text over several lines instead of
        /// keeping it on one line.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelWordWrap(object obj, bool value)
        {
            var labelX = (DevComponents.DotNetBar.LabelX)obj;
            labelX.WordWrap = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemControlBackgroundStyle(object obj)
        {
            return ((DevComponents.DotNetBar.ItemControl)obj).BackgroundStyle;
        }

        /// <summary>
        /// Each SetStyle setter writes a single ElementStyle property, so border type and border
        /// width, or literal colors and scheme parts, are separate calls that do not affect each
        /// other.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBackColor(object obj, Color value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BackColor = value;
        }

        /// <summary>
        /// Picks the second background color from the color scheme by eColorSchemePart rather than
        /// as a literal Color.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBackColor2SchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BackColor2SchemePart = value;
        }

        /// <summary>
        /// The gradient angle is an int passed straight through with no range check in this code,
        /// so 90 and 450 both reach the style as written.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBackColorGradientAngle(object obj, int value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BackColorGradientAngle = value;
        }

        /// <summary>
        /// Each side of the border has a type setter taking eStyleBorderType and a width setter
        /// taking int. The four sides are independent, so setting only the bottom pair leaves left,
        /// right and top as they were.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderBottom(object obj, DevComponents.DotNetBar.eStyleBorderType value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BorderBottom = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderBottomWidth(object obj, int value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BorderBottomWidth = value;
        }

        /// <summary>
        /// Chooses the border color by color-scheme part rather than by a literal Color.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderColorSchemePart(object obj, DevComponents.DotNetBar.eColorSchemePart value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BorderColorSchemePart = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderLeft(object obj, DevComponents.DotNetBar.eStyleBorderType value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BorderLeft = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderLeftWidth(object obj, int value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BorderLeftWidth = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderRight(object obj, DevComponents.DotNetBar.eStyleBorderType value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BorderRight = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderRightWidth(object obj, int value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BorderRightWidth = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderTop(object obj, DevComponents.DotNetBar.eStyleBorderType value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BorderTop = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderTopWidth(object obj, int value)
        {
            var elementStyle = (DevComponents.DotNetBar.ElementStyle)obj;
            elementStyle.BorderTopWidth = value;
        }

        /// <summary>
        /// Sets ItemControl.ContainerControlProcessDialogKey; the helper's name shortens the
        /// property name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemControlProcessDialogKey(object obj, bool value)
        {
            var itemControl = (DevComponents.DotNetBar.ItemControl)obj;
            itemControl.ContainerControlProcessDialogKey = value;
        }

        /// <summary>
        /// Turns DotNetBar drag-and-drop support on or off for the ItemControl.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemControlDragDropSupport(object obj, bool value)
        {
            var itemControl = (DevComponents.DotNetBar.ItemControl)obj;
            itemControl.DragDropSupport = value;
        }

        /// <summary>
        /// Sets the eOrientation along which the ItemPanel lays out its items.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelLayoutOrientation(object obj, DevComponents.DotNetBar.eOrientation value)
        {
            var itemPanel = (DevComponents.DotNetBar.ItemPanel)obj;
            itemPanel.LayoutOrientation = value;
        }

        /// <summary>
        /// The value arrives as object and is cast to string before assignment. A null value
        /// therefore stays null, and any non-string throws InvalidCastException. The target cast is
        /// to ItemPanelBase rather than ItemPanel.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelLicenseKey(object obj, object value)
        {
            var itemPanelBase = (DevComponents.DotNetBar.ItemPanelBase)obj;
            string text = (string)value;
            itemPanelBase.LicenseKey = text;
        }

        /// <summary>
        /// Applies an eDotNetBarStyle visual style to an ItemPanelBase; SetBarStyle does the same
        /// for a Bar.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelStyle(object obj, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            var itemPanelBase = (DevComponents.DotNetBar.ItemPanelBase)obj;
            itemPanelBase.Style = value;
        }

        /// <summary>
        /// Allows or forbids reordering of the tabs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlCanReorderTabs(object obj, bool value)
        {
            var tabControl = (DevComponents.DotNetBar.TabControl)obj;
            tabControl.CanReorderTabs = value;
        }

        /// <summary>
        /// The font arrives as object and is cast to Font; a null value passes the cast and is
        /// assigned as null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlSelectedTabFont(object obj, object value)
        {
            var tabControl = (DevComponents.DotNetBar.TabControl)obj;
            Font font = (Font)value;
            tabControl.SelectedTabFont = font;
        }

        /// <summary>
        /// The index is forwarded to SelectedTabIndex as given; this code does not compare it with
        /// the number of tabs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlSelectedTabIndex(object obj, int value)
        {
            var tabControl = (DevComponents.DotNetBar.TabControl)obj;
            tabControl.SelectedTabIndex = value;
        }

        /// <summary>
        /// Sets the tab strip's drawing style from the eTabStripStyle value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlStyle(object obj, DevComponents.DotNetBar.eTabStripStyle value)
        {
            var tabControl = (DevComponents.DotNetBar.TabControl)obj;
            tabControl.Style = value;
        }

        /// <summary>
        /// Sets how the tabs are arranged, using the eTabLayoutType value as given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlTabLayoutType(object obj, DevComponents.DotNetBar.eTabLayoutType value)
        {
            var tabControl = (DevComponents.DotNetBar.TabControl)obj;
            tabControl.TabLayoutType = value;
        }

        /// <summary>
        /// Links a SuperTabItem to the Control it shows. Because the cast is to Control, any
        /// control type can be attached, and null passes through unchanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSuperTabItemAttachedControl(object obj, object value)
        {
            var superTabItem = (DevComponents.DotNetBar.SuperTabItem)obj;
            var control = (Control)value;
            superTabItem.AttachedControl = control;
        }

        /// <summary>
        /// Sets BaseItem.GlobalItem from the bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemGlobalItem(object obj, bool value)
        {
            var baseItem = (DevComponents.DotNetBar.BaseItem)obj;
            baseItem.GlobalItem = value;
        }

        /// <summary>
        /// The value must be an actual TabStrip.SelectedTabChangedEventHandler; a delegate of
        /// another type with the same signature still fails the cast, since delegate types do not
        /// convert to each other. Each call subscribes once more with += and nothing checks for an
        /// earlier subscription.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectedTabChangedHandler(object obj, object value)
        {
            var tabControl = (DevComponents.DotNetBar.TabControl)obj;
            var selectedHandler = (DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler)value;
            tabControl.SelectedTabChanged += selectedHandler;
        }

        /// <summary>
        /// Sets the bool Checked property; the next helper instead takes the three-value CheckState
        /// enum (Unchecked, Checked, Indeterminate).
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxItemChecked(object obj, bool value)
        {
            var checkBoxItem = (DevComponents.DotNetBar.CheckBoxItem)obj;
            checkBoxItem.Checked = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxItemCheckState(object obj, CheckState value)
        {
            var checkBoxItem = (DevComponents.DotNetBar.CheckBoxItem)obj;
            checkBoxItem.CheckState = value;
        }

        /// <summary>
        /// Sets the eItemAlignment position of the BaseItem.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemAlignment(object obj, DevComponents.DotNetBar.eItemAlignment value)
        {
            var baseItem = (DevComponents.DotNetBar.BaseItem)obj;
            baseItem.ItemAlignment = value;
        }

        /// <summary>
        /// Follows the same delegate-type and repeat-subscription rule as
        /// AddSelectedTabChangedHandler, here for a CheckBoxChangeEventHandler on
        /// CheckBoxItem.CheckedChanged.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckBoxItemCheckedChangedHandler(object obj, object value)
        {
            var checkBoxItem = (DevComponents.DotNetBar.CheckBoxItem)obj;
            var changeEventHandler = (DevComponents.DotNetBar.CheckBoxChangeEventHandler)value;
            checkBoxItem.CheckedChanged += changeEventHandler;
        }

        /// <summary>
        /// Looks up a resource by name through ResourceManager.GetObject for the current UI
        /// culture. A name with no resource yields null, which SetButtonItemImage would then assign
        /// as a null image. A non-string key throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object obj, object value)
        {
            return ((global::System.Resources.ResourceManager)obj).GetObject((string)value);
        }

        /// <summary>
        /// The cast is to System.Drawing.Image, so a Bitmap or any other Image subclass is
        /// accepted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonItemImage(object obj, object value)
        {
            var buttonItem = (DevComponents.DotNetBar.ButtonItem)obj;
            var image = (Image)value;
            buttonItem.Image = image;
        }

        /// <summary>
        /// Turns anti-aliased drawing on or off for a DotNetBar Bar.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarAntiAlias(object obj, bool value)
        {
            var bar = (DevComponents.DotNetBar.Bar)obj;
            bar.AntiAlias = value;
        }

        /// <summary>
        /// Returns the Bar's Items collection as object; this helper adds nothing to it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBarItems(object obj)
        {
            return ((DevComponents.DotNetBar.Bar)obj).Items;
        }

        /// <summary>
        /// The string cast runs before the bar cast, so a non-string name fails before the target
        /// is examined. When both casts succeed, the Bar's Name is set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarName(object obj, object value)
        {
            var name = (string)value;
            var bar = (DevComponents.DotNetBar.Bar)obj;
            bar.Name = name;
        }

        /// <summary>
        /// Sets Bar.Stretch from the bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarStretch(object obj, bool value)
        {
            var bar = (DevComponents.DotNetBar.Bar)obj;
            bar.Stretch = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarStyle(object obj, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            var bar = (DevComponents.DotNetBar.Bar)obj;
            bar.Style = value;
        }

        /// <summary>
        /// Sets TabStop on a Bar; it differs from SetSplitterTabStop only in the type it casts to.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBarTabStop(object obj, bool value)
        {
            var bar = (DevComponents.DotNetBar.Bar)obj;
            bar.TabStop = value;
        }

        /// <summary>
        /// Returns the fixed named color Color.Blue, unlike GetControlLightColor, whose result
        /// depends on the system theme.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        /// <summary>
        /// Sets a LabelItem's text color. Color is a struct, so the label receives a copy and later
        /// changes to the caller's variable do not reach it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelItemForeColor(object obj, Color value)
        {
            var labelItem = (DevComponents.DotNetBar.LabelItem)obj;
            labelItem.ForeColor = value;
        }

        /// <summary>
        /// AutoScaleMode belongs to ContainerControl, so the target must be a ContainerControl or a
        /// subclass; a plain Control fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object obj, System.Windows.Forms.AutoScaleMode value)
        {
            var containerControl = (ContainerControl)obj;
            containerControl.AutoScaleMode = value;
        }

        /// <summary>
        /// Works for any Control, unlike GetTableLayoutControls, and returns its Controls
        /// collection as object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object obj)
        {
            return ((Control)obj).Controls;
        }

        /// <summary>
        /// Casts to MatrixCheckCtrl rather than Control because DoubleBuffered is protected on
        /// Control. C# lets code in MatrixCheckCtrl reach it only through a MatrixCheckCtrl
        /// reference, so any other control passed here fails the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleBuffered(object obj, bool value)
        {
            var control = (MatrixCheckCtrl)obj;
            control.DoubleBuffered = value;
        }

        /// <summary>
        /// Uses the same order as SetBarName: first the string cast, then the Control cast, then
        /// Control.Name is assigned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object obj, object value)
        {
            var name = (string)value;
            var control = (Control)obj;
            control.Name = name;
        }

        /// <summary>
        /// Forwards the flag to Control.ResumeLayout, which pairs with an earlier SuspendLayout on
        /// the same control. Passing true also lays out pending changes at once, while false only
        /// lifts the suspension.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object obj, bool value)
        {
            ((Control)obj).ResumeLayout(value);
        }

        /// <summary>
        /// Ends an initialization begun with BeginInit; the target only has to implement
        /// ISupportInitialize, not be a control.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object obj)
        {
            ((System.ComponentModel.ISupportInitialize)obj).EndInit();
        }

        /// <summary>
        /// Does the same as ResumeControlLayout but casts to a DotNetBar TabControl, so only a
        /// TabControl is accepted.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeTabControlLayout(object obj, bool value)
        {
            ((DevComponents.DotNetBar.TabControl)obj).ResumeLayout(value);
        }

        /// <summary>
        /// Has the same body as ResumeControlLayout: it casts to Control and forwards the flag to
        /// ResumeLayout.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutOf(object obj, bool value)
        {
            ((Control)obj).ResumeLayout(value);
        }

        /// <summary>
        /// Takes no target and sets no property; it only makes the parameterless call to
        /// hggyA95wKvYJnCQidN.OxvcDH0ZJHwueQIlGW shown below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            hggyA95wKvYJnCQidN.OxvcDH0ZJHwueQIlGW.kLjw4iIsCLsZtxc4lksN0j();
        }
        #endregion
    }
}
