/*
 * Thin static forwarders for FormGroupMatrixCompare. Each one takes its arguments as object or a
 * primitive, casts them to a concrete DotNetBar, SuperGrid, WinForms, BCL or document type, and
 * makes a single property read or write, event subscription or method call. Because the parameters
 * are typed as object, the type check happens at the cast inside each wrapper: a mismatched
 * argument raises InvalidCastException, and a null control or item raises NullReferenceException
 * when the member is used. None of the methods keeps state of its own. Text getters read static
 * members of ExpertDataCheckText, and the numeric helpers hand off to EvenAnd129Converter and
 * CommonStaticCalc.
 */
using System;

namespace AhpCtrl
{
    public partial class FormGroupMatrixCompare : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Returns the static ReverseJudgement member of ExpertDataCheckText typed as object, so a
        /// caller that needs a string must cast the result back.
        /// </summary>
        internal static object GetReverseJudgementText()
        {
            return ExpertDataCheckText.ReverseJudgement;
        }

        /// <summary>
        /// Same pattern as GetReverseJudgementText, reading the EmptyText member instead.
        /// </summary>
        internal static object GetEmptyText()
        {
            return ExpertDataCheckText.EmptyText;
        }

        /// <summary>
        /// The argument must be a SuperGrid GridContainer or the cast throws; CollapseAll then runs
        /// on that container.
        /// </summary>
        internal static void CollapseAll(object container)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridContainer)container).CollapseAll();
        }

        /// <summary>
        /// The default cursor is returned as object, so it has to be cast to Cursor before it is
        /// assigned to a control.
        /// </summary>
        internal static object GetDefaultCursor()
        {
            return System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Reads the live Checked state, so the result reflects the latest click when
        /// AutoCheckOnClick is set on the button.
        /// </summary>
        internal static bool IsButtonChecked(object button)
        {
            return ((DevComponents.DotNetBar.ButtonItem)button).Checked;
        }

        /// <summary>
        /// Returns the editor's current numeric Value directly as a double, with no text parsing.
        /// </summary>
        internal static double GetDoubleInputValue(object input)
        {
            return ((DevComponents.Editors.DoubleInput)input).Value;
        }

        /// <summary>
        /// Math.Abs on a double never throws: -2.5 gives 2.5, -0.0 gives 0.0 and NaN stays NaN.
        /// </summary>
        internal static double AbsValue(double value)
        {
            return System.Math.Abs(value);
        }

        /// <summary>
        /// A negative argument yields NaN instead of an exception: SqrtValue(16) is 4, while
        /// SqrtValue(-4) is NaN and spreads through any later arithmetic.
        /// </summary>
        internal static double SqrtValue(double value)
        {
            return System.Math.Sqrt(value);
        }

        /// <summary>
        /// Delegates unchanged to EvenAnd129Converter; the conversion rule lives there, and this
        /// wrapper adds no rounding or range check.
        /// </summary>
        internal static double Get129FromEven(double doubleEven)
        {
            return global::AhpCtrl.CalRelative.EvenAnd129Converter.Get129FromEven(doubleEven);
        }

        /// <summary>
        /// The expert's ID is returned typed as object, so the caller casts it to the type it
        /// expects.
        /// </summary>
        internal static object GetExpertId(object expert)
        {
            return ((global::AhpCtrl.Document.Expert)expert).ID;
        }

        /// <summary>
        /// Passes both shape IDs through in the order given, so swapping them asks the matrix about
        /// the opposite cell.
        /// </summary>
        internal static bool GetIsDirectValue(object matrix, long shapeID1, long shapeID2)
        {
            return ((global::AhpCtrl.Document.JudgementMatrix)matrix).GetIsDirectValue(shapeID1, shapeID2);
        }

        /// <summary>
        /// Same pair lookup as GetIsDirectValue, returning the matrix's direct relative value typed
        /// as object.
        /// </summary>
        internal static object GetRelativeValueDirect(object matrix, long shapeID1, long shapeID2)
        {
            return ((global::AhpCtrl.Document.JudgementMatrix)matrix).GetRelativeValueDirect(shapeID1, shapeID2);
        }

        /// <summary>
        /// The argument is cast to string first; a null reference passes the cast and reaches
        /// Str2Double as null.
        /// </summary>
        internal static double StringToDouble(object text)
        {
            return Common.CommonStaticCalc.Str2Double((string)text);
        }

        /// <summary>
        /// Returns the matrix's integer relative entry for the ordered pair shapeID1, shapeID2.
        /// </summary>
        internal static int GetRelative(object matrix, long shapeID1, long shapeID2)
        {
            return ((global::AhpCtrl.Document.JudgementMatrix)matrix).GetRelative(shapeID1, shapeID2);
        }

        /// <summary>
        /// Forwards the integer to CommonStaticCalc and returns its double result untouched.
        /// </summary>
        internal static double GetDoubleByIntValue(int value)
        {
            return Common.CommonStaticCalc.GetDoubleByIntValue(value);
        }

        /// <summary>
        /// The cast requires exactly List&lt;Color&gt;; an array or another IList&lt;Color&gt;
        /// throws here instead of being counted.
        /// </summary>
        internal static int GetColorCount(object colors)
        {
            return ((System.Collections.Generic.List<System.Drawing.Color>)colors).Count;
        }

        /// <summary>
        /// Append returns the same builder, so calls can be chained; appending a null string leaves
        /// the builder unchanged.
        /// </summary>
        internal static object AppendText(object builder, object text)
        {
            return ((System.Text.StringBuilder)builder).Append((string)text);
        }

        /// <summary>
        /// Remove throws ArgumentOutOfRangeException when startIndex + length passes the end. For
        /// example, on "a,b," RemoveText(b, 3, 1) leaves "a,b".
        /// </summary>
        internal static object RemoveText(object builder, int startIndex, int length)
        {
            return ((System.Text.StringBuilder)builder).Remove(startIndex, length);
        }

        /// <summary>
        /// Reads ExceptReason from a matrix exception item; the wrappers below read its other
        /// statistics the same way.
        /// </summary>
        internal static object GetExceptReason(object item)
        {
            return ((global::AhpCtrl.Document.ExceptDataOfMatrixItem)item).ExceptReason;
        }

        /// <summary>
        /// Returns the item's MaxDiff value as stored, without recomputing it.
        /// </summary>
        internal static double GetMaxDiff(object item)
        {
            return ((global::AhpCtrl.Document.ExceptDataOfMatrixItem)item).MaxDiff;
        }

        /// <summary>
        /// Gives back the cell's own CellStyles, so changes made through the returned object apply
        /// to that one cell.
        /// </summary>
        internal static object GetCellStyles(object cell)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridCell)cell).CellStyles;
        }

        /// <summary>
        /// The style must be a CellVisualStyle; the alignment then applies to whichever cell state
        /// owns that style object.
        /// </summary>
        internal static void SetCellAlignment(object style, DevComponents.DotNetBar.SuperGrid.Style.Alignment alignment)
        {
            ((DevComponents.DotNetBar.SuperGrid.Style.CellVisualStyle)style).Alignment = alignment;
        }

        /// <summary>
        /// Returns the stored average of the exception item.
        /// </summary>
        internal static double GetAvg(object item)
        {
            return ((global::AhpCtrl.Document.ExceptDataOfMatrixItem)item).Avg;
        }

        /// <summary>
        /// Returns the stored standard deviation of the exception item.
        /// </summary>
        internal static double GetStd(object item)
        {
            return ((global::AhpCtrl.Document.ExceptDataOfMatrixItem)item).Std;
        }

        /// <summary>
        /// Sets panel-wide editing; a column's own AllowEdit, set through SetColumnAllowEdit, is a
        /// separate setting.
        /// </summary>
        internal static void SetPanelAllowEdit(object panel, bool value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).AllowEdit = value;
        }

        /// <summary>
        /// Returns the panel's header object so SetColumnHeaderRowHeight can size it.
        /// </summary>
        internal static object GetColumnHeader(object panel)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).ColumnHeader;
        }

        /// <summary>
        /// Height in pixels of the column header row.
        /// </summary>
        internal static void SetColumnHeaderRowHeight(object header, int value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumnHeader)header).RowHeight = value;
        }

        /// <summary>
        /// Picks whether a selection covers single cells or whole rows.
        /// </summary>
        internal static void SetSelectionGranularity(object panel, DevComponents.DotNetBar.SuperGrid.SelectionGranularity value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).SelectionGranularity = value;
        }

        internal static void SetShowRowHeaders(object panel, bool value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).ShowRowHeaders = value;
        }

        internal static void SetGridLines(object panel, DevComponents.DotNetBar.SuperGrid.GridLines value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).GridLines = value;
        }

        internal static void SetMultiSelect(object panel, bool value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).MultiSelect = value;
        }

        internal static void SetContainerReadOnly(object container, bool value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridContainer)container).ReadOnly = value;
        }

        internal static void SetRowHeaderWidth(object panel, int value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).RowHeaderWidth = value;
        }

        /// <summary>
        /// The caption must be a GridCaption; a null reference passes the cast and is assigned as
        /// is.
        /// </summary>
        internal static void SetCaption(object panel, object caption)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).Caption = (DevComponents.DotNetBar.SuperGrid.GridCaption)caption;
        }

        internal static object GetCaption(object panel)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).Caption;
        }

        /// <summary>
        /// Replaces the whole text of a GridTextRow, such as a panel caption.
        /// </summary>
        internal static void SetTextRowText(object row, object text)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridTextRow)row).Text = (string)text;
        }

        /// <summary>
        /// Gets the panel's default styles, from which GetCaptionStyles reaches the caption styles.
        /// </summary>
        internal static object GetDefaultVisualStyles(object panel)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).DefaultVisualStyles;
        }

        internal static object GetCaptionStyles(object styles)
        {
            return ((DevComponents.DotNetBar.SuperGrid.Style.DefaultVisualStyles)styles).CaptionStyles;
        }

        internal static void SetUseAlternateRowStyle(object panel, bool value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).UseAlternateRowStyle = value;
        }

        /// <summary>
        /// Passes target unchanged to mJjebdCZ0J and returns nothing.
        /// </summary>
        internal static void ForwardToHelper(object target)
        {
            mJjebdCZ0J(target);
        }

        /// <summary>
        /// Tag accepts any object, so the grid element can carry caller data without a cast.
        /// </summary>
        internal static void SetElementTag(object element, object tag)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridElement)element).Tag = tag;
        }

        /// <summary>
        /// string.Concat treats null parts as empty, so ("a", null, "b", "c") gives "abc"; a
        /// non-string argument throws at its cast.
        /// </summary>
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// The background must be a SuperGrid Background, applied to any VisualStyle subtype passed
        /// in.
        /// </summary>
        internal static void SetStyleBackground(object style, object background)
        {
            ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)style).Background = (DevComponents.DotNetBar.SuperGrid.Style.Background)background;
        }

        internal static void SetColumnAllowEdit(object column, bool value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).AllowEdit = value;
        }

        /// <summary>
        /// FillWeight sets this column's relative share of spare width; 2 against 1 on another
        /// column gives it twice the extra space.
        /// </summary>
        internal static void SetColumnFillWeight(object column, int value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).FillWeight = value;
        }

        /// <summary>
        /// Reads the ExpertNameText member, used in the same way as the other ExpertDataCheckText
        /// getters.
        /// </summary>
        internal static object GetExpertNameText()
        {
            return ExpertDataCheckText.ExpertNameText;
        }

        internal static void SetColumnHeaderText(object column, object text)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).HeaderText = (string)text;
        }

        internal static void SetColumnMinimumWidth(object column, int value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).MinimumWidth = value;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).Name = (string)name;
        }

        internal static void SetColumnReadOnly(object column, bool value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).ReadOnly = value;
        }

        internal static void SetColumnToolTip(object column, object text)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).ToolTip = (string)text;
        }

        internal static void SetColumnWidth(object column, int value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).Width = value;
        }

        internal static void SetColumnCellHighlightMode(object column, DevComponents.DotNetBar.SuperGrid.Style.CellHighlightMode value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).CellHighlightMode = value;
        }

        /// <summary>
        /// Add returns the index of the new column; the first column added to an empty collection
        /// returns 0.
        /// </summary>
        internal static int AddColumn(object columns, object column)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridColumnCollection)columns).Add((DevComponents.DotNetBar.SuperGrid.GridColumn)column);
        }

        internal static object GetValueText()
        {
            return ExpertDataCheckText.ValueText;
        }

        internal static object GetColorText()
        {
            return ExpertDataCheckText.ColorText;
        }

        /// <summary>
        /// Text overload: the string is cast first and then converted by EvenAnd129Converter;
        /// GetEvenFrom129 further down takes a double instead.
        /// </summary>
        internal static double GetEvenFrom129Text(object text)
        {
            return global::AhpCtrl.CalRelative.EvenAnd129Converter.GetEvenFrom129((string)text);
        }

        internal static void SetButtonStyle(object button, DevComponents.DotNetBar.eButtonStyle value)
        {
            ((DevComponents.DotNetBar.ButtonItem)button).ButtonStyle = value;
        }

        /// <summary>
        /// The handler must already be an EventHandler; a delegate of another type with the same
        /// signature still fails the cast.
        /// </summary>
        internal static void AddClickHandler(object item, object handler)
        {
            ((DevComponents.DotNetBar.BaseItem)item).Click += (System.EventHandler)handler;
        }

        internal static void SetAutoCheckOnClick(object button, bool value)
        {
            ((DevComponents.DotNetBar.ButtonItem)button).AutoCheckOnClick = value;
        }

        /// <summary>
        /// Buttons that share the same OptionGroup string act as one group of options.
        /// </summary>
        internal static void SetOptionGroup(object button, object group)
        {
            ((DevComponents.DotNetBar.ButtonItem)button).OptionGroup = (string)group;
        }

        internal static void SetButtonColorTable(object button, DevComponents.DotNetBar.eButtonColor value)
        {
            ((DevComponents.DotNetBar.ButtonItem)button).ColorTable = value;
        }

        /// <summary>
        /// The symbol is assigned as a string, exactly as given.
        /// </summary>
        internal static void SetButtonSymbol(object button, object symbol)
        {
            ((DevComponents.DotNetBar.ButtonItem)button).Symbol = (string)symbol;
        }

        internal static void SetLabelBorderType(object label, DevComponents.DotNetBar.eBorderType value)
        {
            ((DevComponents.DotNetBar.LabelItem)label).BorderType = value;
        }

        internal static void SetLabelPaddingTop(object label, int value)
        {
            ((DevComponents.DotNetBar.LabelItem)label).PaddingTop = value;
        }

        /// <summary>
        /// Same cast rules as AddClickHandler, attaching to MouseEnter; AddMouseLeaveHandler below
        /// does the same for MouseLeave.
        /// </summary>
        internal static void AddMouseEnterHandler(object item, object handler)
        {
            ((DevComponents.DotNetBar.BaseItem)item).MouseEnter += (System.EventHandler)handler;
        }

        internal static void AddMouseLeaveHandler(object item, object handler)
        {
            ((DevComponents.DotNetBar.BaseItem)item).MouseLeave += (System.EventHandler)handler;
        }

        internal static void SetLabelSymbolColor(object label, System.Drawing.Color color)
        {
            ((DevComponents.DotNetBar.LabelItem)label).SymbolColor = color;
        }

        /// <summary>
        /// Returns the currently selected tab typed as object, so a caller can compare it with a
        /// known tab.
        /// </summary>
        internal static object GetSelectedTab(object tabControl)
        {
            return ((DevComponents.DotNetBar.SuperTabControl)tabControl).SelectedTab;
        }

        /// <summary>
        /// Compares by value and is ordinal: ("a", "A") is true, (null, null) is false and (null,
        /// "") is true.
        /// </summary>
        internal static bool StringsDiffer(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// Numeric overload of the even conversion, forwarded unchanged to EvenAnd129Converter.
        /// </summary>
        internal static double GetEvenFrom129(double double129)
        {
            return global::AhpCtrl.CalRelative.EvenAnd129Converter.GetEvenFrom129(double129);
        }

        internal static System.Drawing.Color GetLabelSymbolColor(object label)
        {
            return ((DevComponents.DotNetBar.LabelItem)label).SymbolColor;
        }

        /// <summary>
        /// First step of a chain: thread, then its UI culture, then the culture name, then
        /// lower-casing it.
        /// </summary>
        internal static object GetCurrentThread()
        {
            return System.Threading.Thread.CurrentThread;
        }

        internal static object GetCurrentUICulture(object thread)
        {
            return ((System.Threading.Thread)thread).CurrentUICulture;
        }

        /// <summary>
        /// Gives the culture name, for example "zh-CN", or an empty string for the invariant
        /// culture.
        /// </summary>
        internal static object GetCultureName(object culture)
        {
            return ((System.Globalization.CultureInfo)culture).Name;
        }

        /// <summary>
        /// ToLower uses the current culture's rules, so "zh-CN" becomes "zh-cn".
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static void SetSwitchOffText(object switchItem, object text)
        {
            ((DevComponents.DotNetBar.SwitchButtonItem)switchItem).OffText = (string)text;
        }

        internal static void SetSwitchOnText(object switchItem, object text)
        {
            ((DevComponents.DotNetBar.SwitchButtonItem)switchItem).OnText = (string)text;
        }

        internal static void SetItemTooltip(object item, object text)
        {
            ((DevComponents.DotNetBar.BaseItem)item).Tooltip = (string)text;
        }

        /// <summary>
        /// Dispose(bool) is protected, and this static member of the same class can call it on any
        /// FormGroupMatrixCompare instance.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((FormGroupMatrixCompare)form).Dispose(disposing);
        }

        /// <summary>
        /// Under ISupportInitialize, each BeginInit must be matched by an EndInit on the same
        /// component.
        /// </summary>
        internal static void BeginInitComponent(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// SuspendLayout calls are counted, so layout resumes only after the same number of
        /// ResumeLayout calls.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        internal static void SetBarAntiAlias(object bar, bool value)
        {
            ((DevComponents.DotNetBar.Bar)bar).AntiAlias = value;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
        }

        /// <summary>
        /// Returns the bar's item collection for AddItemRange to fill.
        /// </summary>
        internal static object GetBarItems(object bar)
        {
            return ((DevComponents.DotNetBar.Bar)bar).Items;
        }

        /// <summary>
        /// The range must be an actual BaseItem[]; a List of items fails the cast.
        /// </summary>
        internal static void AddItemRange(object items, object range)
        {
            ((DevComponents.DotNetBar.SubItemsCollection)items).AddRange((DevComponents.DotNetBar.BaseItem[])range);
        }

        internal static void SetBarLocation(object bar, System.Drawing.Point location)
        {
            ((DevComponents.DotNetBar.Bar)bar).Location = location;
        }

        internal static void SetBarName(object bar, object name)
        {
            ((DevComponents.DotNetBar.Bar)bar).Name = (string)name;
        }

        internal static void SetBarSize(object bar, System.Drawing.Size size)
        {
            ((DevComponents.DotNetBar.Bar)bar).Size = size;
        }

        internal static void SetBarStretch(object bar, bool value)
        {
            ((DevComponents.DotNetBar.Bar)bar).Stretch = value;
        }

        internal static void SetBarStyle(object bar, DevComponents.DotNetBar.eDotNetBarStyle value)
        {
            ((DevComponents.DotNetBar.Bar)bar).Style = value;
        }

        internal static void SetBarTabIndex(object bar, int value)
        {
            ((DevComponents.DotNetBar.Bar)bar).TabIndex = value;
        }

        internal static void SetBarTabStop(object bar, bool value)
        {
            ((DevComponents.DotNetBar.Bar)bar).TabStop = value;
        }

        internal static void SetSwitchButtonWidth(object switchItem, int value)
        {
            ((DevComponents.DotNetBar.SwitchButtonItem)switchItem).ButtonWidth = value;
        }

        internal static void SetItemStretch(object item, bool value)
        {
            ((DevComponents.DotNetBar.BaseItem)item).Stretch = value;
        }

        internal static void SetSwitchValue(object switchItem, bool value)
        {
            ((DevComponents.DotNetBar.SwitchButtonItem)switchItem).Value = value;
        }

        /// <summary>
        /// Same cast rules as AddClickHandler, attaching to the switch's ValueChanged event.
        /// </summary>
        internal static void AddSwitchValueChangedHandler(object switchItem, object handler)
        {
            ((DevComponents.DotNetBar.SwitchButtonItem)switchItem).ValueChanged += (System.EventHandler)handler;
        }

        internal static void SetItemAlignment(object item, DevComponents.DotNetBar.eItemAlignment value)
        {
            ((DevComponents.DotNetBar.BaseItem)item).ItemAlignment = value;
        }

        /// <summary>
        /// GetObject returns null when no resource has that name, so a later SetButtonImage would
        /// assign a null image.
        /// </summary>
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((DevComponents.DotNetBar.ButtonItem)button).Image = (System.Drawing.Image)image;
        }

        /// <summary>
        /// AutoScroll on an ItemPanelBase lets its items scroll once they overflow the panel.
        /// </summary>
        internal static void SetPanelAutoScroll(object panel, bool value)
        {
            ((DevComponents.DotNetBar.ItemPanelBase)panel).AutoScroll = value;
        }

        /// <summary>
        /// Returns the control's live BackgroundStyle, so SetElementStyleBackColor changes take
        /// effect on the control.
        /// </summary>
        internal static object GetBackgroundStyle(object control)
        {
            return ((DevComponents.DotNetBar.ItemControl)control).BackgroundStyle;
        }

        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// The style must be a DotNetBar ElementStyle; Color.Transparent from GetTransparentColor
        /// is one value it can take.
        /// </summary>
        internal static void SetElementStyleBackColor(object style, System.Drawing.Color color)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).BackColor = color;
        }
    }
}
