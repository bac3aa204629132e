/*
 * Fills list-view groups with AHP result data held in resultMatrixs. The two weight methods add a
 * header row, then one row per final result item giving its text and value. They sort the rows by
 * value, largest first, only when switchSort is on, and show a value of about -1 as placeholder
 * text. ShowJudgeMatrix builds one group for a single judge matrix, with one row per lower element
 * holding its cells and its weight. The rowInfo/alInfo ArrayList is a scratch buffer: it is
 * cleared and refilled before each InsertListRow call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using ZedGraph;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using Common;

namespace AhpCtrl {
    public partial class ResultDetailCtrl {
        /// <summary>
        /// 按数值降序比较。
        /// </summary>
        private int CompareTextValuePair(TextValuePair x, TextValuePair y) {
            // Values that differ by less than 1e-08 compare equal and return 0. Otherwise the
            // larger value returns -1, so it sorts first. For example, x=0.5 and y=0.3 give -1, so
            // x precedes y. List.Sort is not stable, so the order of equal entries is not fixed.
            int result = 0;
            if (AbsoluteValue(GetPairValue(x) - GetPairValue(y)) < 1e-08) {
                result = 0;
            }
            else if (GetPairValue(x) > GetPairValue(y))
            {
                result = -1;
            }
            else if (GetPairValue(x) < GetPairValue(y))
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// 按数值降序比较。
        /// </summary>
        private int CompareTextValueCiRi(TextValueCiRi x, TextValueCiRi y) {
            // Uses the same 1e-08 tolerance and descending rule as CompareTextValuePair, but reads
            // each item's value through GetCiRiValue.
            int result = 0;
            if (AbsoluteValue(GetCiRiValue(x) - GetCiRiValue(y)) < 1e-08)
            {
                result = 0;
            }
            else if (GetCiRiValue(x) > GetCiRiValue(y)) {
                result = -1;
            }
            else if (GetCiRiValue(x) < GetCiRiValue(y)) {
                result = 1;
            }

            return result;
        }

        private void ShowTargetWeightiness(ArrayList rowInfo, ListViewGroup group) {
            // Header row, written before any data rows.
            ClearList(rowInfo);
            AddToList(rowInfo, PtS69BpyoLaHJvHgsiw());
            AddToList(rowInfo, rNseeRptllM5S08fXJu());
            this.InsertListRow(rowInfo, group, true, ListRowDataType.BottomItem);

            TextValuePair pair = null;
            // Capacity is preset to the final-result count, since this method adds one pair per
            // item.
            List<TextValuePair> subTargetWeightiness = new List<TextValuePair>(GetListCount(GetFinalResults(this.resultMatrixs)));
            for (int i = 0; i < GetListCount(GetFinalResults(this.resultMatrixs)); i++) {
                // Each pair takes the result's shape id, name and value. Every item is included
                // here, even one whose shape id is 0.
                pair = new TextValuePair(GetResultShapeId((OblaNex.ResultItem)GetListItem(GetFinalResults(this.resultMatrixs), i)),
                    (string)GetResultName((OblaNex.ResultItem)GetListItem(GetFinalResults(this.resultMatrixs), i)),
                    GetResultValue((OblaNex.ResultItem)GetListItem(GetFinalResults(this.resultMatrixs), i)));
                subTargetWeightiness.Add(pair);
            }

            Comparison<TextValuePair> sortCompare = this.CompareTextValuePair;
            // With the switch off, rows keep the order of the final result list.
            if (GetSwitchValue(this.switchSort)) {
                subTargetWeightiness.Sort(sortCompare);
            }

            for (int i = 0; i < GetPairCount(subTargetWeightiness); i++) {
                ClearList(rowInfo);
                AddToList(rowInfo, GetPairText(subTargetWeightiness[i]));

                // A value within 1e-05 of -1 gets a fixed placeholder string instead of a number.
                // For example, -1.000004 takes this branch, while -0.99 is formatted with
                // numberFormat.
                if (AbsoluteValue(GetPairValue(subTargetWeightiness[i]) + 1.0) < 1e-05)
                {
                    AddToList(rowInfo, cTmTUEKfrsjAPRFAmKd(51938));
                }
                else {
                    AddToList(rowInfo, GetPairValue(subTargetWeightiness[i]).ToString(this.numberFormat));
                }

                this.InsertListRow(rowInfo, group, false, ListRowDataType.BottomItem);
            }
        }

        private void ShowNonZeroTargetWeightiness(ArrayList rowInfo, ListViewGroup group) {
            // Same layout as ShowTargetWeightiness, except that results whose shape id is 0 are
            // left out.
            ClearList(rowInfo);
            AddToList(rowInfo, PtS69BpyoLaHJvHgsiw());
            AddToList(rowInfo, rNseeRptllM5S08fXJu());
            this.InsertListRow(rowInfo, group, true, ListRowDataType.BottomItem);

            TextValuePair pair = null;
            List<TextValuePair> subTargetWeightiness = new List<TextValuePair>(GetListCount(GetFinalResults(this.resultMatrixs)));
            for (int i = 0; i < GetListCount(GetFinalResults(this.resultMatrixs)); i++) {
                // Skipped items leave the list shorter than its preset capacity, so the row loop
                // uses the actual pair count.
                if (GetResultShapeId((OblaNex.ResultItem)GetListItem(GetFinalResults(this.resultMatrixs), i)) == 0) {
                    continue;
                }

                pair = new TextValuePair(GetResultShapeId((OblaNex.ResultItem)GetListItem(GetFinalResults(this.resultMatrixs), i)),
                    (string)GetResultName((OblaNex.ResultItem)GetListItem(GetFinalResults(this.resultMatrixs), i)),
                    GetResultValue((OblaNex.ResultItem)GetListItem(GetFinalResults(this.resultMatrixs), i)));
                subTargetWeightiness.Add(pair);
            }

            Comparison<TextValuePair> sortCompare = this.CompareTextValuePair;
            if (GetSwitchValue(this.switchSort)) {
                subTargetWeightiness.Sort(sortCompare);
            }

            for (int i = 0; i < GetPairCount(subTargetWeightiness); i++) {
                ClearList(rowInfo);
                AddToList(rowInfo, GetPairText(subTargetWeightiness[i]));

                // Applies the same -1 placeholder check as the full-list version.
                if (AbsoluteValue(GetPairValue(subTargetWeightiness[i]) + 1.0) < 1e-05)
                {
                    AddToList(rowInfo, cTmTUEKfrsjAPRFAmKd(51938));
                }
                else {
                    AddToList(rowInfo, GetPairValue(subTargetWeightiness[i]).ToString(this.numberFormat));
                }

                this.InsertListRow(rowInfo, group, false, ListRowDataType.BottomItem);
            }
        }

        private void ShowJudgeMatrix(int indexOfMatrix) {
            ArrayList alInfo = new ArrayList(16);
            // The entry at indexOfMatrix is cast to JudgeMatrix, so the entry must be of that type
            // or the cast throws.
            CalRelative.JudgeMatrix _matrix = (JudgeMatrix)GetMatrixAt(this.resultMatrixs, indexOfMatrix);

            string _w_info;
            // With PSO in use, the weight-to-goal segment of the group header is left empty.
            if (this.usePso) {
                _w_info = "";
            }
            else {
                _w_info = ConcatThree(cTmTUEKfrsjAPRFAmKd(110870),
                    Q2A36bHvP4F3RwslJgU(),
                    GetWeightToGoal(_matrix).ToString(this.numberFormat));
            }

            // The group key uses the zero-based index, while the visible sequence number in the
            // header adds 1. For example, indexOfMatrix 0 is shown as 1.
            object title = ConcatTwo(cTmTUEKfrsjAPRFAmKd(110878), indexOfMatrix.ToString());
            // CalWeightiness is evaluated while the header text is built, before any row reads
            // GetWeightAt. It receives the PSO flag, PSO precision level, weight method and eigen
            // precision from the control's settings.
            ListViewGroup _group = AddListGroup((string)title, ConcatParts(new string[]{
                (indexOfMatrix + 1).ToString(), // 判断矩阵序列，从1开始
                (string)cTmTUEKfrsjAPRFAmKd(88338),
                (string)AsName(GetShapeName(this.ahpDoc, GetUpperShapeId(_matrix))),
                (string)cTmTUEKfrsjAPRFAmKd(110892),
                (string)Lyl1vjHpGvSpo18FljR(),
                _matrix.CalWeightiness(this.usePso, this.psoPreciseLevel, this.weightCalcMethod, this.eigenPrecision).ToString(this.numberFormat),
                (string)cTmTUEKfrsjAPRFAmKd(110870),
                (string)FKOX03HUNIMScdBTL7o(),
                this.goalText,
                (string)NCdLe8HQOURmdY7IUDj(),
                GetCR(_matrix).ToString(this.numberFormat),
                _w_info
            }), ListRowDataType.Matrix);

            // 表头：矩阵名称及各子项名称
            AddToList(alInfo, AsName(GetShapeName(this.ahpDoc, GetUpperShapeId(_matrix))));
            // The header row holds the upper shape's name, then one name per lower shape, then a
            // closing column. A matrix of dimension n therefore gives n+2 columns.
            for (int i = 0; i < GetDimension(_matrix); ++i) {
                AddToList(alInfo, AsName(GetShapeName(this.ahpDoc, GetLowerShapeId(_matrix, i))));
            }

            AddToList(alInfo, cTmTUEKfrsjAPRFAmKd(51930));
            this.InsertListRow(alInfo, _group, true, ListRowDataType.Matrix);

            // Each data row repeats the header layout. It holds the lower element's name, n cell
            // values and the row weight, again n+2 entries.
            for (int i = 0; i < GetDimension(_matrix); ++i) {
                ClearList(alInfo);
                AddToList(alInfo, AsName(GetShapeName(this.ahpDoc, GetLowerShapeId(_matrix, i))));

                for (int j = 0; j < GetDimension(_matrix); ++j) {
                    // A cell of about -1 is shown as the same placeholder used in the weight
                    // lists.
                    if (AbsoluteValue(GetMatrixValue(_matrix, i, j) + 1.0) < 1e-05) {
                        AddToList(alInfo, cTmTUEKfrsjAPRFAmKd(51938));
                    }
                    else if (this.showDecimals) {
                        double z_Val = GetMatrixValue(_matrix, i, j);
                        AddToList(alInfo, z_Val.ToString(this.numberFormat));
                    }
                    else {
                        // When decimals are turned off, the cell value is shown as a Fraction,
                        // built with numberFormat and a true flag.
                        Fraction fraction = new Fraction(GetMatrixValue(_matrix, i, j), this.numberFormat, true);
                        AddToList(alInfo, fraction.ToString());
                    }
                }

                // 在最后插入该行的权重
                double w_i = GetWeightAt(_matrix, i);
                // The row weight fills the last column, matching the closing header column.
                AddToList(alInfo, w_i.ToString(this.numberFormat));
                this.InsertListRow(alInfo, _group, false, ListRowDataType.Matrix);
            }
        }
    }
}
