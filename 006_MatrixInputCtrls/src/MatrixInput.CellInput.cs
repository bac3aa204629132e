/*
 * Connects a grid of pairwise cells to two input scales: a single-value scale and a fuzzy scale
 * with lower and upper bounds. A click selects a cell into the shared field currentSubItem and
 * loads that cell's text into one scale. The two value-changed handlers read that field and write
 * the scale's value back into the cell, then raise a change notice. Cell text is either a plain
 * number or "lower;value;upper", and each cell's tag is a ShapeInfoPair. SetGridItemValue lets
 * callers write cells from outside, matching them by the pair's two IDs.
 */
using System;
using System.Windows.Forms;

using GlacialComponents.Controls;

namespace MatrixInputCtrls
{
    /// <summary>
    /// 矩阵输入控件，用于输入非简单值的输入
    /// </summary>
    public partial class MatrixInput : UserControl
    {
        #region 外部接口

        /// <summary>
        /// 根据两个ID查找对应单元格并设置其值
        /// </summary>
        /// <param name="shapeID1">前项ID</param>
        /// <param name="shapeID2">后项ID</param>
        /// <param name="relative">用于设定相关性值</param>
        /// <param name="isDirect">用于设定直接值</param>
        /// <param name="relativeValueDirect">用于设置相关性直接值</param>
        /// <param name="lowerRelative">用于设置模糊式相关性下界</param>
        /// <param name="upperRelative">用于设置模糊式相关性上界</param>
        /// <param name="isReadonly">该单元格是否只读</param>
        /// <returns>执行结果</returns>
        public bool SetGridItemValue(long shapeID1, long shapeID2, int relative, bool isDirect, string relativeValueDirect,
            int lowerRelative = -1, int upperRelative = -1, bool isReadonly = false)
        {
            int i, j;
            // The column loop starts at 1, so column 0 is never searched. The scan is linear over
            // every column and row, and the first cell that matches returns at once.
            for (i = 1; i < GetCollectionCount(GetListColumns(itemList)); i++)
            {
                for (j = 0; j < GetCollectionCount(GetListItems(itemList)); j++)
                {
                    object subItem = GetSubItemAt(GetItemSubItems(GetItemAt(GetListItems(itemList), j)), i);
                    // The cast expects every searched cell to carry a ShapeInfoPair tag.
                    ShapeInfoPair pair = (ShapeInfoPair)GetSubItemTag(subItem);

                    if (shapeID1 == GetFormerId(pair))
                    {
                        // Both IDs must match in order, so a call with (a, b) does not find the
                        // cell tagged (b, a).
                        if (shapeID2 == GetLatterId(pair))
                        {
                            // The read-only flag is applied before the value is written, and the
                            // background colour is changed only when the flag is true.
                            SetSubItemReadonly(subItem, isReadonly);
                            if (isReadonly)
                            {
                                SetSubItemBackColor(subItem, readonlyBackColor);
                            }

                            if (isDirect)
                            {
                                // A direct value is stored as given, and the pair is flagged so
                                // later clicks can show the direct-value notice.
                                SetSubItemText(subItem, relativeValueDirect);
                                SetPairDirectValue(pair, true);
                                return true;
                            }
                            else
                            {
                                // The three-part form is written only when both bounds differ from
                                // -1. For example, lower 2, relative 3 and upper 5 give "2;3;5",
                                // while lower 2 with upper -1 gives just "3".
                                if (lowerRelative == -1)
                                {
                                    SetSubItemText(subItem, relative.ToString());
                                }
                                else
                                {
                                    if (upperRelative == -1)
                                    {
                                        SetSubItemText(subItem, relative.ToString());
                                    }
                                    else
                                        SetSubItemText(subItem, lowerRelative.ToString() + ";" + relative.ToString() + ";" + upperRelative.ToString());
                                }
                                SetPairDirectValue(pair, false);
                                return true;
                            }
                        }
                    }
                }
            }
            // No cell carried both IDs.
            return false;
        }

        /// <summary>
        /// 重置列表状态
        /// </summary>
        public void ResetListState()
        {
            ResetListSelect(itemList);
        }

        #endregion

        #region 事件回调函数

