/*
 * Shows the outcome of a judgment-matrix consistency check for either the group or a single
 * expert. It picks the result panel (list view, result label and weight label) from the check's
 * algorithm, consistency value and adjusted-pair count, then writes a verdict into that panel's
 * label. It finds the matrix in the matching expert's matrix set, or in matrixsToCheck when no
 * expert is found, and computes its original and adjusted weights to fill the weight label. It
 * then fills the list view with a header row and one row per lower node, and builds weight, label
 * and color lists for drawing.
 */
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using AhpCtrl;

namespace AhpCtrl
{
    /// <summary>
    /// 判断矩阵检查的UI组件
    /// </summary>
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowMatrixCheckResult(MatrixCheckResult result, bool isGroup = true)
        {
            JudgeMatrixs judgeMatrixs = null;
            JudgeMatrix judgeMatrix = null;
            Expert ex = null;
            ListView listView;
            DevComponents.DotNetBar.LabelX resultLabel, weightLabel;
            string algorithmText, lambdaMaxOriText, lambdaMaxAdjustedText, lambdaMaxText;
            double consistenceOri, consistenceAdjusted;
            ArrayList assignedValueList, actualValueList, isGroupValueList;
            List<double> drawSizeList;
            List<string> drawLabelList;
            List<Color> drawColorsList;
            OblaNex.OblaNexConsts consts;
            int pairCount;
            double rate;
            object rateDesc;
            int i, j;

            // Cleared on every call, before any panel is chosen.
            matrixListGroup = null;

            // Only a positive expert id starts the search; with no match, ex stays null and the
            // group matrix set is used further down.
            if (GetExpertId(result) > 0L)
            {
                foreach (Expert f in GetExperts(document))
                {
                    if (GetExpertIdNum(f) != GetExpertId(result))
                        continue;
                    ex = f;
                    break;
                }
            }

            // The interval-consistent panel is the default, so any path that does not reassign
            // these three keeps it.
            listView = listIntervalConsistent;
            resultLabel = labelResultIntervalConsistent;
            weightLabel = labelWeightIntervalConsistent;

            if (isGroup)
            {
                // A consistence of 0.1 or less counts as consistent; anything above switches to
                // the inconsistent panel.
                if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.IntervalNumber)
                {
                    if (GetConsistence(result) <= 0.1)
                    {
                        resultLabel.Text = (string)IntervalConsistentText();
                    }
                    else
                    {
                        listView = listIntervalInconsistent;
                        resultLabel = labelResultIntervalInconsistent;
                        resultLabel.Text = (string)IntervalInconsistentText();
                        weightLabel = labelWeightIntervalInconsistent;
                    }
                }
                else if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.OptimalDirection)
                {
                    // In the group view, exactly one adjusted pair gets its own panel; two or more
                    // fall through to the rate-based wording.
                    if (GetAdjustOptimateNumber(result) == 1)
                    {
                        listView = listConsistent;
                        resultLabel = labelResultConsistent;
                        resultLabel.Text = (string)OneItemAdjustedText();
                        weightLabel = labelWeightConsistent;
                    }
                    else
                    {
                        listView = listAdjusted;
                        resultLabel = labelResultAdjusted;
                        // The n(n-1)/2 independent pairs above the diagonal of an n×n matrix; n =
                        // 6 gives 15.
                        pairCount = GetDimense(result) * (GetDimense(result) - 1) / 2;
                        rate = (double)GetAdjustOptimateNumber(result) / pairCount;
                        // With n = 6, 1 adjusted pair gives 0.0667 (low) and 5 give 0.333 (high).
                        // 2 give 2/15 = 0.13333…, just above 0.133333, so the result is medium,
                        // not low.
                        if (rate < 0.133333)
                            rateDesc = LowAdjustRateText();
                        else if (rate < 0.31)
                            rateDesc = MediumAdjustRateText();
                        else
                            rateDesc = HighAdjustRateText();
                        // Verdict text is the count prefix, the adjusted count, the rate prefix,
                        // the rate as a percentage formatted with the string returned by
                        // PU7PvxWANcBevX39c42(51904), and then the rate description.
                        resultLabel.Text = string.Concat(AdjustedCountPrefix(), GetAdjustOptimateNumber(result).ToString(), AdjustedRatePrefix(), (rate * 100d).ToString((string)PU7PvxWANcBevX39c42(51904)), rateDesc);
                        weightLabel = labelWeightAdjusted;
                    }
                }
                else if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                {
                    listView = listFailed;
                    resultLabel = labelResultFailed;
                    resultLabel.Text = (string)OptimizeFailedText();
                    weightLabel = labelWeightFailed;
                }
            }
            else
            {
                // The single-expert view always uses the expert panel and writes a verdict only
                // for the two cases below. Otherwise the label keeps whatever text it already had.
                listView = listExpert;
                resultLabel = labelResultExpert;
                weightLabel = labelWeightExpert;
                if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.IntervalNumber)
                {
                    if (GetConsistence(result) <= 0.1)
                        resultLabel.Text = (string)IntervalConsistentText();
                }
                else if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.OptimalDirection)
                {
                    // Same pair count and thresholds as the group branch, except that one adjusted
                    // pair is also judged by its rate here.
                    pairCount = GetDimense(result) * (GetDimense(result) - 1) / 2;
                    rate = (double)GetAdjustOptimateNumber(result) / pairCount;
                    if (rate < 0.133333)
                        rateDesc = LowAdjustRateText();
                    else if (rate < 0.31)
                        rateDesc = MediumAdjustRateText();
                    else
                        rateDesc = HighAdjustRateText();
                    resultLabel.Text = string.Concat(AdjustedCountPrefix(), GetAdjustOptimateNumber(result).ToString(), AdjustedRatePrefix(), (rate * 100d).ToString((string)PU7PvxWANcBevX39c42(51904)), rateDesc);
                }
            }

            // The matrix is looked up by the result's matrix id in the expert's own matrix set
            // when an expert matched, otherwise in the set being checked.
            if (ex != null)
                judgeMatrixs = (JudgeMatrixs)GetMatrixCalculate(ex);
            else
                judgeMatrixs = matrixsToCheck;

            judgeMatrix = (JudgeMatrix)GetMatrixByShapeId(judgeMatrixs, GetMatrixId(result));

            // All six titles get the same text, whichever panel is shown.
            labelTitleIntervalConsistent.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleIntervalInconsistent.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleConsistent.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleAdjusted.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleFailed.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleExpert.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());

            #region 权重描述

            // The algorithm recorded on the matrix, not the one on the check result, chooses the
            // extra weight note; None gives an empty note, which is left out of the label below.
            switch (GetMatrixAlgorithm(judgeMatrix))
            {
                case MatrixAdjustAlgorithm.None:
                    algorithmText = "";
                    break;
                case MatrixAdjustAlgorithm.OptimalDirection:
                    algorithmText = (string)OptimalDirectionWeightText();
                    break;
                case MatrixAdjustAlgorithm.OptimalDirectionFailed:
                    algorithmText = (string)OptimizeFailedWeightText();
                    break;
                default:
                    algorithmText = (string)OtherWeightText();
                    break;
            }

            // Lambda max is read right after each of the two weight calculations, so each text
            // holds what the matrix reports at that point; when usePsoGlobal is set, both texts
            // stay empty.
            consistenceOri = judgeMatrix.CalWeightinessOri(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);
            lambdaMaxOriText = usePsoGlobal ? "" : GetLambdaMax(judgeMatrix).ToString((string)PU7PvxWANcBevX39c42(46698));
            consistenceAdjusted = judgeMatrix.CalWeightiness(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);
            lambdaMaxAdjustedText = usePsoGlobal ? "" : GetLambdaMax(judgeMatrix).ToString((string)PU7PvxWANcBevX39c42(46698));
            lambdaMaxText = string.Concat(new object[] { OriginalValuePrefix(), lambdaMaxOriText, PU7PvxWANcBevX39c42(51912), AdjustedValuePrefix(), lambdaMaxAdjustedText });

            // Original and adjusted consistence that differ by less than 1e-06 are shown once;
            // otherwise both are shown with their prefixes. The note and the lambda max text
            // follow in both cases.
            if (Math.Abs(consistenceOri - consistenceAdjusted) < 1e-06)
            {
                weightLabel.Text = string.Concat(new object[] { consistenceOri.ToString((string)PU7PvxWANcBevX39c42(46698)), PU7PvxWANcBevX39c42(51922), algorithmText.Length != 0 ? string.Concat(algorithmText, PU7PvxWANcBevX39c42(51922)) : "", lambdaMaxText });
            }
            else
            {
                weightLabel.Text = string.Concat(new object[] { OriginalValuePrefix(), consistenceOri.ToString((string)PU7PvxWANcBevX39c42(46698)), PU7PvxWANcBevX39c42(51912), AdjustedValuePrefix(), consistenceAdjusted.ToString((string)PU7PvxWANcBevX39c42(46698)), PU7PvxWANcBevX39c42(51922), algorithmText.Length != 0 ? string.Concat(algorithmText, PU7PvxWANcBevX39c42(51922)) : "", lambdaMaxText });
            }

            #endregion

            #region 判断矩阵列表

            // One ArrayList per kind of cell is reused for every row; the three are kept the same
            // length so column k means the same cell in each.
            listView.Items.Clear();
            assignedValueList = new ArrayList(16);
            actualValueList = new ArrayList(16);
            isGroupValueList = new ArrayList(16);

            // Header row: the upper node's name, then each lower node's name in matrix order, then
            // one final column.
            assignedValueList.Add(TextOrEmpty(GetNodeString(document, GetUpperShapeId(judgeMatrix))));
            for (i = 0; i < GetDimenseOfMatrix(judgeMatrix); i++)
            {
                assignedValueList.Add(TextOrEmpty(GetNodeString(document, GetLowerShapeIdByIndex(judgeMatrix, i))));
            }
            assignedValueList.Add(PU7PvxWANcBevX39c42(51930));
            InsertAMatrixListRow(listView, assignedValueList, true, ListRowDataType.Matrix, null, null);

            drawSizeList = new List<double>();
            drawLabelList = new List<string>();

            for (i = 0; i < GetDimenseOfMatrix(judgeMatrix); i++)
            {
                // Cleared per row so that each row starts empty before its first column is added.
                assignedValueList.Clear();
                actualValueList.Clear();
                isGroupValueList.Clear();

                assignedValueList.Add(TextOrEmpty(GetNodeString(document, GetLowerShapeIdByIndex(judgeMatrix, i))));
                // The name column has no actual value and is not flagged, which keeps the lists
                // aligned.
                actualValueList.Add("");
                isGroupValueList.Add(false);

                for (j = 0; j < GetDimenseOfMatrix(judgeMatrix); j++)
                {
                    // A cell value of -1, within 1e-05, is written as the same marker text in both
                    // the assigned and the actual list and is never flagged.
                    if (Math.Abs(GetMatrixValueAt(judgeMatrix, i, j) + 1d) < 1e-05)
                    {
                        assignedValueList.Add(PU7PvxWANcBevX39c42(51938));
                        actualValueList.Add(PU7PvxWANcBevX39c42(51938));
                        isGroupValueList.Add(false);
                    }
                    else
                    {
                        assignedValueList.Add(GetMatrixValueAt(judgeMatrix, i, j).ToString((string)PU7PvxWANcBevX39c42(46698)));
                        // Beside each assigned value, the value before adjustment is kept for the
                        // row.
                        actualValueList.Add(GetNoAdjustedMatrixValueAt(judgeMatrix, i, j).ToString((string)PU7PvxWANcBevX39c42(46698)));
                        // Only cells above the diagonal (i < j) are flagged true; the diagonal and
                        // lower triangle are false. For example, in a 3×3 matrix, row 0 flags
                        // columns 1 and 2 and row 2 flags none.
                        if (i >= j)
                            isGroupValueList.Add(false);
                        else
                            isGroupValueList.Add(true);
                    }
                }

                // The last column is the node's weight; the same weight is also added to the
                // drawing sizes below.
                assignedValueList.Add(GetWeightAt(judgeMatrix, i).ToString((string)PU7PvxWANcBevX39c42(46698)));
                InsertAMatrixListRow(listView, assignedValueList, false, ListRowDataType.Matrix, actualValueList, isGroupValueList);

                drawSizeList.Add(GetWeightAt(judgeMatrix, i));
                // Unlike the list cells, the drawing label takes the node string without
                // TextOrEmpty.
                drawLabelList.Add((string)GetNodeString(document, GetLowerShapeIdByIndex(judgeMatrix, i)));
            }

            #endregion

            #region 图形颜色

            drawColorsList = new List<Color>(drawSizeList.Count);
            consts = new OblaNex.OblaNexConsts();
            for (i = 0; i < drawSizeList.Count; i++)
            {
                // Colors repeat in a cycle when there are more nodes than colors; with 3 colors
                // and 5 nodes, the indexes used are 0, 1, 2, 0, 1.
                drawColorsList.Add(consts.ColorList[i % consts.ColorList.Count]);
            }

            #endregion
        }
    }
}
