/*
 * Static one-line accessors for DotNetBar, SuperGrid, Editors and Windows Forms objects, held in a
 * partial of the form class. Each one takes its target as object and casts it to one concrete
 * control, style or collection type. It then sets one property, reads one, appends to a collection
 * or subscribes an event handler. Getters return their result typed as object, so a caller can
 * read a nested style or collection and pass it straight back in as the target of another accessor
 * here, for example GetTableLayoutPanelColumnStyles followed by AddColumnStyle. The methods keep
 * no state of their own, and every effect lands on the objects passed in. Every method is marked
 * NoInlining, so the JIT keeps each one as a separate call instead of folding its body into the
 * caller.
 */
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace AhpCtrl
{
    public partial class FormGroupMatrixCompare : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// A target of the wrong type throws InvalidCastException at the cast, before anything is
        /// assigned. A null target passes the cast and then throws NullReferenceException on the
        /// assignment. This holds for every setter in this file. The value names a colour-scheme
        /// slot as an enum member, not a concrete Color.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColor2SchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((ElementStyle)target).BackColor2SchemePart = value;
        }

        /// <summary>
        /// The angle is passed through untouched, with no clamping or wrapping here, so 450 arrives
        /// at the style as 450 and not as 90.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColorGradientAngle(object target, int value)
        {
            ((ElementStyle)target).BackColorGradientAngle = value;
        }

        /// <summary>
        /// Each of the four sides has its own pair of setters here, one for the border type and one
        /// for the width. Setting one of the pair leaves the other at whatever the style already
        /// held.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderBottom(object target, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((ElementStyle)target).BorderBottom = value;
        }

        /// <summary>
        /// The width is not range-checked here, so a negative or very large int reaches the
        /// ElementStyle as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderBottomWidth(object target, int value)
        {
            ((ElementStyle)target).BorderBottomWidth = value;
        }

        /// <summary>
        /// Border colour has a single setter in this file, while border type and width have one
        /// setter per side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderColorSchemePart(object target, DevComponents.DotNetBar.eColorSchemePart value)
        {
            ((ElementStyle)target).BorderColorSchemePart = value;
        }

        /// <summary>
        /// Left-side counterpart of SetElementStyleBorderBottom, with the same enum type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderLeft(object target, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((ElementStyle)target).BorderLeft = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderLeftWidth(object target, int value)
        {
            ((ElementStyle)target).BorderLeftWidth = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderRight(object target, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((ElementStyle)target).BorderRight = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderRightWidth(object target, int value)
        {
            ((ElementStyle)target).BorderRightWidth = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderTop(object target, DevComponents.DotNetBar.eStyleBorderType value)
        {
            ((ElementStyle)target).BorderTop = value;
        }

        /// <summary>
        /// Last of the four width setters. Top, bottom, left and right widths are independent ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBorderTopWidth(object target, int value)
        {
            ((ElementStyle)target).BorderTopWidth = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleCornerType(object target, eCornerType value)
        {
            ((ElementStyle)target).CornerType = value;
        }

        /// <summary>
        /// Casts to ItemControl, so only targets of that type or a derived type get past the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemControlContainerControlProcessDialogKey(object target, bool value)
        {
            ((ItemControl)target).ContainerControlProcessDialogKey = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemControlDragDropSupport(object target, bool value)
        {
            ((ItemControl)target).DragDropSupport = value;
        }

        /// <summary>
        /// This setter needs an ItemPanel. The LicenseKey and Style setters below cast only to
        /// ItemPanelBase, so they accept any target derived from that base.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelLayoutOrientation(object target, eOrientation value)
        {
            ((ItemPanel)target).LayoutOrientation = value;
        }

        /// <summary>
        /// The value arrives as object and is cast to string. Null passes through as null, and any
        /// non-string object throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelBaseLicenseKey(object target, object value)
        {
            ((ItemPanelBase)target).LicenseKey = (string)value;
        }

        /// <summary>
        /// The same eDotNetBarStyle enum is also taken by SetPopupItemControlStyle,
        /// SetPanelExColorSchemeStyle and SetBaseItemControlStyle, each casting to a different
        /// owner type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelBaseStyle(object target, eDotNetBarStyle value)
        {
            ((ItemPanelBase)target).Style = value;
        }

        /// <summary>
        /// The cast is to the Windows Forms Control base, so this works for any control, whether
        /// from the framework or DotNetBar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        /// <summary>
        /// ColumnCount only sets how many columns the grid has. Column sizing comes from the styles
        /// added through GetTableLayoutPanelColumnStyles and AddColumnStyle, and nothing here keeps
        /// the two counts equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableLayoutPanelColumnCount(object target, int value)
        {
            ((System.Windows.Forms.TableLayoutPanel)target).ColumnCount = value;
        }

        /// <summary>
        /// The result is the panel's own style collection, typed as object. It is the kind of
        /// target that AddColumnStyle casts to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLayoutPanelColumnStyles(object target)
        {
            return ((System.Windows.Forms.TableLayoutPanel)target).ColumnStyles;
        }

        /// <summary>
        /// Returns the index the new style got in the collection. With two column styles already
        /// present, the result is 2. A RowStyle passed as value throws InvalidCastException here,
        /// even though both style kinds share a base class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddColumnStyle(object target, object value)
        {
            return ((System.Windows.Forms.TableLayoutColumnStyleCollection)target).Add((ColumnStyle)value);
        }

        /// <summary>
        /// The collection returned is what AddTableLayoutControl expects as its target.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLayoutPanelControls(object target)
        {
            return ((System.Windows.Forms.TableLayoutPanel)target).Controls;
        }

        /// <summary>
        /// Column and row choose the cell the control goes into. Passing -1 for either one leaves
        /// that coordinate to the panel's automatic placement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableLayoutControl(object target, object value, int column, int row)
        {
            ((System.Windows.Forms.TableLayoutControlCollection)target).Add((Control)value, column, row);
        }

        /// <summary>
        /// RowCount and the row styles from GetTableLayoutPanelRowStyles follow the same split as
        /// the column pair above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTableLayoutPanelRowCount(object target, int value)
        {
            ((System.Windows.Forms.TableLayoutPanel)target).RowCount = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableLayoutPanelRowStyles(object target)
        {
            return ((System.Windows.Forms.TableLayoutPanel)target).RowStyles;
        }

        /// <summary>
        /// Returns the new style's index, counted the same way as in AddColumnStyle. A ColumnStyle
        /// passed here fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddRowStyle(object target, object value)
        {
            return ((System.Windows.Forms.TableLayoutRowStyleCollection)target).Add((RowStyle)value);
        }

        /// <summary>
        /// Sets the role that accessibility clients such as screen readers see for the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAccessibleRole(object target, AccessibleRole value)
        {
            ((Control)target).AccessibleRole = value;
        }

        /// <summary>
        /// Picks one of the predefined button colour tables by enum value, not by explicit colours.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonXColorTable(object target, eButtonColor value)
        {
            ((ButtonX)target).ColorTable = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPopupItemControlStyle(object target, eDotNetBarStyle value)
        {
            ((PopupItemControl)target).Style = value;
        }

        /// <summary>
        /// The value must be an EventHandler, and any other delegate type throws
        /// InvalidCastException. Each call adds one more subscription, so attaching the same
        /// handler twice makes it run twice per click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object target, object value)
        {
            ((Control)target).Click += (EventHandler)value;
        }

        /// <summary>
        /// Unlike the fixed named colours returned further down, SystemColors.Control is a system
        /// colour that follows the user's Windows colour settings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetSystemColorsControl()
        {
            return SystemColors.Control;
        }

        /// <summary>
        /// Takes a concrete Color. SetPanelExColorSchemeStyle sets the scheme style separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelExCanvasColor(object target, Color value)
        {
            ((PanelEx)target).CanvasColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelExColorSchemeStyle(object target, eDotNetBarStyle value)
        {
            ((PanelEx)target).ColorSchemeStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelExDisabledBackColor(object target, Color value)
        {
            ((PanelEx)target).DisabledBackColor = value;
        }

        /// <summary>
        /// Returns the panel's style object, typed as object. The ItemStyle accessors that follow
        /// also take their target as object, so a style read here can be handed straight to them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPanelExStyle(object target)
        {
            return ((PanelEx)target).Style;
        }

        /// <summary>
        /// StringAlignment has three members: Near, Center and Far.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemStyleAlignment(object target, System.Drawing.StringAlignment value)
        {
            ((ItemStyle)target).Alignment = value;
        }

        /// <summary>
        /// The back colour is read, not set. The object it returns is what SetColorExColor and
        /// SetColorExColorSchemePart cast their target to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemStyleBackColor1(object target)
        {
            return ((ItemStyle)target).BackColor1;
        }

        /// <summary>
        /// A ColorEx can be given either a concrete Color here or a scheme slot through
        /// SetColorExColorSchemePart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object target, Color value)
        {
            ((ColorEx)target).Color = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemStyleBorder(object target, eBorderType value)
        {
            ((ItemStyle)target).Border = value;
        }

        /// <summary>
        /// Like BackColor1 and ForeColor, the border colour is fetched as an object so the ColorEx
        /// setters can change it, rather than being replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemStyleBorderColor(object target)
        {
            return ((ItemStyle)target).BorderColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColorExColorSchemePart(object target, eColorSchemePart value)
        {
            ((ColorEx)target).ColorSchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemStyleForeColor(object target)
        {
            return ((ItemStyle)target).ForeColor;
        }

        /// <summary>
        /// The gradient angle is an int passed on unchanged, as in
        /// SetElementStyleBackColorGradientAngle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemStyleGradientAngle(object target, int value)
        {
            ((ItemStyle)target).GradientAngle = value;
        }

        /// <summary>
        /// Returns the control's background style, typed as object, for use as the target of
        /// another accessor here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseItemControlBackgroundStyle(object target)
        {
            return ((BaseItemControl)target).BackgroundStyle;
        }

        /// <summary>
        /// Three setters reach the same check box: Checked takes a bool, CheckState takes the
        /// Windows Forms three-state enum, and CheckValue takes an arbitrary object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxXChecked(object target, bool value)
        {
            ((DevComponents.DotNetBar.Controls.CheckBoxX)target).Checked = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxXCheckState(object target, System.Windows.Forms.CheckState value)
        {
            ((DevComponents.DotNetBar.Controls.CheckBoxX)target).CheckState = value;
        }

        /// <summary>
        /// The value is stored without any cast, so any object, null included, gets past this
        /// method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxXCheckValue(object target, object value)
        {
            ((DevComponents.DotNetBar.Controls.CheckBoxX)target).CheckValue = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBaseItemControlStyle(object target, eDotNetBarStyle value)
        {
            ((BaseItemControl)target).Style = value;
        }

        /// <summary>
        /// Subscribes in the same way as AddControlClick, with the same InvalidCastException for a
        /// wrong delegate type and the same rule that every call adds a subscription.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckBoxXCheckedChanged(object target, object value)
        {
            ((DevComponents.DotNetBar.Controls.CheckBoxX)target).CheckedChanged += (EventHandler)value;
        }

        /// <summary>
        /// Reads the background style of an editor control from the Editors namespace. The result
        /// is typed as object, like the other style getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVisualControlBaseBackgroundStyle(object target)
        {
            return ((DevComponents.Editors.VisualControlBase)target).BackgroundStyle;
        }

        /// <summary>
        /// Null passes the string cast unchanged, and a non-string object throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleClass(object target, object value)
        {
            ((ElementStyle)target).Class = (string)value;
        }

        /// <summary>
        /// Returns the free-text button settings of a numeric input, as the object that
        /// SetInputButtonShortcut casts to InputButtonSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNumericInputButtonFreeText(object target)
        {
            return ((DevComponents.Editors.NumericInputBase)target).ButtonFreeText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInputButtonShortcut(object target, eShortcut value)
        {
            ((DevComponents.Editors.InputButtonSettings)target).Shortcut = value;
        }

        /// <summary>
        /// The format string is cast from object, so null stays null. Nothing here checks whether
        /// it is a valid numeric format.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumericInputDisplayFormat(object target, object value)
        {
            ((DevComponents.Editors.NumericInputBase)target).DisplayFormat = (string)value;
        }

        /// <summary>
        /// Increment, MinValue, MaxValue and Value cast to DoubleInput. DisplayFormat,
        /// IsInputReadOnly, ShowUpDown and ValueChanged cast only to NumericInputBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleInputIncrement(object target, double value)
        {
            ((DevComponents.Editors.DoubleInput)target).Increment = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumericInputIsInputReadOnly(object target, bool value)
        {
            ((DevComponents.Editors.NumericInputBase)target).IsInputReadOnly = value;
        }

        /// <summary>
        /// No check here ties this to the minimum. A call with MaxValue 1 and MinValue 9 passes
        /// both values straight to the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleInputMaxValue(object target, double value)
        {
            ((DevComponents.Editors.DoubleInput)target).MaxValue = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleInputMinValue(object target, double value)
        {
            ((DevComponents.Editors.DoubleInput)target).MinValue = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumericInputShowUpDown(object target, bool value)
        {
            ((DevComponents.Editors.NumericInputBase)target).ShowUpDown = value;
        }

        /// <summary>
        /// The double is assigned as given. Whatever range handling applies is left to DoubleInput
        /// itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleInputValue(object target, double value)
        {
            ((DevComponents.Editors.DoubleInput)target).Value = value;
        }

        /// <summary>
        /// Attaches to ValueChanged on the NumericInputBase type. As with the other event helpers,
        /// repeated calls stack subscriptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddNumericInputValueChanged(object target, object value)
        {
            ((DevComponents.Editors.NumericInputBase)target).ValueChanged += (EventHandler)value;
        }

        /// <summary>
        /// A fixed named colour that does not change with the Windows theme, unlike the
        /// SystemColors getters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetColorWhite()
        {
            return Color.White;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }

        /// <summary>
        /// Returns the grid's expression-colour settings, the object that
        /// SetExpressionColorsSysFunction casts to ExpressionColors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSuperGridFilterExprColors(object target)
        {
            return ((DevComponents.DotNetBar.SuperGrid.SuperGridControl)target).FilterExprColors;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetColorDarkRed()
        {
            return Color.DarkRed;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetExpressionColorsSysFunction(object target, Color value)
        {
            ((ExpressionColors)target).SysFunction = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetColorBlack()
        {
            return Color.Black;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }

        /// <summary>
        /// Same rule as SetItemPanelBaseLicenseKey: the value is cast from object to string, so
        /// null passes and non-strings throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSuperGridLicenseKey(object target, object value)
        {
            ((DevComponents.DotNetBar.SuperGrid.SuperGridControl)target).LicenseKey = (string)value;
        }

        /// <summary>
        /// Sets the row height the grid panel uses by default. The int is passed on without any
        /// check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelDefaultRowHeight(object target, int value)
        {
            ((GridPanel)target).DefaultRowHeight = value;
        }

        /// <summary>
        /// The enum value says which element the panel selects at start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelInitialSelection(object target, RelativeSelection value)
        {
            ((GridPanel)target).InitialSelection = value;
        }

        /// <summary>
        /// Another theme-following system colour, paired in this file with the ExpandableSplitter
        /// colour setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetSystemColorsControlLight()
        {
            return SystemColors.ControlLight;
        }

        /// <summary>
        /// Each splitter element has two setters here, one taking a concrete Color and one taking
        /// an eColorSchemePart. The elements are the two back colours, expand fill, expand line,
        /// and grip dark and light, each in a normal and a Hot version.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor(object target, Color value)
        {
            ((ExpandableSplitter)target).BackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor2(object target, Color value)
        {
            ((ExpandableSplitter)target).BackColor2 = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor2SchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).BackColor2SchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).BackColorSchemePart = value;
        }

        /// <summary>
        /// Alpha is fixed at 255, so the result is always opaque. Each component must lie between 0
        /// and 255, or Color.FromArgb throws ArgumentException. For example, (0, 128, 255) gives A
        /// 255, R 0, G 128, B 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Expand fill colour in the normal state. The Hot variants further down set the same
        /// element separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandFillColor(object target, Color value)
        {
            ((ExpandableSplitter)target).ExpandFillColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandFillColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).ExpandFillColorSchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandLineColor(object target, Color value)
        {
            ((ExpandableSplitter)target).ExpandLineColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandLineColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).ExpandLineColorSchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripDarkColor(object target, Color value)
        {
            ((ExpandableSplitter)target).GripDarkColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripDarkColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).GripDarkColorSchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripLightColor(object target, Color value)
        {
            ((ExpandableSplitter)target).GripLightColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterGripLightColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).GripLightColorSchemePart = value;
        }

        /// <summary>
        /// The Hot setters mirror the normal ones one for one, each with its own Color and
        /// scheme-part pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColor(object target, Color value)
        {
            ((ExpandableSplitter)target).HotBackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColor2(object target, Color value)
        {
            ((ExpandableSplitter)target).HotBackColor2 = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColor2SchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).HotBackColor2SchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotBackColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).HotBackColorSchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandFillColor(object target, Color value)
        {
            ((ExpandableSplitter)target).HotExpandFillColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandFillColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).HotExpandFillColorSchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandLineColor(object target, Color value)
        {
            ((ExpandableSplitter)target).HotExpandLineColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotExpandLineColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).HotExpandLineColorSchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripDarkColor(object target, Color value)
        {
            ((ExpandableSplitter)target).HotGripDarkColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripDarkColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).HotGripDarkColorSchemePart = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripLightColor(object target, Color value)
        {
            ((ExpandableSplitter)target).HotGripLightColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotGripLightColorSchemePart(object target, eColorSchemePart value)
        {
            ((ExpandableSplitter)target).HotGripLightColorSchemePart = value;
        }

        /// <summary>
        /// The splitter style is an enum value picked independently of the individual colours set
        /// above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterStyle(object target, eSplitterStyle value)
        {
            ((ExpandableSplitter)target).Style = value;
        }

        /// <summary>
        /// The cast here is to the Windows Forms Splitter type, not to ExpandableSplitter, so any
        /// Splitter-derived target passes it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(object target, bool value)
        {
            ((System.Windows.Forms.Splitter)target).TabStop = value;
        }
    }
}