        /// <summary>
        /// 鼠标按下时根据单元格设置输入滚轮
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="GlacialComponents.Controls.ClickEventArgs"/> instance containing the event data.</param>
        private void OnListClick(object sender, ClickEventArgs e)
        {
            int row;
            int col;
            ShapeInfoPair pair;

            row = GetClickItemIndex(e);
            col = GetClickColumnIndex(e);

            // currentSubItem is set before any check, so the read-only path below leaves it
            // pointing at the clicked cell.
            currentSubItem = (GLSubItem)GetSubItemAt(GetItemSubItems(GetItemAt(GetListItems(itemList), row)), col);

            // A read-only cell fills the scale labels and both comment boxes from its pair, but
            // leaves the scale disabled so it cannot be changed.
            if (IsSubItemReadonly(currentSubItem))   //只读单元格仅显示信息
            {
                SetControlEnabled(compareScale, false);

                pair = (ShapeInfoPair)GetSubItemTag(currentSubItem);
                SetScaleItem1Text(compareScale, GetFormerText(pair));
                SetScaleItem2Text(compareScale, GetLatterText(pair));
                SetScaleItem1Comment(compareScale, GetFormerComment(pair));
                SetScaleItem2Comment(compareScale, GetLatterComment(pair));
                // Each comment box shows the item's text, then the string from GetRowByIndex, then
                // the item's comment.
                SetControlText(formerCommentTextBox, ConcatThreeStrings(GetFormerText(pair), GetRowByIndex(3444), GetFormerComment(pair)));
                SetControlText(latterCommentTextBox, ConcatThreeStrings(GetLatterText(pair), GetRowByIndex(3444), GetLatterComment(pair)));
                return;
            }

            // Only cells with col >= 2 and row <= col - 2 are editable. For example, row 0 in
            // column 2 passes, but row 1 in column 2 is rejected. Clearing currentSubItem makes
            // both value handlers return early.
            if (col <= 1 || row >= col - 1)   //按下的不是可编辑区域
            {
                currentSubItem = null;
                SetControlEnabled(compareScale, false);
                return;
            }

            pair = (ShapeInfoPair)GetSubItemTag(currentSubItem);

            // The isFuzzy field picks which scale the cell is loaded into. The other scale is not
            // touched here.
            if (isFuzzy)   //模糊数值输入
            {
                int result;
                int lowerVal;
                int absoluteVal;
                int upperVal;

                SetFuzzyItem1Text(fuzzyScaleCtrl, GetFormerText(pair));
                SetFuzzyItem2Text(fuzzyScaleCtrl, GetLatterText(pair));

                try
                {
                    result = ParseFuzzyLevels((string)TrimText(GetSubItemText(currentSubItem)), out lowerVal, out absoluteVal, out upperVal);
                }
                catch (Exception ex)
                {
                    // On a parse failure the message is shown and the fuzzy scale keeps its
                    // earlier values and enabled state.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                SetFuzzyValue(fuzzyScaleCtrl, GetFuzzyMiddleLevel(fuzzyScaleCtrl, absoluteVal));
                // A result of -1 loads the bounds through the Lower1 and Upper1 level mappings
                // instead of the middle-level mapping that is used for the value.
                if (result != -1)
                {
                    SetFuzzyLowerValue(fuzzyScaleCtrl, GetFuzzyMiddleLevel(fuzzyScaleCtrl, lowerVal));
                    SetFuzzyUpperValue(fuzzyScaleCtrl, GetFuzzyMiddleLevel(fuzzyScaleCtrl, upperVal));
                }
                else
                {
                    SetFuzzyLowerValue(fuzzyScaleCtrl, GetFuzzyLower1Level(fuzzyScaleCtrl, lowerVal));
                    SetFuzzyUpperValue(fuzzyScaleCtrl, GetFuzzyUpper1Level(fuzzyScaleCtrl, upperVal));
                }

                if (IsSubItemReadonly(currentSubItem))
                {
                    SetControlEnabled(fuzzyScaleCtrl, false);
                }
                else
                {
                    SetControlEnabled(fuzzyScaleCtrl, true);
                }

                // The notice reflects whether the cell's value was last set as a direct value.
                ShowDirectValueNotice(GetPairIsDirectValue(pair));
                return;
            }

            //直接数值输入
            SetScaleItem1Text(compareScale, GetFormerText(pair));
            SetScaleItem2Text(compareScale, GetLatterText(pair));
            SetScaleItem1Comment(compareScale, GetFormerComment(pair));
            SetScaleItem2Comment(compareScale, GetLatterComment(pair));
            // The boxes are built from the scale items that were just set, so they show the same
            // text and comments as the pair.
            SetControlText(formerCommentTextBox, ConcatThreeStrings(GetScaleItem1Text(compareScale), GetRowByIndex(3444), GetScaleItem1Comment(compareScale)));
            SetControlText(latterCommentTextBox, ConcatThreeStrings(GetScaleItem2Text(compareScale), GetRowByIndex(3444), GetScaleItem2Comment(compareScale)));
            // The cell text is trimmed and decoded by ParseInputCode into the scale's value.
            SetScaleValue(compareScale, ParseInputCode((string)TrimText(GetSubItemText(currentSubItem))));

            if (IsSubItemReadonly(currentSubItem))
            {
                SetControlEnabled(compareScale, false);
            }
            else
            {
                SetControlEnabled(compareScale, true);
            }

            ShowDirectValueNotice(GetPairIsDirectValue(pair));
        }

        /// <summary>
        /// 数字滚轮输入 
        /// </summary>
        /// <param name="sender">直接数值输入滚轮</param>
        /// <param name="e">数值改变参数</param>
        /// <returns>数值未改变时为真</returns>
        private bool OnCompareScaleValueChanged(object sender, OblaNex.CompareScaleCtrl.ValueChangedEventArgs e)
        {
            ShapeInfoPair pair;

            if (null == currentSubItem)
            {
                // currentSubItem is null after a click outside the editable region.
                return false;
            }

            //数值未改变
            if (ParseInputCode((string)TrimText(GetSubItemText(currentSubItem))) == GetScaleValue(compareScale))
            {
                // If the cell already holds the scale's value, nothing is written and no change is
                // raised.
                return true;
            }

            // The cell now holds a plain number, which replaces any earlier direct or three-part
            // text.
            SetSubItemText(currentSubItem, GetScaleValue(compareScale).ToString());

            pair = (ShapeInfoPair)GetSubItemTag(currentSubItem);
            SetPairDirectValue(pair, false);
            // Passing -1 for both bounds uses the same "no bound" marker as SetGridItemValue's
            // defaults.
            RaiseValueChanged(upperShapeId, GetFormerId(pair), GetLatterId(pair), GetScaleValue(compareScale), -1, -1);

            return false;
        }

        /// <summary>
        /// 数字滚轮输入 
        /// </summary>
        /// <param name="sender">模糊数值输入滚轮</param>
        /// <param name="e">数值改变参数</param>
        /// <returns>数值未改变时为真</returns>
        private bool OnFuzzyValueChanged(object sender, OblaNex.CompareScaleFuzzyCtrl.ValueChangedEventArgs e)
        {
            string LowerValue; //滚轮相关性下界
            string UpperValue; //滚轮相关性上界
            string AbsoluteValue; //滚轮相关性
            ShapeInfoPair pair;

            bool RelativeValAvailable;

            if (null == currentSubItem)
            {
                return false;
            }

            RelativeValAvailable = false;

            try
            {
                // A cell holding exactly one ';' makes the parser throw, and the catch below
                // reports that as a format error.
                RelativeValAvailable =
                    TryParseRelativeValues((string)TrimText(GetSubItemText(currentSubItem)), out LowerValue, out AbsoluteValue, out UpperValue);
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Format Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // When the cell has three parts, all three must equal the scale's values to count as
            // unchanged.
            if (true == RelativeValAvailable)  //说明是满足要求的表达式
            {
                int absoluteVal = ParseInputCode(AbsoluteValue);
                int lowerVal = ParseInputCode(LowerValue);
                int upperVal = ParseInputCode(UpperValue);

                if (absoluteVal == GetFuzzyValue(fuzzyScaleCtrl))
                {
                    if (lowerVal == GetFuzzyLowerValue(fuzzyScaleCtrl))
                    {
                        if (upperVal == GetFuzzyUpperValue(fuzzyScaleCtrl))
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                // A plain-number cell is compared only on its middle value, so a bound change
                // alone on such a cell counts as no change.
                if (ParseInputCode(AbsoluteValue) == GetFuzzyValue(fuzzyScaleCtrl))
                {
                    return true;
                }
            }

            // The cell is always rewritten in three-part form. For example, bounds 2 and 5 with
            // value 3 give "2;3;5".
            SetSubItemText(currentSubItem, GetFuzzyLowerValue(fuzzyScaleCtrl).ToString()
                + ";"
                + GetFuzzyValue(fuzzyScaleCtrl).ToString()
                + ";"
                + GetFuzzyUpperValue(fuzzyScaleCtrl).ToString());

            pair = (ShapeInfoPair)GetSubItemTag(currentSubItem);
            SetPairDirectValue(pair, false);
            // The event carries the value first and the two bounds after it, in the same order as
            // the ShapeInfoPair IDs.
            RaiseValueChanged(upperShapeId, GetFormerId(pair), GetLatterId(pair), GetFuzzyValue(fuzzyScaleCtrl), GetFuzzyLowerValue(fuzzyScaleCtrl), GetFuzzyUpperValue(fuzzyScaleCtrl));

            return false;
        }

        /// <summary>
        /// 通过字符串得到数字绝对值和上下界 
        /// </summary>
        /// <param name="SourceString">输入字符串</param>
        /// <param name="LowerOut">下界</param>
        /// <param name="AbsoluteStringvalOut">绝对值表示</param>
        /// <param name="UpperOut">上界</param>
        /// <returns>是否为带上下界的表达式</returns>
        private bool TryParseRelativeValues(string SourceString, out string LowerOut, out string AbsoluteStringvalOut, out string UpperOut)
        {
            string LowerAbsoluteSource;
            string UpperAbsoluteSource;
            string AbsoluteValueSource;

            int i, j;
            //得到字符串
            i = 0;
            // Without ';' the whole string is returned as the middle value and both bounds are
            // null.
            j = SourceString.IndexOf(';');
            if (-1 == j)
            {
                LowerOut = null;
                AbsoluteStringvalOut = SourceString;
                UpperOut = null;
                return false;
            }

            LowerAbsoluteSource = SourceString.Substring(i, j - i);
            i = j + 1;
            // The text is split at its first two semicolons. With only one semicolon, IndexOf
            // returns -1, the Substring length becomes negative, and ArgumentOutOfRangeException
            // is thrown.
            j = SourceString.IndexOf(';', i);
            AbsoluteValueSource = SourceString.Substring(i, j - i);
            i = j + 1;
            // The upper part is everything after the second ';', so any further semicolons stay in
            // it. For example, "2;3;5" gives "2", "3" and "5".
            UpperAbsoluteSource = SourceString.Substring(i);

            LowerOut = LowerAbsoluteSource;
            AbsoluteStringvalOut = AbsoluteValueSource;
            UpperOut = UpperAbsoluteSource;
            return true;
        }

        /// <summary>
        /// 进入编辑状态的过程
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="GlacialComponents.Controls.GlacialList.InplaceEditBeginEventArgs"/> instance containing the event data.</param>
        private bool OnInplaceEditBegin(object sender, GlacialList.InplaceEditBeginEventArgs e)
        {
            // The cell's text from before editing is kept in m_saveString. The direct scale is
            // disabled while the in-place editor is open.
            m_saveString = e.Value;
            SetControlEnabled(compareScale, false);
            return false;
        }

        
        /// <summary>
        /// 退出编辑状态后的过程
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="GlacialComponents.Controls.GlacialList.InplaceEditCancelEventArgs"/> instance containing the event data.</param>
        private bool OnInplaceEditCancel(object sender, GlacialList.InplaceEditCancelEventArgs e)
        {
            // Cancelling an edit re-enables the direct scale whatever state the clicked cell had
            // left it in.
            SetControlEnabled(compareScale, true);
            return false;
        }


        #endregion
    }
}
