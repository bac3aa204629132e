/*
 * Renders the detail view of one judgment matrix. It picks the matrix set of a given expert or the
 * combined results, writes a summary title, fills the matrix list row by row, and then draws a bar
 * chart of the matrix weights. FormatJudgeMatrix gathers per-row weights, element names and colors
 * and hands them to CreateGraph, which passes the same three parallel lists to the chart builders,
 * so the lists must stay the same length and in row order. The chart code reuses the shared
 * weightChart control, clearing its curves and rewiring its handlers on each call. InsertListRow
 * and CheckAndInsertGroup add rows and tagged groups to the separate result list.
 */
using OblaNex;
using Common;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// Fills the matrix list and chart for the matrix whose shape ID is matrixId; a null expert
        /// selects the combined resultMatrixs instead of that expert's matrices. Each data row
        /// carries its displayed values in cols, a parallel cols2 list of comparison values and a
        /// parallel sList2 of flags, all with one entry per column.
        /// </summary>
        private void FormatJudgeMatrix(Document.Expert e, long matrixId)
        {
            CalRelative.JudgeMatrixs matrixs;
            if (e != null)
            {
                matrixs = e.MatrixCalculate;
            }
            else
            {
                matrixs = resultMatrixs;
            }
            CalRelative.JudgeMatrix judge_matrix = matrixs.GetMatrixByShapeID(matrixId);
            ArrayList cols2;
            ArrayList cols;
            ArrayList sList2;
            List<double> list;
            List<string> list2;
            List<Color> list3;
            string sEntropy;
            // With PSO in use the distance text is left out of the title; otherwise the matrix CI
            // is appended after a tab.
            if (usePso == true)
            {
                sEntropy = "";
            }
            else
            {
                sEntropy = "\t" + LanguageCulture.Lang("CalculateResultDetail_OptimalDistance")
                    + judge_matrix.CI.ToString(numberFormat);
            }
            double power;
            int wi;
            int xi;
            int orderCount;
            double equalization;
            Common.Fraction fraction;
            Common.Fraction fraction2;
            Common.Fraction fraction3;
            string sAdjustResult;
            CalRelative.MatrixAdjustAlgorithm cma = judge_matrix.AdjustAlgorithm;
            // Maps the adjustment result to a message; any algorithm other than None,
            // OptimalDirection and OptimalDirectionFailed falls to the last message. An empty
            // message drops the whole adjust section from the title.
            if (cma == CalRelative.MatrixAdjustAlgorithm.None)
            {
                sAdjustResult = "";
            }
            else if (cma == CalRelative.MatrixAdjustAlgorithm.OptimalDirection)
            {
                sAdjustResult = LanguageCulture.Lang("CalculateResultDetail_OptimalSuccessfully");
            }
            else if (cma == CalRelative.MatrixAdjustAlgorithm.OptimalDirectionFailed)
            {
                sAdjustResult = LanguageCulture.Lang("CalculateResultDetail_OptimalFailed");
            }
            else
            {
                sAdjustResult = LanguageCulture.Lang("CalculateResultDetail_GCICopyLower");
            }
            // A negative WeightinessToGoal is shown as a weight sum of 0, and this branch omits
            // both the adjust text and the distance text.
            if (judge_matrix.WeightinessToGoal < 0.0)
            {
                labelMatrixTitle.Text = ahpCtrl.GetElementName(judge_matrix.UpperShapeID).ToString() + "\t"
                    + LanguageCulture.Lang("CalculateResultDetail_WeightSum") + (0.0).ToString(numberFormat) + ":\t"
                    + LanguageCulture.Lang("CalculateResultDetail_CR") + goalText
                    + LanguageCulture.Lang("CalculateResultDetail_SumLambda_Max") + judge_matrix.LambdaMax
                    .ToString(numberFormat) + "\r\n";
            }
            else
            {
                labelMatrixTitle.Text = ahpCtrl.GetElementName(judge_matrix.UpperShapeID).ToString() + "\t"
                    + LanguageCulture.Lang("CalculateResultDetail_WeightSum") + (judge_matrix.WeightinessToGoal)
                    .ToString(numberFormat) + "\t"
                    + (sAdjustResult.Length != 0 ? LanguageCulture.Lang("CalculateResultDetail_AdjustOperate") + sAdjustResult + "\t" : "")
                    + LanguageCulture.Lang("CalculateResultDetail_CR") + goalText
                    + LanguageCulture.Lang("CalculateResultDetail_SumLambda_Max") + judge_matrix.LambdaMax
                    .ToString(numberFormat) + sEntropy + "\r\n";
            }
            // Header row: the upper element's name, then one column per lower element, then the
            // weight column, so each row has the matrix dimension plus two cells.
            listMatrix.Items.Clear();
            cols = new ArrayList(16);
            cols2 = new ArrayList(16);
            sList2 = new ArrayList(16);
            cols.Add(ahpCtrl.GetElementName(judge_matrix.UpperShapeID).ToString());
            for (wi = 0; wi < judge_matrix.DimenseOfMatrix; wi++)
            {
                cols.Add(ahpCtrl.GetElementName(judge_matrix.GetLowerShapeIDByIndex(wi)).ToString());
            }
            cols.Add("权重");
            InsertAMatrixListRow(cols, true, ListRowDataType.Matrix, null, null);
            list = new List<double>();
            list2 = new List<string>();
            // One row per lower element; the three column lists are cleared and reused, so
            // InsertAMatrixListRow must consume them before the next pass.
            for (orderCount = 0; orderCount < judge_matrix.DimenseOfMatrix; orderCount++)
            {
                cols.Clear();
                cols2.Clear();
                sList2.Clear();
                cols.Add(ahpCtrl.GetElementName(judge_matrix.GetLowerShapeIDByIndex(orderCount)).ToString());
                // The name cell has no comparison value and is never flagged.
                cols2.Add("");
                sList2.Add(false);
                for (xi = 0; xi < judge_matrix.DimenseOfMatrix; xi++)
                {
                    power = judge_matrix.GetMatrixValueByIndex(orderCount, xi);
                    // A stored value of -1 (within 1e-5) marks an empty comparison, shown as a
                    // dash in both lists and left unflagged; the continue skips the triangle flag
                    // below.
                    if (Math.Abs(power + 1.0) < 1e-05)
                    {
                        cols.Add("-");
                        cols2.Add("-");
                        sList2.Add(false);
                        continue;
                    }
                    // With a negative WeightinessToGoal the cell is rebuilt as the row weight
                    // divided by the column weight, e.g. weights 0.6 and 0.2 give 3 at row 0,
                    // column 1 and 1/3 at row 1, column 0; cols2 then gets the same text as cols.
                    if (judge_matrix.WeightinessToGoal < 0.0)
                    {
                        equalization = judge_matrix.Weights[orderCount]
                            / judge_matrix.Weights[xi];
                        if (showDecimals == true)
                        {
                            cols.Add(equalization.ToString(numberFormat));
                            cols2.Add(equalization.ToString(numberFormat));
                        }
                        else
                        {
                            fraction = new Common.Fraction(equalization, numberFormat, true);
                            cols.Add(fraction.ToString());
                            cols2.Add(fraction.ToString());
                        }
                    }
                    else
                    {
                        // Otherwise cols shows the stored, possibly adjusted value and cols2 the
                        // value before adjustment, as decimals or as fractions built with
                        // numberFormat.
                        if (showDecimals == true)
                        {
                            cols.Add(power.ToString(numberFormat));
                            cols2.Add(judge_matrix.GetNoAdjustedMatrixValueByIndex(orderCount, xi)
                                .ToString(numberFormat));
                        }
                        else
                        {
                            fraction2 = new Common.Fraction(power, numberFormat, true);
                            cols.Add(fraction2.ToString());
                            fraction3 = new Common.Fraction(judge_matrix.GetNoAdjustedMatrixValueByIndex(orderCount, xi), numberFormat, true);
                            cols2.Add(fraction3.ToString());
                        }
                    }
                    // Flags only cells above the diagonal, so in a 3×3 matrix row 0 flags columns
                    // 1 and 2, row 1 flags column 2, and row 2 flags none.
                    sList2.Add(orderCount < xi);
                }
                cols.Add(judge_matrix.Weights[orderCount]
                    .ToString(numberFormat));
                InsertAMatrixListRow(cols, false, ListRowDataType.Matrix, cols2, sList2);
                // Collects the weight and name in row order for the chart.
                list.Add(judge_matrix.Weights[orderCount]);
                list2.Add(ahpCtrl.GetElementName(judge_matrix.GetLowerShapeIDByIndex(orderCount)));
            }
            // Colors are taken in order from the palette and wrap around: with four palette
            // colors, the fifth element reuses the first.
            list3 = new List<Color>(list.Count);
            OblaNexConsts acc = new OblaNexConsts();
            for (int x = 0; x < list.Count; x++)
            {
                list3.Add(acc.ColorList[x % (acc.ColorList.Count)]);
            }
            CreateGraph(list, list2, list3);
        }

        /// <summary>
        /// Both chart builders receive the same parallel lists, indexed by row.
        /// </summary>
        private void CreateGraph(List<double> list, List<string> list2 , List<Color> list3)
        {
            GraphShowImpl(list, list2, list3);
            GraphShowPie(list, list2, list3);
        }

        /// <summary>
        /// Redraws the bar chart in weightChart from scratch; each handler is removed before being
        /// added, so repeated calls leave exactly one subscription each.
        /// </summary>
        private void GraphShowImpl(List<double> list, List<string> list2, List<Color> clist)
        {
            ZedGraph.GraphPane myPane = weightChart.GraphPane;
            weightChart.IsShowPointValues = true;
            weightChart.PointValueEvent -= new ZedGraphControl.PointValueHandler(MZedGraphControl_PointValueEvent);
            weightChart.PointValueEvent += new ZedGraphControl.PointValueHandler(MZedGraphControl_PointValueEvent);
            weightChart.ContextMenuBuilder -= new ZedGraphControl.ContextMenuBuilderEventHandler(MyZedGraphControl_ContextMenuBuilder);
            weightChart.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyZedGraphControl_ContextMenuBuilder);

            myPane.Chart.Fill = new ZedGraph.Fill(Color.White, Color.LightGray, 45.0F);
            // Resets any user zoom before the scale is set.
            weightChart.ZoomOutAll(myPane);

            // Clears earlier bars and text objects, including the bar labels from the previous
            // call.
            myPane.CurveList
                .Clear();
            myPane.GraphObjList
                .Clear();
            // The axis is fixed to 0..1, the range of the weights.
            myPane.YAxis.Scale.Max = 1.0;
            myPane.YAxis.Scale.Min = 0.0;
            myPane.YAxis.Scale.IsVisible = true;
            // ZedGraph's Scale has no Is129 property
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.Title.Text = "层次分析法结果值";
            myPane.Title.IsVisible = false;
            myPane.XAxis.Title.Text = null;
            myPane.YAxis.Title.Text = null;
            int i;
            for (i = 0; i < list.Count; i++)
            {
                // Each weight gets its own bar item holding one value, so every element carries
                // its own color and stores its name in Tag.
                BarItem curves = myPane.AddBar(null, null, new double[] { list[i] }, clist[i]);
                curves.Tag = list2[i];
                curves.Bar.Fill = new ZedGraph.Fill(clist[i], Color.White, clist[i]);
            }
            myPane.XAxis.Type = AxisType.Text;
            // AxisChange recalculates the scales before CreateBarLabels places value labels,
            // formatted with numberFormat, over the bars.
            weightChart.AxisChange();
            ZedGraph.BarItem.CreateBarLabels(myPane, false, numberFormat);
            weightChart.Invalidate();
        }
        private void GraphShowPie(List<double> list, List<string> list2, List<Color> clist)
        {
        }

        /// <summary>
        /// Strips the first menu item whose text contains "Axis Change" from the chart's context
        /// menu. Returning right after the removal stops the foreach before it enumerates the
        /// changed collection, which would throw.
        /// </summary>
        private void MyZedGraphControl_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (var item in menuStrip.Items)
            {
                if (item is ToolStripMenuItem ts)
                {
                    if (ts.Text.Contains("Axis Change"))
                    {
                        menuStrip.Items.Remove(ts);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a group with the given name and header and tags it with the row data type. It
        /// adds the group to listResult when IndexOf does not find it, and returns the new group in
        /// both cases.
        /// </summary>
        private ListViewGroup CheckAndInsertGroup(string name, string header, ListRowDataType listRowDataType)
        {
            ListViewGroup lvg = new ListViewGroup(name, header);
            lvg.Tag = listRowDataType;
            if (listResult.Groups
                .IndexOf(lvg) == -1)
            {
                listResult.Groups.Add(lvg);
            }
            return lvg;
        }

        /// <summary>
        /// Appends one row to listResult: the first entry becomes the item text and the rest become
        /// subitems. More than 128 entries shows an error and adds nothing.
        /// </summary>
        public void InsertListRow(ArrayList cols, ListViewGroup group, bool isFirstRow, ListRowDataType dataType)
        {
            if (cols.Count > 128)
            {
                MessageBox.Show(this, LanguageCulture.Lang("CalculateResultDetail_CAN_ONLY_ORDER_15"), Prompt, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ListViewItem lvi = listResult.Items
                        .Add(cols[0].ToString());
            // Turning off the item style lets each subitem keep its own back color. The first cell
            // always uses the first-row color, and the other cells use it only for header rows.
            lvi.UseItemStyleForSubItems = false;
            lvi.BackColor = firstRowBackColor;
            ListViewItem.ListViewSubItem lvsi = null;
            for (int i = 1; i < cols.Count; i++)
            {
                lvsi = lvi.SubItems.Add(cols[i].ToString());
                if (isFirstRow)
                {
                    lvsi.BackColor = firstRowBackColor;
                }
                else
                {
                    lvsi.BackColor = otherRowBackColor;
                }
            }
            lvi.Group = group;
            lvi.Tag = dataType;
            listResult.SmallImageList = rowHeightImages;
        }

    }
}
