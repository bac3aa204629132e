/*
 * Static helpers on the partial FormMain class, each taking loosely typed object arguments,
 * casting them to one concrete type and doing a single read, assignment or call. The concrete
 * types include WinForms, DotNetBar, Netron graph, fuzzy-evaluation model and licensing types.
 * Because every argument arrives as object, a wrong argument type fails at runtime with
 * InvalidCastException inside the helper, not at compile time. The helpers share no state and
 * impose no call order among themselves. The exceptions are reader access, which needs
 * OpenTextFile first and CloseReader last, and the licensing path, which combines LicenseManager2,
 * a SortedList lookup and CommonUtils.IsLicenseOk.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;

using Netron.GraphLib;
using Netron.GraphLib.UI;

using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;

using AhpCtrl;
using OblaNex;

using FuzzyComprehensiveEvaluation.Model;

namespace zalnotia
{
    public partial class FormMain : MetroAppForm
    {
        /// <summary>
        /// The (string) casts let a null text or caption pass through as null, while any non-string
        /// object throws InvalidCastException here before MessageBoxEx.Show runs.
        /// </summary>
        internal static DialogResult ShowMessageBox(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBoxEx.Show((IWin32Window)owner, (string)text, (string)caption, buttons, icon);
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetTabsVisible(object tabControl, bool visible)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).TabsVisible = visible;
        }

        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetHelpButtonText(object shell, object text)
        {
            ((MetroShell)shell).HelpButtonText = (string)text;
        }

        internal static void AddHelpButtonClickHandler(object shell, object handler)
        {
            ((MetroShell)shell).HelpButtonClick += (EventHandler)handler;
        }

        /// <summary>
        /// Convert.ToBoolean(string) accepts "True" or "False" in any letter case, returns false
        /// for a null string, and throws FormatException for other text such as "yes" or "1".
        /// </summary>
        internal static bool ParseBool(object text)
        {
            return Convert.ToBoolean((string)text);
        }

        /// <summary>
        /// The returned StreamReader belongs to the caller, who should end with CloseReader. A path
        /// to a missing file throws FileNotFoundException here.
        /// </summary>
        internal static object OpenTextFile(object path)
        {
            return File.OpenText((string)path);
        }

        /// <summary>
        /// A null argument throws NullReferenceException, which matters when the value comes
        /// straight from ReadLineFromReader at end of stream.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// TextReader.ReadLine returns null once the stream is exhausted, so a read loop built on
        /// this helper must stop on null rather than on an empty string.
        /// </summary>
        internal static object ReadLineFromReader(object reader)
        {
            return ((TextReader)reader).ReadLine();
        }

        internal static void CloseReader(object reader)
        {
            ((TextReader)reader).Close();
        }

        /// <summary>
        /// File.Delete raises no error when the file is already absent, but throws
        /// DirectoryNotFoundException if the containing directory does not exist.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        internal static DialogResult ShowFormDialog(object form, object owner)
        {
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        /// <summary>
        /// File.Exists never throws. It returns false for null, empty or malformed paths and for
        /// files the process cannot access, so false does not prove absence.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Forwards value uncast to Licensing.LicenseManager2.LoadLicenseFile, so any type checking
        /// on the argument happens inside that method, not here.
        /// </summary>
        internal static void ReleaseResource(object value)
        {
            Licensing.LicenseManager2.LoadLicenseFile(value);
        }

        /// <summary>
        /// Returns LicenseManager2.LicenseProperties as a plain object. To index it through
        /// GetSortedListValue, it must actually be a System.Collections.SortedList, or that cast
        /// throws.
        /// </summary>
        internal static object GetResource()
        {
            return Licensing.LicenseManager2.LicenseProperties;
        }

        /// <summary>
        /// The non-generic SortedList indexer returns null for a key that is not present instead of
        /// throwing, but throws ArgumentNullException for a null key.
        /// </summary>
        internal static object GetSortedListValue(object list, object key)
        {
            return ((System.Collections.SortedList)list)[key];
        }

        /// <summary>
        /// Convert.ToInt32(string) turns null into 0 and "42" into 42. It throws FormatException
        /// for "4.2" and OverflowException for values outside the Int32 range.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return Convert.ToInt32((string)text);
        }

        /// <summary>
        /// Returns CommonUtils.IsLicenseOk's verdict unchanged, so whatever that method accepts or
        /// rejects decides the result.
        /// </summary>
        internal static bool CheckLicense(object license)
        {
            return Common.CommonUtils.IsLicenseOk((string)license);
        }

        /// <summary>
        /// Instance Equals is ordinal and case-sensitive: "abc" against "ABC" gives false, a null
        /// second argument gives false, and a null first argument throws NullReferenceException.
        /// </summary>
        internal static bool StringsEqual(object first, object second)
        {
            return ((string)first).Equals((string)second);
        }

        internal static void SetGraphControlFree(object graphControl, bool isFree)
        {
            ((GraphControl)graphControl).IsFree = isFree;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetItemText(object item, object text)
        {
            ((BaseItem)item).Text = (string)text;
        }

        internal static void SetSelectedTabIndex(object tabControl, int index)
        {
            ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabIndex = index;
        }

        internal static void SetItemVisible(object item, bool visible)
        {
            ((BaseItem)item).Visible = visible;
        }

        internal static void SetItemAlignment(object item, eItemAlignment alignment)
        {
            ((BaseItem)item).ItemAlignment = alignment;
        }

        internal static void SetLabelTextAlignment(object label, StringAlignment alignment)
        {
            ((LabelX)label).TextAlignment = alignment;
        }

        internal static object GetFormCaptionPrefix()
        {
            return Consts.FormCaptionPrefix;
        }

        internal static object GetNewFileCaption()
        {
            return Consts.FormCaptionNewFile;
        }

        internal static object GetPanelItems(object panel)
        {
            return ((ItemPanel)panel).Items;
        }

        /// <summary>
        /// Only collections deriving from CollectionBase pass this cast. A List&lt;string&gt; has
        /// to go through GetStringListCount instead.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((System.Collections.CollectionBase)collection).Count;
        }

        internal static object ConcatStrings(object first, object second, object third)
        {
            // string.Concat treats null parts as empty, so ("a", null, "b") yields "ab" rather
            // than throwing.
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static int GetStringListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static object GetSelectedTab(object shell)
        {
            return ((MetroShell)shell).SelectedTab;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// The tab must be a MetroTabItem. A plain TabItem, as used by SetTabItemVisible, fails
        /// this cast.
        /// </summary>
        internal static void SetSelectedTab(object shell, object tab)
        {
            ((MetroShell)shell).SelectedTab = (MetroTabItem)tab;
        }

        internal static object GetModelXml(object model)
        {
            return ((FCEModel)model).ModelXml;
        }

        internal static object GetLevelValues(object model)
        {
            return ((FCEModel)model).LevelValues;
        }

        internal static object GetWeightVectors(object model)
        {
            return ((FCEModel)model).WeightVectors;
        }

        internal static void SetTabItemVisible(object tabItem, bool visible)
        {
            ((TabItem)tabItem).Visible = visible;
        }

        /// <summary>
        /// FileDialog.DefaultExt is appended only when the user types a name without an extension;
        /// a leading dot in the value is ignored.
        /// </summary>
        internal static void SetDialogDefaultExt(object dialog, object extension)
        {
            ((FileDialog)dialog).DefaultExt = (string)extension;
        }

        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        internal static void SetDialogTitle(object dialog, object title)
        {
            ((FileDialog)dialog).Title = (string)title;
        }

        /// <summary>
        /// Multiselect exists only on OpenFileDialog, so passing a SaveFileDialog throws
        /// InvalidCastException, unlike the FileDialog helpers around it.
        /// </summary>
        internal static void SetMultiselect(object dialog, bool multiselect)
        {
            ((OpenFileDialog)dialog).Multiselect = multiselect;
        }

        internal static DialogResult ShowCommonDialog(object dialog, object owner)
        {
            // Blocks until the dialog closes. Callers read GetSelectedFileNames or
            // GetDialogFileName only when this returns DialogResult.OK.
            return ((CommonDialog)dialog).ShowDialog((IWin32Window)owner);
        }

        internal static object GetSelectedFileNames(object dialog)
        {
            // With Multiselect on, FileNames holds every chosen path; otherwise it holds at most
            // the single FileName.
            return ((FileDialog)dialog).FileNames;
        }

        internal static object GetSelectedPanelItem(object panel)
        {
            return ((ItemPanel)panel).SelectedItem;
        }

        internal static object GetItemTag(object item)
        {
            return ((BaseItem)item).Tag;
        }

        internal static object GetTestees(object model)
        {
            return ((FCEModel)model).Testees;
        }

        internal static object GetXlsTitle(object model)
        {
            return ((FCEModel)model).XlsTitle;
        }

        internal static void SetDialogFileName(object dialog, object fileName)
        {
            ((FileDialog)dialog).FileName = (string)fileName;
        }

        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static void WriteModelText(object model, object path)
        {
            ((FCEModel)model).Write((string)path);
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        internal static object GetRowAtIndex(object rows, int index)
        {
            // The row indexer accepts 0 through Count-1, the count GetGridRowCount reports, and
            // throws ArgumentOutOfRangeException outside that range.
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        internal static object GetCellAtIndex(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static double ParseDouble(object value)
        {
            return Convert.ToDouble(value);
        }

        internal static int GetGridRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static double AbsoluteValue(double value)
        {
            // Math.Abs(-0.25) gives 0.25; NaN stays NaN.
            return Math.Abs(value);
        }

        internal static int GetEventRowIndex(object args)
        {
            // RowIndex is -1 when the event comes from a column header, so a caller indexing rows
            // with it must exclude that case first.
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        internal static object GetBandTag(object band)
        {
            return ((DataGridViewBand)band).Tag;
        }

        internal static int GetLevelValueId(object levelValue)
        {
            // LevelValue.ID is an int, while WeightVector.ID read by GetWeightVectorId is a long;
            // the two helpers are not interchangeable.
            return ((LevelValue)levelValue).ID;
        }

        internal static int GetEventColumnIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).ColumnIndex;
        }

        internal static void SetLevelValue(object levelValue, double value)
        {
            ((LevelValue)levelValue).Value = value;
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        internal static long GetWeightVectorId(object weightVector)
        {
            return ((WeightVector)weightVector).ID;
        }

        internal static void SetWeightVectorValue(object weightVector, double value)
        {
            ((WeightVector)weightVector).Value = value;
        }

        internal static void SetCancel(object args, bool cancel)
        {
            ((CancelEventArgs)args).Cancel = cancel;
        }

        internal static object GetEventGridGroup(object args)
        {
            return ((GridColumnGroupedEventArgs)args).GridGroup;
        }

        internal static object GetGridGroupText(object group)
        {
            return ((GridGroup)group).Text;
        }

        internal static object GetEventGridColumn(object args)
        {
            return ((GridColumnEventArgs)args).GridColumn;
        }

        internal static int GetGridColumnIndex(object column)
        {
            return ((GridColumn)column).ColumnIndex;
        }

        internal static void SetGridGroupText(object group, object text)
        {
            ((GridGroup)group).Text = (string)text;
        }

        internal static object OpenLicense(object license)
        {
            return ((EnLicense)license).Open();
        }

        internal static void SetColumnHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        internal static void SetTabItemText(object tabItem, object text)
        {
            ((TabItem)tabItem).Text = (string)text;
        }

        internal static void SetGridColumnHeaderText(object column, object text)
        {
            ((GridColumn)column).HeaderText = (string)text;
        }

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendDockSiteLayout(object dockSite)
        {
            ((DockSite)dockSite).SuspendLayout();
        }

        internal static void BeginInitialize(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendBarLayout(object bar)
        {
            ((Bar)bar).SuspendLayout();
        }

        internal static void SuspendChildLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static Color MakeColorFromArgb(int red, int green, int blue)
        {
            // Color.FromArgb with three arguments sets alpha to 255. Each component must be 0 to
            // 255 or ArgumentException is thrown, so (255, 128, 0) is opaque orange.
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static object GetBackgroundStyle(object shell)
        {
            return ((MetroShell)shell).BackgroundStyle;
        }

        internal static void SetElementCornerType(object style, eCornerType cornerType)
        {
            ((DevComponents.DotNetBar.ElementStyle)style).CornerType = cornerType;
        }

        internal static void SetCaptionVisible(object shell, bool visible)
        {
            ((MetroShell)shell).CaptionVisible = visible;
        }

        internal static object GetControlCollection(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetHelpButtonVisible(object shell, bool visible)
        {
            ((MetroShell)shell).HelpButtonVisible = visible;
        }

        internal static object GetShellItems(object shell)
        {
            return ((MetroShell)shell).Items;
        }

        internal static void AddSubItems(object collection, object items)
        {
            ((SubItemsCollection)collection).AddRange((BaseItem[])items);
        }

        internal static void SetKeyTipsFont(object shell, object font)
        {
            ((MetroShell)shell).KeyTipsFont = (Font)font;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSettingsButtonVisible(object shell, bool visible)
        {
            ((MetroShell)shell).SettingsButtonVisible = visible;
        }

        internal static void SetShowIcon(object shell, bool show)
        {
            ((MetroShell)shell).ShowIcon = show;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static object GetSystemText(object shell)
        {
            return ((MetroShell)shell).SystemText;
        }

        internal static void SetMaximizeRibbonText(object localization, object text)
        {
            ((RibbonLocalization)localization).MaximizeRibbonText = (string)text;
        }
    }
}
