/*
 * Static helpers that take loosely typed Object arguments, cast them to a concrete WinForms,
 * GlacialList, DotNetBar or matrix type, and then do one property read or write, one method call
 * or one static library call. There are helpers for colours, thread culture, list and column
 * collections, sub-item cells, compare-scale controls, shape pairs, strings, delegates, message
 * boxes and toasts. Each helper is independent and keeps no state, so no call order is required
 * beyond the order a caller chains them in. A wrong argument type throws InvalidCastException at
 * the cast. A null argument throws NullReferenceException wherever an instance member is used on
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GlacialComponents.Controls;

using OblaNex;
using DevComponents.DotNetBar;
using DevComponents.Editors;

using Common;

namespace MatrixInputCtrls
{
    public partial class MatrixInput : UserControl
    {
        /// <summary>
        /// Returns a constant so a caller can get true through a method call; AlwaysFalse below is
        /// its counterpart.
        /// </summary>
        private static bool AlwaysTrue()
        {
            return true;
        }
        private static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// A value that is not a Control fails at the cast, before Visible is touched.
        /// </summary>
        private static void SetControlVisible(Object e, bool o)
        {
            ((Control)e).Visible = o;
        }

        /// <summary>
        /// Only a GlacialList is accepted here, because IsFuzzy is set on that type.
        /// </summary>
        private static void SetListFuzzy(Object e, bool o)
        {
            ((GlacialList)e).IsFuzzy = o;
        }

        private static Color YellowColor()
        {
            return Color.Yellow;
        }

        private static Color WhiteColor()
        {
            return Color.White;
        }

        private static Color DarkGrayColor()
        {
            return Color.DarkGray;
        }

        private static Color BlackColor()
        {
            return Color.Black;
        }

        private static Color BlueColor()
        {
            return Color.Blue;
        }

        private static Color DodgerBlueColor()
        {
            return Color.DodgerBlue;
        }

        /// <summary>
        /// The arguments go to Color.FromArgb in alpha, red, green, blue order, and each must lie
        /// in 0 to 255 or FromArgb throws ArgumentException; for example, (255, 0, 0, 255) yields
        /// opaque blue.
        /// </summary>
        private static Color MakeColorFromArgb(int e, int o, int s, int v)
        {
            return Color.FromArgb(e, o, s, v);
        }

        /// <summary>
        /// A caller can chain this with GetThreadUiCulture and GetCultureName to reach the current
        /// UI culture name, such as "en-US", with every step passing Object.
        /// </summary>
        private static Object CurrentThreadObject()
        {
            return Thread.CurrentThread;
        }

        private static Object GetThreadUiCulture(Object e)
        {
            return ((Thread)e).CurrentUICulture;
        }

        private static Object GetCultureName(Object e)
        {
            return ((CultureInfo)e).Name;
        }

        /// <summary>
        /// String.ToLower without arguments follows the current culture's casing rules.
        /// </summary>
        private static Object ToLowerText(Object e)
        {
            return ((String)e).ToLower();
        }

        /// <summary>
        /// SelectedIndex is implemented by the concrete list control that is passed in, so range
        /// handling is decided by that subclass.
        /// </summary>
        private static void SetListSelectedIndex(Object e, int o)
        {
            ((ListControl)e).SelectedIndex = o;
        }

        /// <summary>
        /// Forwards the index to ResourceLookup.ResourceStore.rowhLSiSWf and returns its result
        /// unchanged.
        /// </summary>
        private static Object GetRowByIndex(int e)
        {
            return ResourceLookup.ResourceStore.rowhLSiSWf(e);
        }

        /// <summary>
        /// String.Equals compares ordinally and is case-sensitive; a null second argument gives
        /// false, while a null first argument throws.
        /// </summary>
        private static bool TextEquals(Object e, Object o)
        {
            return ((String)e).Equals((String)o);
        }

        private static void SetControlText(Object e, Object o)
        {
            ((Control)e).Text = (String)o;
        }

        private static void SetComboItemText(Object e, Object o)
        {
            ((ComboItem)e).Text = (String)o;
        }

        private static void SetControlEnabled(Object e, bool o)
        {
            ((Control)e).Enabled = o;
        }

        private static void SetListSelectionColor(Object e, Color o)
        {
            ((GlacialList)e).SelectionColor = o;
        }

        private static void RefreshControl(Object e)
        {
            ((Control)e).Refresh();
        }


        /// <summary>
        /// Delegate.Combine returns the other argument when one is null and throws
        /// ArgumentException if the two delegate types differ; the caller must cast the Object
        /// result back to its delegate type.
        /// </summary>
        private static Object CombineHandlers(Object e, Object o)
        {
            return Delegate.Combine((Delegate)e, (Delegate)o);
        }

        /// <summary>
        /// Delegate.Remove removes the last matching occurrence of o's invocation list from e,
        /// returns e unchanged when there is no match, and returns null when nothing remains.
        /// </summary>
        private static Object RemoveHandler(Object e, Object o)
        {
            return Delegate.Remove((Delegate)e, (Delegate)o);
        }

        /// <summary>
        /// Invokes the ValueChanged delegate directly; when several handlers are combined, the bool
        /// returned is the last handler's result.
        /// </summary>
        private static bool InvokeValueChanged(Object e, Object o, Object s)
        {
            return ((ValueChanged)e).Invoke(o, (MatrixInputValueChangedEventArgs)s);
        }

        /// <summary>
        /// Works like InvokeValueChanged, but for the in-place edit delegate and its event-args
        /// type.
        /// </summary>
        private static bool InvokeInplaceEditValueChanged(Object e, Object o, Object s)
        {
            return ((InplaceEditValueChanged)e).Invoke(o, (MatrixInputInplaceEditValueChangedEventArgs)s);
        }

        private static Object GetLabelGoalText(Object e)
        {
            return ((CompareLabel)e).GoalText;
        }

        private static void SetLabelGoalText(Object e, Object o)
        {
            ((CompareLabel)e).GoalText = (String)o;
        }

        private static Object GetListItems(Object e)
        {
            return ((GlacialList)e).Items;
        }

        /// <summary>
        /// Accepts any CollectionBase, such as a list's item collection obtained from GetListItems;
        /// GetCollectionCount reads the same base type's Count.
        /// </summary>
        private static void ClearCollection(Object e)
        {
            ((System.Collections.CollectionBase)e).Clear();
        }

        private static Object GetListColumns(Object e)
        {
            return ((GlacialList)e).Columns;
        }

        private static void ClearColumns(Object e)
        {
            ((GLColumnCollection)e).Clear();
        }

        private static int GetCollectionCount(Object e)
        {
            return ((System.Collections.CollectionBase)e).Count;
        }

        /// <summary>
        /// A cell is reached by chaining GetListItems, then GetItemAt, then GetItemSubItems, then
        /// GetSubItemAt, each returning Object for the next step.
        /// </summary>
        private static Object GetItemAt(Object e, int o)
        {
            return ((GLItemCollection)e)[o];
        }

        private static Object GetItemSubItems(Object e)
        {
            return ((GLItem)e).SubItems;
        }

        private static Object GetSubItemAt(Object e, int o)
        {
            return ((GLSubItemCollection)e)[o];
        }

        private static void SetSubItemShowUnderLine(Object e, bool o)
        {
            ((GLSubItem)e).ShowUnderLine = o;
        }

        private static bool IsSubItemReadonly(Object e)
        {
            return ((GLSubItem)e).IsReadonly;
        }

        private static void SetSubItemBackColor(Object e, Color o)
        {
            ((GLSubItem)e).BackColor = o;
        }

        private static int GetListSelectedIndex(Object e)
        {
            return ((ListControl)e).SelectedIndex;
        }

        private static void SetSubItemUnderLineColor(Object e, Color o)
        {
            ((GLSubItem)e).UnderLineColor = o;
        }

        private static Object GetColumnAt(Object e, int o)
        {
            return ((GLColumnCollection)e)[o];
        }

        private static void SetColumnEmbeddedType(Object e, GLActivatedEmbeddedTypes o)
        {
            ((GLColumn)e).ActivatedEmbeddedType = o;
        }

        private static void SetScaleItem1Text(Object e, Object o)
        {
            ((CompareScaleCtrl)e).Item1Text = (String)o;
        }

        private static void SetScaleItem2Text(Object e, Object o)
        {
            ((CompareScaleCtrl)e).Item2Text = (String)o;
        }

        private static void ClearArrayList(Object e)
        {
            ((ArrayList)e).Clear();
        }

        /// <summary>
        /// ArrayList.Add returns the index of the new element; for example, the first add to an
        /// empty list returns 0.
        /// </summary>
        private static int AddToArrayList(Object e, Object o)
        {
            return ((ArrayList)e).Add(o);
        }

        /// <summary>
        /// Adds a column with header text o, width s and alignment v, and returns the created
        /// column as Object.
        /// </summary>
        private static Object AddColumn(Object e, Object o, int s, HorizontalAlignment v)
        {
            return ((GLColumnCollection)e).Add((String)o, s, v);
        }

        /// <summary>
        /// ArrayList's indexer throws ArgumentOutOfRangeException when o is negative or not less
        /// than Count.
        /// </summary>
        private static Object GetArrayListItem(Object e, int o)
        {
            return ((ArrayList)e)[o];
        }

        private static Object GetShapeText(Object e)
        {
            return ((MatrixItem)e).ShapeText;
        }

        private static int GetArrayListCount(Object e)
        {
            return ((ArrayList)e).Count;
        }

        private static Object AddItem(Object e, Object o)
        {
            return ((GLItemCollection)e).Add((String)o);
        }

        /// <summary>
        /// ShapeID is returned as a long, the same type FormerID and LatterID use below.
        /// </summary>
        private static long GetShapeId(Object e)
        {
            return ((MatrixItem)e).ShapeID;
        }

        private static Object GetShapeComment(Object e)
        {
            return ((MatrixItem)e).ShapeComment;
        }

        private static Object AddSubItem(Object e, Object o)
        {
            return ((GLSubItemCollection)e).Add((String)o);
        }

        /// <summary>
        /// Tag holds any object; GetSubItemTag hands it back uncast, so the caller must know what
        /// was stored.
        /// </summary>
        private static void SetSubItemTag(Object e, Object o)
        {
            ((GLSubItem)e).Tag = o;
        }

        private static Object GetSubItemTag(Object e)
        {
            return ((GLSubItem)e).Tag;
        }

        private static long GetFormerId(Object e)
        {
            return ((ShapeInfoPair)e).FormerID;
        }

        private static long GetLatterId(Object e)
        {
            return ((ShapeInfoPair)e).LatterID;
        }

        private static void SetSubItemReadonly(Object e, bool o)
        {
            ((GLSubItem)e).IsReadonly = o;
        }

        private static void SetSubItemText(Object e, Object o)
        {
            ((GLSubItem)e).Text = (String)o;
        }

        /// <summary>
        /// Writes the pair's IsDirectValue flag; GetPairIsDirectValue reads it back.
        /// </summary>
        private static void SetPairDirectValue(Object e, bool value)
        {
            ((ShapeInfoPair)e).IsDirectValue = value;
        }

        /// <summary>
        /// String.Concat treats null elements as empty strings but throws ArgumentNullException for
        /// a null array.
        /// </summary>
        private static Object ConcatStrings(Object e)
        {
            return String.Concat((String[])e);
        }

        private static void ResetListSelect(Object e)
        {
            ((GlacialList)e).ResetSelect();
        }

        /// <summary>
        /// Reads the clicked row index; GetClickColumnIndex reads the column of the same click, so
        /// together they locate one cell.
        /// </summary>
        private static int GetClickItemIndex(Object e)
        {
            return ((GlacialComponents.Controls.ClickEventArgs)e).ItemIndex;
        }

        private static int GetClickColumnIndex(Object e)
        {
            return ((GlacialComponents.Controls.ClickEventArgs)e).ColumnIndex;
        }

        private static Object GetFormerText(Object e)
        {
            return ((ShapeInfoPair)e).FormerText;
        }

        private static Object GetLatterText(Object e)
        {
            return ((ShapeInfoPair)e).LatterText;
        }

        private static Object GetFormerComment(Object e)
        {
            return ((ShapeInfoPair)e).FormerComment;
        }

        private static void SetScaleItem1Comment(Object e, Object o)
        {
            ((CompareScaleCtrl)e).Item1Comment = (String)o;
        }

        private static Object GetLatterComment(Object e)
        {
            return ((ShapeInfoPair)e).LatterComment;
        }

        private static void SetScaleItem2Comment(Object e, Object o)
        {
            ((CompareScaleCtrl)e).Item2Comment = (String)o;
        }

        /// <summary>
        /// Any of the three strings may be null and is then concatenated as empty.
        /// </summary>
        private static Object ConcatThreeStrings(Object e, Object o, Object s)
        {
            return String.Concat((String)e, (String)o, (String)s);
        }

        private static Object GetScaleItem1Text(Object e)
        {
            return ((CompareScaleCtrl)e).Item1Text;
        }

        private static Object GetScaleItem1Comment(Object e)
        {
            return ((CompareScaleCtrl)e).Item1Comment;
        }

        private static Object GetScaleItem2Text(Object e)
        {
            return ((CompareScaleCtrl)e).Item2Text;
        }

        private static Object GetScaleItem2Comment(Object e)
        {
            return ((CompareScaleCtrl)e).Item2Comment;
        }

        private static Object GetSubItemText(Object e)
        {
            return ((GLSubItem)e).Text;
        }

        /// <summary>
        /// Trim removes leading and trailing whitespace only, not inner spaces.
        /// </summary>
        private static Object TrimText(Object e)
        {
            return ((String)e).Trim();
        }

        /// <summary>
        /// Sets the value of the plain compare scale; the fuzzy control's lower, middle and upper
        /// values are set through the separate helpers below.
        /// </summary>
        private static void SetScaleValue(Object e, int o)
        {
            ((CompareScaleCtrl)e).Value = o;
        }

        private static bool GetPairIsDirectValue(Object e)
        {
            return ((ShapeInfoPair)e).IsDirectValue;
        }

        private static void SetFuzzyItem1Text(Object e, Object o)
        {
            ((CompareScaleFuzzyCtrl)e).Item1Text = (String)o;
        }

        private static void SetFuzzyItem2Text(Object e, Object o)
        {
            ((CompareScaleFuzzyCtrl)e).Item2Text = (String)o;
        }

        private static Object GetExceptionMessage(Object e)
        {
            return ((Exception)e).Message;
        }

        /// <summary>
        /// Shows a DotNetBar MessageBoxEx without an owner window; ShowOwnedMessageBox below passes
        /// an owner as its first argument.
        /// </summary>
        private static DialogResult ShowMessageBox(Object e, Object o, MessageBoxButtons s, MessageBoxIcon v)
        {
            return MessageBoxEx.Show((String)e, (String)o, s, v);
        }

        /// <summary>
        /// Passes level o to the control's GetMiddleLevel and returns the int it computes; the
        /// Lower1 and Upper1 helpers follow the same pattern.
        /// </summary>
        private static int GetFuzzyMiddleLevel(Object e, int o)
        {
            return ((CompareScaleFuzzyCtrl)e).GetMiddleLevel(o);
        }

        private static void SetFuzzyValue(Object e, int o)
        {
            ((CompareScaleFuzzyCtrl)e).Value = o;
        }

        private static int GetFuzzyLower1Level(Object e, int o)
        {
            return ((CompareScaleFuzzyCtrl)e).GetLower1Level(o);
        }

        private static void SetFuzzyLowerValue(Object e, int o)
        {
            ((CompareScaleFuzzyCtrl)e).LowerValue = o;
        }

        private static int GetFuzzyUpper1Level(Object e, int o)
        {
            return ((CompareScaleFuzzyCtrl)e).GetUpper1Level(o);
        }

        private static void SetFuzzyUpperValue(Object e, int o)
        {
            ((CompareScaleFuzzyCtrl)e).UpperValue = o;
        }

        private static int GetScaleValue(Object e)
        {
            return ((CompareScaleCtrl)e).Value;
        }

        private static DialogResult ShowOwnedMessageBox(Object e, Object o, Object s, MessageBoxButtons v, MessageBoxIcon w)
        {
            return MessageBoxEx.Show((IWin32Window)e, (String)o, (String)s, v, w);
        }

        private static int GetFuzzyValue(Object e)
        {
            return ((CompareScaleFuzzyCtrl)e).Value;
        }

        private static int GetFuzzyLowerValue(Object e)
        {
            return ((CompareScaleFuzzyCtrl)e).LowerValue;
        }

        private static int GetFuzzyUpperValue(Object e)
        {
            return ((CompareScaleFuzzyCtrl)e).UpperValue;
        }

        /// <summary>
        /// IndexOf returns -1 when the character is absent; for "3/5" with '/' it returns 1, after
        /// which SubstringRange(e, 0, 1) gives "3" and SubstringFrom(e, 2) gives "5".
        /// </summary>
        private static int FindCharIndex(Object e, char o)
        {
            return ((String)e).IndexOf(o);
        }

        private static Object SubstringRange(Object e, int o, int s)
        {
            return ((String)e).Substring(o, s);
        }

        /// <summary>
        /// The search starts at index s, and an s greater than the string length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static int FindCharIndexFrom(Object e, char o, int s)
        {
            return ((String)e).IndexOf(o, s);
        }

        private static Object SubstringFrom(Object e, int o)
        {
            return ((String)e).Substring(o);
        }

        /// <summary>
        /// Returns the edited value as Object; GetInplaceEditRow and GetInplaceEditColumn give the
        /// cell it belongs to.
        /// </summary>
        private static Object GetInplaceEditValue(Object e)
        {
            return ((GlacialList.InplaceEditEndEventArgs)e).Value;
        }

        private static int GetStringLength(Object e)
        {
            return ((String)e).Length;
        }

        /// <summary>
        /// Hands the text to CommonStaticCalc.Str2Double and returns its double unchanged.
        /// </summary>
        private static double ParseDouble(Object e)
        {
            return CommonStaticCalc.Str2Double((String)e);
        }

        /// <summary>
        /// Passes the parent control, text, image, duration v, glow colour and screen position
        /// straight to ToastNotification.Show and returns the IntPtr it yields.
        /// </summary>
        private static IntPtr ShowToastNotification(Object e, Object o, Object s, int v, eToastGlowColor w, eToastPosition x)
        {
            return ToastNotification.Show((Control)e, (String)o, (Image)s, v, w, x);
        }

        private static int GetInplaceEditRow(Object e)
        {
            return ((GlacialList.InplaceEditEndEventArgs)e).Row;
        }

        private static int GetInplaceEditColumn(Object e)
        {
            return ((GlacialList.InplaceEditEndEventArgs)e).Col;
        }


        /// <summary>
        /// The == operator compares string values ordinally and gives true when both are null, so
        /// unlike TextEquals it does not throw on a null first argument.
        /// </summary>
        private static bool AreStringsIdentical(Object e, Object o)
        {
            return (String)e == (String)o;
        }
    }
}
