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
            ListView lv;
            DevComponents.DotNetBar.LabelX lbl, lbl1;
            string w, crText1, crText2, w2;
            double w3, w4;
            ArrayList assignedValueList, actualValueList, isGroupValueList;
            List<double> drawSizeList;
            List<string> drawLabelList;
            List<Color> drawColorsList;
            OblaNex.OblaNexConsts acc;
            int pairCount;
            double rate;
            object rateDesc;
            int i, j;

            matrixListGroup = null;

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

            lv = listIntervalConsistent;
            lbl = labelResultIntervalConsistent;
            lbl1 = labelWeightIntervalConsistent;

            if (isGroup)
            {
                if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.IntervalNumber)
                {
                    if (GetConsistence(result) <= 0.1)
                    {
                        lbl.Text = (string)IntervalConsistentText();
                    }
                    else
                    {
                        lv = listIntervalInconsistent;
                        lbl = labelResultIntervalInconsistent;
                        lbl.Text = (string)IntervalInconsistentText();
                        lbl1 = labelWeightIntervalInconsistent;
                    }
                }
                else if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.OptimalDirection)
                {
                    if (GetAdjustOptimateNumber(result) == 1)
                    {
                        lv = listConsistent;
                        lbl = labelResultConsistent;
                        lbl.Text = (string)OneItemAdjustedText();
                        lbl1 = labelWeightConsistent;
                    }
                    else
                    {
                        lv = listAdjusted;
                        lbl = labelResultAdjusted;
                        pairCount = GetDimense(result) * (GetDimense(result) - 1) / 2;
                        rate = (double)GetAdjustOptimateNumber(result) / pairCount;
                        if (rate < 0.133333)
                            rateDesc = LowAdjustRateText();
                        else if (rate < 0.31)
                            rateDesc = MediumAdjustRateText();
                        else
                            rateDesc = HighAdjustRateText();
                        lbl.Text = string.Concat(AdjustedCountPrefix(), GetAdjustOptimateNumber(result).ToString(), AdjustedRatePrefix(), (rate * 100d).ToString((string)PU7PvxWANcBevX39c42(51904)), rateDesc);
                        lbl1 = labelWeightAdjusted;
                    }
                }
                else if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                {
                    lv = listFailed;
                    lbl = labelResultFailed;
                    lbl.Text = (string)OptimizeFailedText();
                    lbl1 = labelWeightFailed;
                }
            }
            else
            {
                lv = listExpert;
                lbl = labelResultExpert;
                lbl1 = labelWeightExpert;
                if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.IntervalNumber)
                {
                    if (GetConsistence(result) <= 0.1)
                        lbl.Text = (string)IntervalConsistentText();
                }
                else if (GetResultAlgorithm(result) == MatrixAdjustAlgorithm.OptimalDirection)
                {
                    pairCount = GetDimense(result) * (GetDimense(result) - 1) / 2;
                    rate = (double)GetAdjustOptimateNumber(result) / pairCount;
                    if (rate < 0.133333)
                        rateDesc = LowAdjustRateText();
                    else if (rate < 0.31)
                        rateDesc = MediumAdjustRateText();
                    else
                        rateDesc = HighAdjustRateText();
                    lbl.Text = string.Concat(AdjustedCountPrefix(), GetAdjustOptimateNumber(result).ToString(), AdjustedRatePrefix(), (rate * 100d).ToString((string)PU7PvxWANcBevX39c42(51904)), rateDesc);
                }
            }

            if (ex != null)
                judgeMatrixs = (JudgeMatrixs)GetMatrixCalculate(ex);
            else
                judgeMatrixs = matrixsToCheck;

            judgeMatrix = (JudgeMatrix)GetMatrixByShapeId(judgeMatrixs, GetMatrixId(result));

            labelTitleIntervalConsistent.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleIntervalInconsistent.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleConsistent.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleAdjusted.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleFailed.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());
            labelTitleExpert.Text = string.Concat(ResultTitlePrefix(), ResultTitleSuffix());

            #region 权重描述

            switch (GetMatrixAlgorithm(judgeMatrix))
            {
                case MatrixAdjustAlgorithm.None:
                    w = "";
                    break;
                case MatrixAdjustAlgorithm.OptimalDirection:
                    w = (string)OptimalDirectionWeightText();
                    break;
                case MatrixAdjustAlgorithm.OptimalDirectionFailed:
                    w = (string)OptimizeFailedWeightText();
                    break;
                default:
                    w = (string)OtherWeightText();
                    break;
            }

            w3 = judgeMatrix.CalWeightinessOri(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);
            crText1 = usePsoGlobal ? "" : GetLambdaMax(judgeMatrix).ToString((string)PU7PvxWANcBevX39c42(46698));
            w4 = judgeMatrix.CalWeightiness(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);
            crText2 = usePsoGlobal ? "" : GetLambdaMax(judgeMatrix).ToString((string)PU7PvxWANcBevX39c42(46698));
            w2 = string.Concat(new object[] { OriginalValuePrefix(), crText1, PU7PvxWANcBevX39c42(51912), AdjustedValuePrefix(), crText2 });

            if (Math.Abs(w3 - w4) < 1e-06)
            {
                lbl1.Text = string.Concat(new object[] { w3.ToString((string)PU7PvxWANcBevX39c42(46698)), PU7PvxWANcBevX39c42(51922), w.Length != 0 ? string.Concat(w, PU7PvxWANcBevX39c42(51922)) : "", w2 });
            }
            else
            {
                lbl1.Text = string.Concat(new object[] { OriginalValuePrefix(), w3.ToString((string)PU7PvxWANcBevX39c42(46698)), PU7PvxWANcBevX39c42(51912), AdjustedValuePrefix(), w4.ToString((string)PU7PvxWANcBevX39c42(46698)), PU7PvxWANcBevX39c42(51922), w.Length != 0 ? string.Concat(w, PU7PvxWANcBevX39c42(51922)) : "", w2 });
            }

            #endregion

            #region 判断矩阵列表

            lv.Items.Clear();
            assignedValueList = new ArrayList(16);
            actualValueList = new ArrayList(16);
            isGroupValueList = new ArrayList(16);

            assignedValueList.Add(TextOrEmpty(GetNodeString(document, GetUpperShapeId(judgeMatrix))));
            for (i = 0; i < GetDimenseOfMatrix(judgeMatrix); i++)
            {
                assignedValueList.Add(TextOrEmpty(GetNodeString(document, GetLowerShapeIdByIndex(judgeMatrix, i))));
            }
            assignedValueList.Add(PU7PvxWANcBevX39c42(51930));
            InsertAMatrixListRow(lv, assignedValueList, true, ListRowDataType.Matrix, null, null);

            drawSizeList = new List<double>();
            drawLabelList = new List<string>();

            for (i = 0; i < GetDimenseOfMatrix(judgeMatrix); i++)
            {
                assignedValueList.Clear();
                actualValueList.Clear();
                isGroupValueList.Clear();

                assignedValueList.Add(TextOrEmpty(GetNodeString(document, GetLowerShapeIdByIndex(judgeMatrix, i))));
                actualValueList.Add("");
                isGroupValueList.Add(false);

                for (j = 0; j < GetDimenseOfMatrix(judgeMatrix); j++)
                {
                    if (Math.Abs(GetMatrixValueAt(judgeMatrix, i, j) + 1d) < 1e-05)
                    {
                        assignedValueList.Add(PU7PvxWANcBevX39c42(51938));
                        actualValueList.Add(PU7PvxWANcBevX39c42(51938));
                        isGroupValueList.Add(false);
                    }
                    else
                    {
                        assignedValueList.Add(GetMatrixValueAt(judgeMatrix, i, j).ToString((string)PU7PvxWANcBevX39c42(46698)));
                        actualValueList.Add(GetNoAdjustedMatrixValueAt(judgeMatrix, i, j).ToString((string)PU7PvxWANcBevX39c42(46698)));
                        if (i >= j)
                            isGroupValueList.Add(false);
                        else
                            isGroupValueList.Add(true);
                    }
                }

                assignedValueList.Add(GetWeightAt(judgeMatrix, i).ToString((string)PU7PvxWANcBevX39c42(46698)));
                InsertAMatrixListRow(lv, assignedValueList, false, ListRowDataType.Matrix, actualValueList, isGroupValueList);

                drawSizeList.Add(GetWeightAt(judgeMatrix, i));
                drawLabelList.Add((string)GetNodeString(document, GetLowerShapeIdByIndex(judgeMatrix, i)));
            }

            #endregion

            #region 图形颜色

            drawColorsList = new List<Color>(drawSizeList.Count);
            acc = new OblaNex.OblaNexConsts();
            for (i = 0; i < drawSizeList.Count; i++)
            {
                drawColorsList.Add(acc.ColorList[i % acc.ColorList.Count]);
            }

            #endregion
        }
    }
}
