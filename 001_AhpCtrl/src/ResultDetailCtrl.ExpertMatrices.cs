/*
 * Handles part of the AHP result panel: opening a criterion's judgment matrix when its button is
 * clicked, and filling list-view groups with the pairwise comparison matrices of one expert or of
 * the aggregated group result. CategoryItem_Click maps the clicked button to a graph shape id and
 * updates which matrix buttons are checked. In group-decision mode it also takes the currently
 * checked expert, then passes both to switchMatrixClassCtrl and shows the second result tab. The
 * two showMatrix_ResulteList overloads each create one list group per matrix, titled with resource
 * captions joined by underscores, then add a header row and one row per element.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Linq;
using DevComponents.DotNetBar;
namespace AhpCtrl
{
    /// <summary>
    /// AHP计算结果详细情况控件
    /// </summary>
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// 专家按钮鼠标单击事件
        /// </summary>
        private void CategoryItem_Click(object sender, EventArgs e)
        {
            if (graphCopy.Shapes.Count <= 0)
                return;
            // result stays -1 unless the sender is a matrix button whose Tag equals the Id of some
            // shape, so -1 also serves as the "not found" marker tested below.
            long result = -1;
            bool find = false;
            Document.Expert expert = null;
            IEnumerator etor = graphCopy.Shapes.GetEnumerator();
            while (etor.MoveNext())
            {
                var shape = (Netron.GraphLib.Shape)etor.Current;
                IEnumerator etor1 = matrixItems.Items.GetEnumerator();
                while (etor1.MoveNext())
                {
                    var btnItem = (ButtonItem)etor1.Current;
                    // Only the sender itself can match; Tag is unboxed as long, so every item in
                    // matrixItems must hold a boxed long for this cast to succeed.
                    if (!ReferenceEquals(btnItem, sender) || shape.Id != (long)btnItem.Tag) continue;
                    find = true;
                    result = shape.Id;
                    break;
                }
                // find lets the outer shape loop stop as soon as the inner loop has matched.
                if (find) break;
            }
            if (-1 == result)
                return;

            // Leaves only the clicked shape's button checked, like a radio group; several buttons
            // sharing that Tag would all be checked.
            etor = matrixItems.Items.GetEnumerator();
            while (etor.MoveNext())
            {
                ButtonItem btnItem = (ButtonItem)etor.Current;
                if (result == (long)btnItem.Tag)
                    btnItem.Checked = true;
                else
                    btnItem.Checked = false;
            }

            // In group mode the first checked button in matrixExpertItems supplies the expert;
            // otherwise expert stays null and is passed on as null.
            if (groupDecision)
            {
                for (int i = 0; i < matrixExpertItems.Items.Count; i++)
                {
                    ButtonItem btnItem = matrixExpertItems.Items[i] as ButtonItem;
                    if (btnItem.Checked)
                    {
                        expert = btnItem.Tag as Document.Expert;
                        break;
                    }
                }
            }
            // Tab index 1 is selected only after the matrix control has been switched.
            switchMatrixClassCtrl(expert, result);
            tabControlResult.SelectedTabIndex = 1;
        }

        /// <summary>
        /// 显示判断矩阵
        /// </summary>
        private void showMatrix_ResulteList(int expertIndex, int index)
        {
            CalRelative.JudgeMatrix matrix = null;
            Document.Expert expert = (Document.Expert)ahpDoc.Experts[expertIndex];
            for (int i = 0; i < expert.MatrixCalculate.Count; i++)
            {
                matrix = (CalRelative.JudgeMatrix)expert.MatrixCalculate[i];
                double uweight = 0;
                // The expert's own weight is used only when it is set (not -1) and averaging is
                // off; otherwise each enabled expert gets an equal share, e.g. 4 enabled experts
                // give 0.25. The value does not depend on the matrix, so every matrix of this
                // expert shows the same weight.
                if (-1 != expert.Weight && !averageExpertWeight)
                {
                    uweight = expert.Weight;
                }
                else
                {
                    int count = 0;
                    for (int j = 0; j < ahpDoc.Experts.Count; j++)
                    {
                        if (((Document.Expert)ahpDoc.Experts[j]).Enable)
                            count++;
                    }
                    uweight = (double)1 / count;
                }

                string classDocumentMatch = null;
                // With PSO the CI part is left out of the title; otherwise "_", the logarithmic
                // caption and CI are appended at its end.
                if (usePso)
                    classDocumentMatch = "";
                else
                    classDocumentMatch = "_" + Properties.Resources.LogarithmicCaption + matrix.CI.ToString(numberFormat);

                // The group key is expertIndex_i, e.g. expert 0's third matrix gets "0_2", while
                // the title counts matrices from 1 after the caller's index, e.g. index 2 gives
                // "2_3_...". The weight shown is the result of CalWeightiness with the current
                // PSO, precision, method and eigen settings.
                ListViewGroup lvGroup = InsertListrow($"{expertIndex}_{i}", $"{index}_{i + 1}_{Properties.Resources.ExpertCaption}{expert.ID}_{Properties.Resources.ExpertWeightCaption}{uweight.ToString(numberFormat)}_{ahpCtrl.GetElementName(matrix.UpperShapeID)}_{Properties.Resources.WeightCaption}{matrix.CalWeightiness(usePso, psoPreciseLevel, weightCalcMethod, eigenPrecision).ToString(numberFormat)}_{Properties.Resources.ThresholdCaption}{goalText}{Properties.Resources.ConsistencyCaption}{matrix.CR.ToString(numberFormat)}{classDocumentMatch}", ListRowDataType.Matrix);

                InsertMatrix2Listrow(matrix, lvGroup);
            }
        }

        /// <summary>
        /// 将判断矩阵及计算数据展示在Listview中
        /// </summary>
        private void InsertMatrix2Listrow(CalRelative.JudgeMatrix dgMatrix, ListViewGroup lvGroup)
        {
            // The first row lists the upper element, the lower elements and "W", and is the only
            // one passed to InsertListRow with true. Each later row holds a lower element name,
            // that row's matrix cells and the element's weight, giving n+2 columns for an n×n
            // matrix.
            ArrayList rowDatas = null;
            int i; int j;
            rowDatas = new ArrayList(16);
            //加入行数据表
            rowDatas.Add(ahpCtrl.GetElementName(dgMatrix.UpperShapeID));
            for (i = 0; i < dgMatrix.DimenseOfMatrix; i++)
            {
                rowDatas.Add(ahpCtrl.GetElementName(dgMatrix.GetLowerShapeIDByIndex(i)));
            }
            rowDatas.Add("W");
            InsertListRow(rowDatas, lvGroup, true, ListRowDataType.Matrix);
            for (i = 0; i < dgMatrix.DimenseOfMatrix; i++)
            {
                rowDatas.Clear();
                rowDatas.Add(ahpCtrl.GetElementName(dgMatrix.GetLowerShapeIDByIndex(i)));
                for (j = 0; j < dgMatrix.DimenseOfMatrix; j++)
                {
                    // Cells within 0.00001 of -1, e.g. -1 or -0.999995, are shown as a full-width
                    // dash instead of a number.
                    if (Math.Abs(dgMatrix.GetMatrixValueByIndex(i, j) + 1) < 0.00001)
                    {
                        rowDatas.Add("－");
                        continue;
                    }
                    if (showDecimals)
                    {
                        rowDatas.Add((dgMatrix.GetMatrixValueByIndex(i, j)).ToString(numberFormat));
                    }
                    else
                    {
                        // Without showDecimals the value is rendered through Common.Fraction using
                        // numberFormat.
                        Common.Fraction temp = new Common.Fraction(dgMatrix.GetMatrixValueByIndex(i, j), numberFormat, true);
                        rowDatas.Add(temp.ToString());
                    }
                }
                // Weights is indexed by row, so it needs at least DimenseOfMatrix entries.
                rowDatas.Add(dgMatrix.Weights[i].ToString(numberFormat));
                InsertListRow(rowDatas, lvGroup, false, ListRowDataType.Matrix);
            }
        }

        /// <summary>
        /// 将群组专家的判断矩阵集结后额外添加的一行
        /// </summary>
        private void showMatrix_ResulteList()
        {
            // Builds one group per entry of resultMatrixs, the aggregated group matrices. The
            // table layout matches InsertMatrix2Listrow, but the title uses the group caption and
            // has no CI part.
            ArrayList rowDatas = null;
            int matrixIndex;
            int i; int j;
            rowDatas = new ArrayList(16);
            for (matrixIndex = 0; matrixIndex < resultMatrixs.Count; matrixIndex++)
            {
                rowDatas.Clear();
                CalRelative.JudgeMatrix dgMatrix = (CalRelative.JudgeMatrix)resultMatrixs[matrixIndex];
                // Titles number groups from 1, while the keys are "t" plus the zero-based index,
                // e.g. "t0", which keeps them apart from per-expert keys like "0_2".
                int index = matrixIndex + 1;
                double calWeightiness;
                // A negative LambdaMax switches this matrix to a fallback display: the title
                // weight is shown as 0 and cells are rebuilt from the weights instead of read from
                // the matrix.
                if (dgMatrix.LambdaMax < 0)
                    calWeightiness = 0;
                else
                    calWeightiness = dgMatrix.CalWeightiness(usePso, psoPreciseLevel, weightCalcMethod, eigenPrecision);
                //加标题行头
                ListViewGroup lvGroup = InsertListrow($"t{matrixIndex}", index.ToString() + "_" + Properties.Resources.GroupCaption + "_" + ahpCtrl.GetElementName(dgMatrix.UpperShapeID) + "_" + Properties.Resources.WeightCaption + calWeightiness.ToString(numberFormat) + "_" + Properties.Resources.ThresholdCaption + goalText + Properties.Resources.ConsistencyCaption + dgMatrix.CR.ToString(numberFormat), ListRowDataType.Matrix);

                //加入行数据表
                rowDatas.Add(ahpCtrl.GetElementName(dgMatrix.UpperShapeID));
                for (i = 0; i < dgMatrix.DimenseOfMatrix; i++)
                {
                    rowDatas.Add(ahpCtrl.GetElementName(dgMatrix.GetLowerShapeIDByIndex(i)));
                }
                rowDatas.Add("W");
                InsertListRow(rowDatas, lvGroup, true, ListRowDataType.Matrix);
                for (i = 0; i < dgMatrix.DimenseOfMatrix; i++)
                {
                    rowDatas.Clear();
                    rowDatas.Add(ahpCtrl.GetElementName(dgMatrix.GetLowerShapeIDByIndex(i)));
                    for (j = 0; j < dgMatrix.DimenseOfMatrix; j++)
                    {
                        if (Math.Abs(dgMatrix.GetMatrixValueByIndex(i, j) + 1) < 0.00001)
                        {
                            rowDatas.Add("－");
                            continue;
                        }
                        // In the fallback each cell is row weight over column weight, e.g. weights
                        // 0.6 and 0.2 give 3 at (0,1) and 0.333… at (1,0); cells near -1 are still
                        // dashed first.
                        if (dgMatrix.LambdaMax < 0)
                        {
                            double ratio = dgMatrix.Weights[i] / dgMatrix.Weights[j];
                            if (showDecimals)
                            {
                                rowDatas.Add(ratio.ToString(numberFormat));
                            }
                            else
                            {
                                Common.Fraction temp = new Common.Fraction(ratio, numberFormat, true);
                                rowDatas.Add(temp.ToString());
                            }
                        }
                        else if (showDecimals)
                        {
                            rowDatas.Add((dgMatrix.GetMatrixValueByIndex(i, j)).ToString(numberFormat));
                        }
                        else
                        {
                            Common.Fraction temp = new Common.Fraction(dgMatrix.GetMatrixValueByIndex(i, j), numberFormat, true);
                            rowDatas.Add(temp.ToString());
                        }
                    }
                    // Each row ends with the element's aggregated weight, printed even in the
                    // fallback case.
                    rowDatas.Add(dgMatrix.Weights[i].ToString(numberFormat));
                    InsertListRow(rowDatas, lvGroup, false, ListRowDataType.Matrix);
                }
            }
        }
    }
}
