/*
 * Checks how the experts' judgements on one pairwise comparison of a matrix disagree, and shows
 * the cases that disagree as rows in a grid. getExceptDataOfMatrixItem reads each expert's value
 * through GetCompareValue over mExperts in several passes. It finds the largest gap between
 * experts, any missing judgements, any opposite signs, and the mean and population standard
 * deviation. It builds a record only when a found anomaly has its option checked, and it raises
 * the shared bigDiffCount, invalidCount and incompatibleCount counters. DTGel_LoadParentDates
 * turns such a record into a row of superGridControl's primary grid with a nested panel holding
 * one row per expert.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using Common;

using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

using OblaNex;
using AhpCtrl.Document;

namespace AhpCtrl
{
    /// <summary>
    /// 矩阵分析窗口
    /// </summary>
    public partial class FormGroupMatrixCompare : MetroForm
    {
        #region getExceptDataOfMatrixItem

        /// <summary>
        /// 获取单元矩阵异常数据
        /// </summary>
        /// <param name="matrixID"></param>
        /// <returns></returns>
        private ExceptDataOfMatrixItem getExceptDataOfMatrixItem(long matrixID, RelativeImportance r)
        {
            // 取得该比较矩阵的偏差设置数据
            double maxDeviation = (int)doubleInputIngoreRange.Value;

            // Stays null when no checked anomaly applies, so callers must expect a null result.
            ExceptDataOfMatrixItem ret = null;

            // The invalid sentinel is always tested with the DoubleMinToIgnore tolerance rather
            // than exact equality.
            double value = GroupMatrixItemValue.InvalidateDoubleValue;
            double other = GroupMatrixItemValue.InvalidateDoubleValue;
            // Starts at 0 and only grows, so with fewer than two valid judgements it stays 0.
            double err = 0d;            // 专家间的最大差值

            bool hasInvalid = false;    // 存在未评判的专家
            bool isReverse = false;     // 存在方向相反的评判
            // Both sign flags stay false when no valid non-zero value exists, and then isReverse
            // can never be set.
            bool isPositive = false;    // 首个有效评判为正值
            bool isNegative = false;    // 首个有效评判为负值

            ////////////////////////////////////////////////////////////////////////////////
            // 首先找出第一个非零的有效值
            int first = 0;
            // Zero values are skipped without a flag and invalid ones set hasInvalid; if every
            // value is zero or invalid, first ends equal to mExperts.Count.
            for (; first < mExperts.Count; first++)
            {
                value = GetCompareValue(matrixID, r, (Expert)mExperts[first]);
                if (Math.Abs(value - GroupMatrixItemValue.InvalidateDoubleValue) < GroupMatrixItemValue.DoubleMinToIgnore)
                {
                    hasInvalid = true;
                    continue;
                }

                if (Math.Abs(value - 0d) > GroupMatrixItemValue.DoubleMinToIgnore)
                {
                    break;
                }
            }

            // Here value still holds the first valid non-zero judgement, whose sign sets the
            // reference direction.
            if (first != mExperts.Count)
            {
                if (value > 0d)
                {
                    isPositive = true;
                }
                else if (value < 0d)
                {
                    isNegative = true;
                }

                ////////////////////////////////////////////////////////////////////////////////
                // 处理方向及专家间的差值
                for (int i = 0; i < mExperts.Count; i++)
                {
                    // This pass visits every expert again, including those before first, so the
                    // direction and gap checks cover all of them.
                    value = GetCompareValue(matrixID, r, (Expert)mExperts[i]);

                    // Zero never counts as reversed. For example, with a first value of 3, a later
                    // -2 sets isReverse.
                    if (Math.Abs(value - GroupMatrixItemValue.InvalidateDoubleValue) >= GroupMatrixItemValue.DoubleMinToIgnore)
                    {
                        if (isPositive)
                        {
                            if (value < 0d)
                            {
                                isReverse = true;
                            }
                        }
                        else if (isNegative)
                        {
                            if (value > 0d)
                            {
                                isReverse = true;
                            }
                        }
                    }

                    if (Math.Abs(value - GroupMatrixItemValue.InvalidateDoubleValue) < GroupMatrixItemValue.DoubleMinToIgnore)
                    {
                        hasInvalid = true;
                        continue;
                    }

                    // Each valid value is compared with every later valid value. Values 3, -2 and
                    // 5 give gaps 5, 2 and 7, so err becomes 7.
                    for (int j = i + 1; j < mExperts.Count; j++)
                    {
                        other = GetCompareValue(matrixID, r, (Expert)mExperts[j]);
                        if (Math.Abs(other - GroupMatrixItemValue.InvalidateDoubleValue) < GroupMatrixItemValue.DoubleMinToIgnore)
                        {
                            continue;
                        }

                        double diff = Math.Abs(value - other);
                        if (diff > err)
                        {
                            err = diff;
                        }
                    }
                }
            }

            ////////////////////////////////////////////////////////////////////////////////
            // 计算群组平均值与标准差
            double total = 0d;          // 群组总值
            // Zero judgements are counted, while only invalid ones are left out.
            int count = 0;              // 有效评判的数量
            double average = 0d;        // 群组平均值
            double deviation = 0d;      // 群组标准差
            List<MatrixItemData> items = new List<MatrixItemData>();

            for (int i = 0; i < mExperts.Count; i++)
            {
                value = GetCompareValue(matrixID, r, (Expert)mExperts[i]);
                if (Math.Abs(value - GroupMatrixItemValue.InvalidateDoubleValue) >= GroupMatrixItemValue.DoubleMinToIgnore)
                {
                    total += value;
                    count++;
                }
            }

            // For 3, -2 and 5 this gives 6 / 3 = 2.
            average = count > 0 ? (double)total / count : 0d;

            total = 0d;
            for (int i = 0; i < mExperts.Count; i++)
            {
                value = GetCompareValue(matrixID, r, (Expert)mExperts[i]);
                if (Math.Abs(value - GroupMatrixItemValue.InvalidateDoubleValue) < GroupMatrixItemValue.DoubleMinToIgnore)
                {
                    continue;
                }

                // Squared distances from the unrounded mean: 1 + 16 + 9 = 26. Dividing by count
                // gives the population deviation, sqrt(26 / 3) ≈ 2.944.
                total += (value - average) * (value - average);
            }

            deviation = count > 0 ? Math.Sqrt((double)total / count) : 0d;
            // Rounding happens after the deviation is computed, so only the stored mean is
            // rounded.
            average = Math.Round(average, 6);

            ////////////////////////////////////////////////////////////////////////////////
            // 无所选异常时不返回数据
            if (!((err >= maxDeviation && checkBoxXSolidFactor.Checked)
                || (hasInvalid && checkBoxXNotIgnore.Checked)
                || (isReverse && checkBoxXReset.Checked)))
            {
                // The counters are left untouched when nothing is reported.
                return ret;
            }

            ////////////////////////////////////////////////////////////////////////////////
            // 收集各专家的评判数据
            for (int i = 0; i < mExperts.Count; i++)
            {
                // Every expert gets an item, invalid ones included, and their sentinel value is
                // stored as read.
                Expert expert = (Expert)mExperts[i];
                string expertName = expert.ID;
                double itemValue = 0d;

                itemValue = GetCompareValue(matrixID, r, expert);

                OblaNexConsts consts = new OblaNexConsts();
                // Colours cycle by expert index, so expert i gets the same colour in every record.
                Color color = consts.ColorList[i % consts.ColorList.Count];

                MatrixItemData item = new MatrixItemData(expertName, itemValue, color);
                items.Add(item);
            }

            ////////////////////////////////////////////////////////////////////////////////
            // 异常原因
            StringBuilder sb = new StringBuilder(8);

            // Each reason is written with a leading comma. These three tests repeat the earlier
            // filter, so at least one reason is appended.
            if (err >= maxDeviation && checkBoxXSolidFactor.Checked)
            {
                sb.Append(String.Format(",{0}", GroupMatrixItemExceptReason.BigDiff));
                // The counters accumulate across calls and are not reset here.
                bigDiffCount++;
            }

            if (hasInvalid && checkBoxXNotIgnore.Checked)
            {
                sb.Append(String.Format(",{0}", GroupMatrixItemExceptReason.NA));
                invalidCount++;
            }

            if (isReverse && checkBoxXReset.Checked)
            {
                sb.Append(String.Format(",{0}", GroupMatrixItemExceptReason.InCompatible));
                incompatibleCount++;
            }

            // Drops the first comma. This is valid because the filter above ensured sb is not
            // empty, leaving text such as "A,B".
            sb.Remove(0, 1);

            // The record keeps the pair's shape IDs from r so the row can name both sides of the
            // comparison.
            ret = new ExceptDataOfMatrixItem(sb.ToString(), matrixID, r.ShapeID1, r.ShapeID2, err, average, deviation, items);

            return ret;
        }

        #endregion

        #region DTGel_LoadParentDates

        /// <summary>
        /// 装入父结点数据
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        private GridRow DTGel_LoadParentDates(ExceptDataOfMatrixItem element)
        {
            // The new row goes into the top-level grid, and the per-expert detail is nested below
            // it.
            GridPanel primaryGrid = superGridControl.PrimaryGrid;

            List<GridCell> cells = new List<GridCell>();
            GridCell cell = null;

            #region 网格取值

            // Cell order must match the primary grid's column order: reason, pair, matrix, maximum
            // gap, mean, deviation.
            cell = new GridCell(element.ExceptReason);
            cells.Add(cell);

            // The pair is shown as the two shape names joined by MATRIXITEM_LinkChar.
            cell = new GridCell(String.Format("{0}{1}{2}", this.GetShapeName(element.Shape1ID), DataConsts.MATRIXITEM_LinkChar, this.GetShapeName(element.Shape2ID)));
            cells.Add(cell);

            cell = new GridCell(this.GetShapeName(element.MatrixUpperID));
            cells.Add(cell);

            Double fv = element.MaxDiff;
            // The maximum gap uses default formatting, while the mean and deviation below are
            // fixed to six decimals.
            cell = new GridCell(fv.ToString());
            cell.CellStyles.Default.Alignment = Alignment.MiddleCenter;
            cells.Add(cell);

            fv = element.Avg;
            cell = new GridCell(fv.ToString("0.000000"));
            cell.CellStyles.Default.Alignment = Alignment.MiddleCenter;
            cells.Add(cell);

            fv = element.Std;
            cell = new GridCell(fv.ToString("0.000000"));
            cell.CellStyles.Default.Alignment = Alignment.MiddleCenter;
            cells.Add(cell);

            #endregion

            GridRow ret = new GridRow(cells);
            // The parent row is added to the grid before its detail panel is attached.
            primaryGrid.Rows.Add(ret);

            // The nested panel hides its column header and selects whole rows.
            GridPanel panel = new GridPanel();

            panel.ShowRowGridIndex = false;
            panel.ColumnHeader.RowHeight = 29;
            panel.SelectionGranularity = SelectionGranularity.Row;
            panel.ShowTreeLines = false;
            panel.GridLines = GridLines.Horizontal;
            panel.ShowColumnHeader = false;
            panel.MultiSelect = true;
            panel.RowHeaderWidth = 21;

            panel.Caption = new GridCaption();
            panel.Caption.Text = "";
            panel.Caption.RowStyles.Default.Alignment = Alignment.MiddleLeft;

            panel.AllowRowResize = true;
            // ClearAll must come before InitializeGridColumnName so the columns are set on an
            // empty panel.
            panel.ClearAll();
            InitializeGridColumnName(panel);

            // Reset for each record, it ends equal to mExperts.Count.
            expertRowCount = 0;
            for (int i = 0; i < mExperts.Count; i++)
            {
                // The loop index is passed along with the expert, in the same order as the
                // record's items.
                CreateParamDataGridRow(panel, (Expert)mExperts[i], element.MatrixUpperID, element.Shape1ID, element.Shape2ID, i);
                expertRowCount++;
            }

            ret.Rows.Add(panel);
            // The tag keeps the record on the row so it can be read back from the grid.
            ret.Tag = element;

            return ret;
        }

        #endregion
    } // class
}
