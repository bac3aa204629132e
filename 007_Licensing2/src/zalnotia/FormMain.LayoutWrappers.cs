/*
 * Sets and reads properties on WinForms and DevComponents grids, tabs, panels, styles, and a
 * Netron graph control through small static methods. Every target and most reference-type values
 * arrive typed as object and are cast to the concrete type inside the method, so a wrong type
 * surfaces only at run time as an InvalidCastException. Getters hand back nested objects (row
 * template, tab and column collections, style objects, the primary grid panel) typed as object,
 * which callers then feed into the setters here to configure them. All methods are marked
 * NoInlining, so each stays a separate call frame rather than being folded into its caller by the
 * JIT.
 */
namespace zalnotia
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.DotNetBar.Metro;
    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;
    using Netron.GraphLib;
    using Netron.GraphLib.UI;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using TabControl = DevComponents.DotNetBar.TabControl;
    using Background = DevComponents.DotNetBar.SuperGrid.Style.Background;
    using Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment;
    using GridLines = DevComponents.DotNetBar.SuperGrid.GridLines;
    using eHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment;

    public partial class FormMain : MetroAppForm
    {
        /// <summary>
        /// Switches header visual styles on the DataGridView behind e; a null e passes the cast and
        /// then throws NullReferenceException on the property access, as in every setter in this
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableHeadersVisualStyles(object e , bool o ){
            ((DataGridView)e).EnableHeadersVisualStyles = o;
        }
        /// <summary>
        /// Writes the grid-line color of a DataGridView; Color is a struct, so the value passed in
        /// is copied into the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColor(object e , Color o ){
            ((DataGridView)e).GridColor = o;
        }
        /// <summary>
        /// Sets ReadOnly on the whole DataGridView, as opposed to SetBandReadOnly and
        /// SetGridColumnReadOnly, which act on one row or column of the standard and SuperGrid
        /// controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridReadOnly(object e , bool o ){
            ((DataGridView)e).ReadOnly = o;
        }
        /// <summary>
        /// Shows or hides the row-header column at the left of a standard DataGridView;
        /// SetGridPanelShowRowHeaders is the equivalent for a SuperGrid panel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersVisible(object e , bool o ){
            ((DataGridView)e).RowHeadersVisible = o;
        }
        /// <summary>
        /// Returns the grid's RowTemplate typed as object; the result is a DataGridViewRow, which
        /// is what SetRowHeight casts its first argument to, so the two are used as a pair to size
        /// rows through the template.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object e ){
            return ((DataGridView)e).RowTemplate;
        }
        /// <summary>
        /// Casts to DataGridViewRow, so it accepts both the template from GetRowTemplate and an
        /// actual row; on the template it sets the height that newly created rows start from, so it
        /// has to run before rows are added to affect them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object e , int o ){
            ((DataGridViewRow)e).Height = o;
        }
        /// <summary>
        /// Applies a DataGridViewSelectionMode enum value directly; no range check is done here, so
        /// validation of the value is left to the grid's own setter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectionMode(object e , DataGridViewSelectionMode o ){
            ((DataGridView)e).SelectionMode = o;
        }
        /// <summary>
        /// Subscribes o as a CellClick handler. o must be a DataGridViewCellEventHandler or the
        /// cast throws; a null o adds nothing, and calling this twice with the same delegate makes
        /// the handler run twice per click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellClickHandler(object e , object o ){
            ((DataGridView)e).CellClick += (DataGridViewCellEventHandler) o;
        }
        /// <summary>
        /// Names a standard DataGridViewColumn; the cast of o to string lets null through as a null
        /// name instead of throwing, and only a non-string object raises InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object e , object o ){
            ((DataGridViewColumn)e).Name = (string) o;
        }
        /// <summary>
        /// Takes any DataGridViewBand, so the same method marks either a row or a column read-only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandReadOnly(object e , bool o ){
            ((DataGridViewBand)e).ReadOnly = o;
        }
        /// <summary>
        /// Sets whether a row or column (any DataGridViewBand) can be resized by the user, using
        /// the three-state NotSet/True/False value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandResizable(object e , DataGridViewTriState o ){
            ((DataGridViewBand)e).Resizable = o;
        }
        /// <summary>
        /// Controls how clicking a standard column header sorts that column, for example
        /// NotSortable to ignore header clicks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnSortMode(object e , DataGridViewColumnSortMode o ){
            ((DataGridViewColumn)e).SortMode = o;
        }
        /// <summary>
        /// Sets the pixel width of a standard DataGridViewColumn; SetGridColumnWidth does the same
        /// for a SuperGrid GridColumn, so the cast determines which one applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth2(object e , int o ){
            ((DataGridViewColumn)e).Width = o;
        }
        /// <summary>
        /// Needs a DataGridViewLabelXColumn specifically; passing a plain DataGridViewColumn fails
        /// the cast even though the other column setters accept it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelColumnTextAlignment(object e , StringAlignment o ){
            ((DataGridViewLabelXColumn)e).TextAlignment = o;
        }
        /// <summary>
        /// Sets AutoScroll through the ItemPanelBase type, separate from SetScrollableAutoScroll,
        /// which goes through ScrollableControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelAutoScroll(object e , bool o ){
            ((ItemPanelBase)e).AutoScroll = o;
        }
        /// <summary>
        /// Assigns a style class name to an ElementStyle; as with the other string setters, o is
        /// cast with (string), so null passes through and other types throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleClass(object e , object o ){
            ((ElementStyle)e).Class = (string) o;
        }
        /// <summary>
        /// Sets the layout orientation on an ItemPanel, the derived type, whereas
        /// SetItemPanelAutoScroll and SetItemPanelLicenseKey cast only to ItemPanelBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelOrientation(object e , eOrientation o ){
            ((ItemPanel)e).LayoutOrientation = o;
        }
        /// <summary>
        /// Writes LicenseKey on an ItemPanelBase from a string passed in as object; the key itself
        /// is supplied by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemPanelLicenseKey(object e , object o ){
            ((ItemPanelBase)e).LicenseKey = (string) o;
        }
        /// <summary>
        /// Places a control inside a DockContainerItem; o is cast to Control, so any WinForms
        /// control is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDockContainerControl(object e , object o ){
            ((DockContainerItem)e).Control = (Control) o;
        }
        /// <summary>
        /// Subscribes o to CellValueChanged with the same cast and multicast rules as
        /// AddCellClickHandler: the delegate type must match, and repeated calls stack handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCellValueChangedHandler(object e , object o ){
            ((DataGridView)e).CellValueChanged += (DataGridViewCellEventHandler) o;
        }
        /// <summary>
        /// Returns the BackgroundStyle object of a double-input column typed as object, so its
        /// colors can then be set through SetElementStyleBackColor and SetElementStyleTextColor,
        /// which cast to ElementStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDoubleInputBackgroundStyle(object e ){
            return ((DataGridViewDoubleInputColumn)e).BackgroundStyle;
        }
        /// <summary>
        /// Sets the back color of an ElementStyle, such as the style object returned by
        /// GetDoubleInputBackgroundStyle or GetItemControlBackgroundStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleBackColor(object e , Color o ){
            ((ElementStyle)e).BackColor = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetElementStyleTextColor(object e , Color o ){
            ((ElementStyle)e).TextColor = o;
        }
        /// <summary>
        /// Assigns a whole DataGridViewCellStyle to a row or column band; o must be a
        /// DataGridViewCellStyle or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandDefaultCellStyle(object e , object o ){
            ((DataGridViewBand)e).DefaultCellStyle = (DataGridViewCellStyle) o;
        }
        /// <summary>
        /// Sets the display format string of a double-input column; the string is passed on
        /// unchanged, so its format syntax is whatever the column accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleInputDisplayFormat(object e , object o ){
            ((DataGridViewDoubleInputColumn)e).DisplayFormat = (string) o;
        }
        /// <summary>
        /// Sets the step used when the double-input column's value is incremented or decremented.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleInputIncrement(object e , double o ){
            ((DataGridViewDoubleInputColumn)e).Increment = o;
        }
        /// <summary>
        /// Aligns the input text inside a double-input column using the DevComponents.Editors
        /// alignment enum aliased at the top of the file, not the WinForms HorizontalAlignment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleInputHorizontalAlignment(object e , eHorizontalAlignment o ){
            ((DataGridViewDoubleInputColumn)e).InputHorizontalAlignment = o;
        }
        /// <summary>
        /// Returns the BackgroundStyle of any BaseItemControl typed as object, for use with the
        /// ElementStyle setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemControlBackgroundStyle(object e ){
            return ((BaseItemControl)e).BackgroundStyle;
        }
        /// <summary>
        /// Controls whether the user can drag tabs of the DevComponents TabControl into a new
        /// order; TabControl here is the aliased DevComponents type, not
        /// System.Windows.Forms.TabControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabCanReorderTabs(object e , bool o ){
            ((TabControl)e).CanReorderTabs = o;
        }
        /// <summary>
        /// Sets the font used for the selected tab; o is cast to Font, so a null clears it and a
        /// non-Font object throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabSelectedFont(object e , object o ){
            ((TabControl)e).SelectedTabFont = (Font) o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabStripStyle(object e , eTabStripStyle o ){
            ((TabControl)e).Style = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabLayoutType(object e , eTabLayoutType o ){
            ((TabControl)e).TabLayoutType = o;
        }
        /// <summary>
        /// Returns the tab collection of the TabControl typed as object; AddTab casts its first
        /// argument to TabsCollection, so this getter's result is what gets passed there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTabs(object e ){
            return ((TabControl)e).Tabs;
        }
        /// <summary>
        /// Adds one TabItem to a TabsCollection and passes through the int that Add returns; both
        /// casts must succeed or nothing is added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddTab(object e , object o ){
            return ((TabsCollection)e).Add((TabItem)o);
        }
        /// <summary>
        /// Sets the Color of a ColorEx, the color wrapper used by DevComponents style objects such
        /// as the one returned by GetItemStyleBorderColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object e , Color o ){
            ((ColorEx)e).Color = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemStyleBorder(object e , eBorderType o ){
            ((ItemStyle)e).Border = o;
        }
        /// <summary>
        /// Returns the BorderColor object of an ItemStyle typed as object; its color is then set
        /// through SetColorExColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemStyleBorderColor(object e ){
            return ((ItemStyle)e).BorderColor;
        }
        /// <summary>
        /// Chooses which sides of an ItemStyle border are drawn; it works together with
        /// SetItemStyleBorder, which chooses the border type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemStyleBorderSide(object e , eBorderSide o ){
            ((ItemStyle)e).BorderSide = o;
        }
        /// <summary>
        /// Links a TabControlPanel to its TabItem; SetTabItemAttachedControl sets the other
        /// direction, from the item to its attached control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlPanelTabItem(object e , object o ){
            ((TabControlPanel)e).TabItem = (TabItem) o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabAlignment(object e , eTabStripAlignment o ){
            ((TabControl)e).TabAlignment = o;
        }
        /// <summary>
        /// Returns the SuperGrid's filter-expression color settings typed as object, for changing
        /// expression colors through the setter that follows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSuperGridFilterExprColors(object e ){
            return ((SuperGridControl)e).FilterExprColors;
        }
        /// <summary>
        /// Returns Color.DarkRed as a value; it takes no arguments and has no side effects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetDarkRedColor(){
            return Color.DarkRed;
        }
        /// <summary>
        /// Casts its target to ExpressionColors and sets the color used for system functions in
        /// filter expressions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetExpressionSysFunctionColor(object e , Color o ){
            ((ExpressionColors)e).SysFunction = o;
        }
        /// <summary>
        /// Writes LicenseKey on a SuperGridControl, parallel to SetItemPanelLicenseKey for item
        /// panels; a null o assigns null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSuperGridLicenseKey(object e , object o ){
            ((SuperGridControl)e).LicenseKey = (string) o;
        }
        /// <summary>
        /// Returns the SuperGrid's PrimaryGrid typed as object; the GridPanel setters and getters
        /// below cast their first argument to GridPanel, so this is the usual entry point for
        /// configuring the grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSuperGridPrimaryGrid(object e ){
            return ((SuperGridControl)e).PrimaryGrid;
        }
        /// <summary>
        /// Turns editing on or off for the whole GridPanel; per-column editing is set separately by
        /// SetGridColumnReadOnly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelAllowEdit(object e , bool o ){
            ((GridPanel)e).AllowEdit = o;
        }
        /// <summary>
        /// Casts to GridElement, the SuperGrid base type, so the same method controls selection on
        /// a panel, column or other element.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridElementAllowSelection(object e , bool o ){
            ((GridElement)e).AllowSelection = o;
        }
        /// <summary>
        /// Returns the panel's ColumnHeader typed as object, which SetGridColumnHeaderRowHeight
        /// casts to GridColumnHeader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridPanelColumnHeader(object e ){
            return ((GridPanel)e).ColumnHeader;
        }
        /// <summary>
        /// Sets the pixel height of the SuperGrid column-header row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnHeaderRowHeight(object e , int o ){
            ((GridColumnHeader)e).RowHeight = o;
        }
        /// <summary>
        /// Chooses what a click on a SuperGrid column header does, using the
        /// ColumnHeaderClickBehavior enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelColumnHeaderClickBehavior(object e , ColumnHeaderClickBehavior o ){
            ((GridPanel)e).ColumnHeaderClickBehavior = o;
        }
        /// <summary>
        /// Returns the panel's column collection typed as object; AddGridColumn casts its first
        /// argument to GridColumnCollection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridPanelColumns(object e ){
            return ((GridPanel)e).Columns;
        }
        /// <summary>
        /// Adds one GridColumn to a GridColumnCollection and returns the int produced by Add; o
        /// must be a GridColumn.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddGridColumn(object e , object o ){
            return ((GridColumnCollection)e).Add((GridColumn)o);
        }
        /// <summary>
        /// Sets the first color of a SuperGrid Background; Background is aliased to the
        /// SuperGrid.Style type, not a WinForms or DotNetBar class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor1(object e , Color o ){
            ((Background)e).Color1 = o;
        }
        /// <summary>
        /// Sets the second gradient color of the same Background; together with Color1 and
        /// GradientAngle it defines the fill.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor2(object e , Color o ){
            ((Background)e).Color2 = o;
        }
        /// <summary>
        /// Sets the gradient angle in degrees as an int; for example, 90 gives a vertical gradient
        /// between Color1 and Color2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundGradientAngle(object e , int o ){
            ((Background)e).GradientAngle = o;
        }
        /// <summary>
        /// Returns the panel's DefaultVisualStyles typed as object; GetGroupHeaderStyles casts its
        /// argument to DefaultVisualStyles, so the two calls chain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridPanelDefaultVisualStyles(object e ){
            return ((GridPanel)e).DefaultVisualStyles;
        }
        /// <summary>
        /// Returns the group-header style set from a DefaultVisualStyles, typed as object, for
        /// further drilling into a GroupHeaderVisualStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGroupHeaderStyles(object e ){
            return ((DefaultVisualStyles)e).GroupHeaderStyles;
        }
        /// <summary>
        /// Replaces the Background of a GroupHeaderVisualStyle with the Background object o; o must
        /// be the aliased SuperGrid Background type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupHeaderBackground(object e , object o ){
            ((GroupHeaderVisualStyle)e).Background = (Background) o;
        }
        /// <summary>
        /// Selects the kind of expand button the GridPanel draws for expandable rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelExpandButtonType(object e , ExpandButtonType o ){
            ((GridPanel)e).ExpandButtonType = o;
        }
        /// <summary>
        /// Selects which grid lines the panel draws using the SuperGrid GridLines enum aliased
        /// above, not the DataGridView equivalent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelGridLines(object e , GridLines o ){
            ((GridPanel)e).GridLines = o;
        }
        /// <summary>
        /// Sets which row or cell the panel selects initially, using RelativeSelection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelInitialSelection(object e , RelativeSelection o ){
            ((GridPanel)e).InitialSelection = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelMultiSelect(object e , bool o ){
            ((GridPanel)e).MultiSelect = o;
        }
        /// <summary>
        /// Toggles the underline under group rows in the panel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelShowGroupUnderline(object e , bool o ){
            ((GridPanel)e).ShowGroupUnderline = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelShowRowHeaders(object e , bool o ){
            ((GridPanel)e).ShowRowHeaders = o;
        }
        /// <summary>
        /// Returns a SuperGrid column's CellStyles object typed as object, so callers can reach the
        /// visual style whose alignment SetCellVisualStyleAlignment sets.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridColumnCellStyles(object e ){
            return ((GridColumn)e).CellStyles;
        }
        /// <summary>
        /// Sets alignment on a CellVisualStyle using the SuperGrid Alignment enum aliased at the
        /// top of the file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellVisualStyleAlignment(object e , Alignment o ){
            ((CellVisualStyle)e).Alignment = o;
        }
        /// <summary>
        /// Names a SuperGrid GridColumn; SetColumnName is the standard DataGridViewColumn
        /// counterpart, and the two are not interchangeable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnName(object e , object o ){
            ((GridColumn)e).Name = (string) o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnReadOnly(object e , bool o ){
            ((GridColumn)e).ReadOnly = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColumnWidth(object e , int o ){
            ((GridColumn)e).Width = o;
        }
        /// <summary>
        /// Attaches a control to a TabItem; o is cast to Control, and the matching TabControlPanel
        /// link is made separately through SetTabControlPanelTabItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabItemAttachedControl(object e , object o ){
            ((TabItem)e).AttachedControl = (Control) o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabItemName(object e , object o ){
            ((TabItem)e).Name = (string) o;
        }
        /// <summary>
        /// Draws or hides the tree lines linking nested rows in the panel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridPanelShowTreeLines(object e , bool o ){
            ((GridPanel)e).ShowTreeLines = o;
        }
        /// <summary>
        /// Shows or hides any GridElement, such as a column or the panel itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridElementVisible(object e , bool o ){
            ((GridElement)e).Visible = o;
        }
        /// <summary>
        /// Writes an int into the graph control's AddShapeType; the meaning of particular numbers
        /// depends on the graph library.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphAddShapeType(object e , int o ){
            ((GraphControl)e).AddShapeType = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphAllowAddConnection(object e , bool o ){
            ((GraphControl)e).AllowAddConnection = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphAllowAddShape(object e , bool o ){
            ((GraphControl)e).AllowAddShape = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphAllowDeleteShape(object e , bool o ){
            ((GraphControl)e).AllowDeleteShape = o;
        }
        /// <summary>
        /// Casts only to Control, so AllowDrop can be set on the graph or any other control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(object e , bool o ){
            ((Control)e).AllowDrop = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphAllowMoveShape(object e , bool o ){
            ((GraphControl)e).AllowMoveShape = o;
        }
        /// <summary>
        /// Writes an int into the graph control's AutomataPulse; no range is checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphAutomataPulse(object e , int o ){
            ((GraphControl)e).AutomataPulse = o;
        }
        /// <summary>
        /// Sets AutoScroll through ScrollableControl, so it applies to the graph control or any
        /// other scrollable control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScrollableAutoScroll(object e , bool o ){
            ((ScrollableControl)e).AutoScroll = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphBackgroundColor(object e , Color o ){
            ((GraphControl)e).BackgroundColor = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphBackgroundImagePath(object e , object o ){
            ((GraphControl)e).BackgroundImagePath = (string) o;
        }
        /// <summary>
        /// Selects the canvas background type, which decides whether the graph's color, gradient or
        /// image settings are used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphBackgroundType(object e , CanvasBackgroundType o ){
            ((GraphControl)e).BackgroundType = o;
        }
        /// <summary>
        /// Replaces the graph's ConnectionsForMultiConn list; o must be a non-generic ArrayList or
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphConnectionsForMultiConn(object e , object o ){
            ((GraphControl)e).ConnectionsForMultiConn = (ArrayList) o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphDefaultConnectionEnd(object e , ConnectionEnd o ){
            ((GraphControl)e).DefaultConnectionEnd = o;
        }
        /// <summary>
        /// Sets the graph's default connection path from a string; null passes through the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphDefaultConnectionPath(object e , object o ){
            ((GraphControl)e).DefaultConnectionPath = (string) o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphDoTrack(object e , bool o ){
            ((GraphControl)e).DoTrack = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphEnableContextMenu(object e , bool o ){
            ((GraphControl)e).EnableContextMenu = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphEnableLayout(object e , bool o ){
            ((GraphControl)e).EnableLayout = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphEnableToolTip(object e , bool o ){
            ((GraphControl)e).EnableToolTip = o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphFileName(object e , object o ){
            ((GraphControl)e).FileName = (string) o;
        }
        /// <summary>
        /// Returns Color.White as a value with no side effects, like GetDarkRedColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor(){
            return Color.White;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphGradientBottom(object e , Color o ){
            ((GraphControl)e).GradientBottom = o;
        }
        /// <summary>
        /// Sets the graph's gradient direction as a LinearGradientMode from
        /// System.Drawing.Drawing2D, for example Vertical to run from GradientTop to
        /// GradientBottom.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphGradientMode(object e , LinearGradientMode o ){
            ((GraphControl)e).GradientMode = o;
        }
        /// <summary>
        /// Returns Color.LightSteelBlue as a value with no side effects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetLightSteelBlueColor(){
            return Color.LightSteelBlue;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphGradientTop(object e , Color o ){
            ((GraphControl)e).GradientTop = o;
        }
        /// <summary>
        /// Selects the automatic layout algorithm for the graph; it sets only the algorithm, while
        /// SetGraphEnableLayout turns layout on or off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphLayoutAlgorithm(object e , GraphLayoutAlgorithms o ){
            ((GraphControl)e).GraphLayoutAlgorithm = o;
        }
        /// <summary>
        /// Writes the graph's grid size as an int; no range is checked before it is assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphGridSize(object e , int o ){
            ((GraphControl)e).GridSize = o;
        }
    }
}
