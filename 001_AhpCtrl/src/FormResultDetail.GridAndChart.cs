/*
 * Fills the result form's list views with AHP weighting results and draws those weights as a
 * ZedGraph bar chart. One FillSuperGridRows overload writes a header row and then one sorted row
 * per middle-layer weight. The other picks a single judgment matrix by shape ID, from an expert's
 * own matrices or the shared resultMatrixs, and sets the title label. It then writes the matrix
 * cells with each row's weight and passes the weights, names and colours to the chart code. The
 * chart is rebuilt from empty on every call, and a context-menu handler strips one entry from
 * ZedGraph's right-click menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Netron.GraphLib;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using AhpCtrl.Document;
using AhpCtrl.CalRelative;
using ZedGraph;
using OblaNex;

namespace AhpCtrl
{
    /// <summary>
    /// 显示权重计算结果详细信息
    /// </summary>
    public partial class FormResultDetail : MetroForm
    {
        /// <summary>
        /// 填充各项目的加权结果列表
        /// </summary>
        private void FillSuperGridRows(int itemIndex, ArrayList list, ListViewGroup insertInto)
        {
            JudgeMatrix jm = null;
            // The same ArrayList buffers every row, so it is cleared before each row is filled and
            // handed to InsertListRow.
            list.Clear();
            list.Add(NameColumnText());
            list.Add(WeightColumnText());
            InsertListRow(list, insertInto, true, ListRowDataType.MiddleItem);
            TextValuePair tvpair = null;
            List<TextValuePair> list2 = new List<TextValuePair>(resultMatrixs.Count);
            // Group decisions need an enabled expert, unless the aggregation is done at matrix
            // level (arithmetic or geometric). If no expert is enabled, an error box is shown and
            // the method returns with only the header row inserted.
            if (groupDecision && aggregateType != AggregateType.MatrixAggregateAri && aggregateType != AggregateType.MatrixAggregateGeo)
            {
                Expert expert = null;
                foreach (Expert ex in ahpDoc.Experts)
                {
                    if (ex.Enable)
                    {
                        expert = ex;
                        break;
                    }
                }
                if (expert == null)
                {
                    MessageBox.Show(this, (string)JGhg49JPEky8HysFBCwd(33820), (string)JGhg49JPEky8HysFBCwd(1538), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            // For each result matrix, this collects every entry of
            // MiddleLayWeightsResult[itemIndex] whose ShapeID equals that matrix's UpperShapeID.
            // An entry is added once per matching matrix.
            for (int i = 0; i < resultMatrixs.Count; i++)
            {
                jm = (JudgeMatrix)resultMatrixs[i];
                foreach (TextValuePair shape in this.ahpCtrl.MiddleLayWeightsResult[itemIndex])
                {
                    if (shape.ShapeID != jm.UpperShapeID)
                        continue;
                    tvpair = new TextValuePair(shape.ShapeID, shape.Text, shape.Value);
                    list2.Add(tvpair);
                }
            }
            // Row order comes from CompareByWeight, not from the order of the result matrices.
            list2.Sort(CompareByWeight);
            for (int j = 0; j < list2.Count; j++)
            {
                list.Clear();
                list.Add(list2[j].Text);
                // A value within 1e-5 of -1.0, such as -0.999995, is shown as fixed text instead
                // of a formatted number.
                if (Math.Abs((list2[j].Value + 1.0)) < 1e-5)
                {
                    list.Add(JGhg49JPEky8HysFBCwd(51938));
                }
                else
                {
                    list.Add(list2[j].Value.ToString((string)JGhg49JPEky8HysFBCwd(46698)));
                }
                InsertListRow(list, insertInto, false, ListRowDataType.MiddleItem);
            }
        }

        /// <summary>
        /// 填充主表格控件
        /// </summary>
        private void FillSuperGridRows(Expert Father, long OwnerProjectID)
        {
            string tmp;
            JudgeMatrixs rm;
            JudgeMatrix om;
            ArrayList list;

            // With no expert given, the shared resultMatrixs is searched; otherwise the expert's
            // own MatrixCalculate set is used.
            if (Father != null)
                rm = Father.MatrixCalculate;
            else
                rm = resultMatrixs;
            om = rm.GetMatrixByShapeID(OwnerProjectID);

            // When PSO is used, the consistency-ratio part of the title is left empty.
            if (usePso)
                tmp = "";
            else
                tmp = string.Concat(JGhg49JPEky8HysFBCwd(110870), ConsistencyRatioText(), om.CR.ToString((string)JGhg49JPEky8HysFBCwd(46698)));

            // The title joins the upper element's name, the CalWeightiness result computed with
            // the current method and precision settings, the scale text, the goal text and the
            // weight to the goal.
            labelMatrixTitle.Text = string.Concat(new string[]
            {
                ahpCtrl.GetElementName(om.UpperShapeID),
                (string)JGhg49JPEky8HysFBCwd(34812),
                (string)LocalWeightText(),
                om.CalWeightiness(usePso, psoPreciseLevel, weightCalcMethod, eigenPrecision).ToString((string)JGhg49JPEky8HysFBCwd(46698)),
                (string)JGhg49JPEky8HysFBCwd(110870),
                (string)ScaleMethodText(),
                goalText,
                (string)GoalWeightText(),
                om.WeightinessToGoal.ToString((string)JGhg49JPEky8HysFBCwd(46698)),
                tmp,
                (string)JGhg49JPEky8HysFBCwd(52036)
            });

            listMatrix.Items.Clear();

            // The header row holds the upper element's name, one column per lower element and a
            // final column. For a 3×3 matrix that is 5 cells, the same count as each data row
            // below.
            list = new ArrayList(16);
            list.Add(ahpCtrl.GetElementName(om.UpperShapeID));
            for (int j = 0; j < om.DimenseOfMatrix; j++)
            {
                list.Add(ahpCtrl.GetElementName(om.GetLowerShapeIDByIndex(j)));
            }
            list.Add(JGhg49JPEky8HysFBCwd(51930));
            InsertAMatrixListRow(list, true, ListRowDataType.Matrix);

            List<double> nums = new List<double>();
            List<string> Captions = new List<string>();
            // Row i lists lower element i, its n comparison values and its weight, Weights[i].
            for (int i = 0; i < om.DimenseOfMatrix; i++)
            {
                list.Clear();
                list.Add(ahpCtrl.GetElementName(om.GetLowerShapeIDByIndex(i)));
                for (int j = 0; j < om.DimenseOfMatrix; j++)
                {
                    if (Math.Abs((om.GetMatrixValueByIndex(i, j) + 1.0)) < 1e-5)
                        list.Add(JGhg49JPEky8HysFBCwd(51938));
                    else
                        list.Add(om.GetMatrixValueByIndex(i, j).ToString((string)JGhg49JPEky8HysFBCwd(46698)));
                }
                list.Add(om.Weights[i].ToString((string)JGhg49JPEky8HysFBCwd(46698)));
                InsertAMatrixListRow(list, false, ListRowDataType.Matrix);
                // nums and Captions stay parallel and in matrix-row order, so bar i in the chart
                // matches row i of the list.
                nums.Add(om.Weights[i]);
                Captions.Add(ahpCtrl.GetElementName(om.GetLowerShapeIDByIndex(i)));
            }

            List<Color> cs = new List<Color>(nums.Count);
            OblaNexConsts ctsConst = new OblaNexConsts();
            // Colours cycle through ColorList by index. With an 8-colour list, element i = 8
            // reuses colour 0.
            for (int i = 0; i < nums.Count; i++)
            {
                cs.Add(ctsConst.ColorList[i % ctsConst.ColorList.Count()]);
            }
            EmbeddedChartControlAndInformation(nums, Captions, cs);
        }

        private void EmbeddedChartControlAndInformation(List<Double> cost,List<String> cl,List<Color> cls)
        {
            // Both outputs get the same three parallel lists; NoEmbeddedChartControl has an empty
            // body, so only the embedded chart changes.
            EmbeddedChartControl(cost,cl,cls);
            NoEmbeddedChartControl(cost, cl, cls);
        }
        /// <summary>
        /// 内嵌图表方式
        /// </summary>
        private void EmbeddedChartControl (List<Double> cost, List<String> l,List<Color> m)
        {
            GraphPane myPane = zedGraphControl.GraphPane;

            zedGraphControl.IsShowPointValues = true;
            // Removing each handler before adding it keeps one subscription when this runs again
            // for another matrix, so events don't fire twice.
            zedGraphControl.PointValueEvent -= new ZedGraphControl.PointValueHandler(ChartPointValue);
            zedGraphControl.PointValueEvent += new ZedGraphControl.PointValueHandler(ChartPointValue);
            this.zedGraphControl.ContextMenuBuilder -= new ZedGraphControl.ContextMenuBuilderEventHandler(this.MyContextMenuBuilder);
            this.zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.MyContextMenuBuilder);
            myPane.Chart.Fill = new Fill(
                System.Drawing.Color.White, System.Drawing.Color.LightGray, 45.0F);

            // Rebuild the curves
            zedGraphControl.ZoomOutAll(myPane);
            // Clearing curves and graph objects drops the previous matrix's bars and value labels
            // before new ones are added.
            myPane.CurveList.Clear();
            myPane.GraphObjList.Clear();
            // The Y axis is fixed to the 0–1 range whatever the weights are.
            myPane.YAxis.Scale.Max = 1;
            myPane.YAxis.Scale.Min = 0;
            myPane.YAxis.Scale.IsVisible = true;
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.Title.Text = (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(119508);
            // The title text is assigned but kept hidden.
            myPane.Title.IsVisible = false;
            myPane.XAxis.Title.Text = null;
            myPane.YAxis.Title.Text = null;
            // Each weight becomes its own one-point BarItem, so each bar can carry its own colour
            // and an element-name Tag.
            for (int i = 0; i < cost.Count; i++)
            {
                double[] y = new double[1];
                y[0] = cost[i];
                BarItem curve = myPane.AddBar(null, null, y, m[i]);
                curve.Tag = l[i];
                curve.Bar.Fill = new Fill(m[i], Color.White, m[i]);
            }
            // A text X axis places the bars by ordinal position rather than by numeric X values.
            myPane.XAxis.Type = ZedGraph.AxisType.Text;
            // AxisChange recalculates the scales before CreateBarLabels places the value labels,
            // and Invalidate then repaints the control.
            this.zedGraphControl.AxisChange();
            BarItem.CreateBarLabels(myPane, false, (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(46698));
            this.zedGraphControl.Invalidate();
        }

        /// <summary>
        /// 非图表方式
        /// </summary>
        private void NoEmbeddedChartControl(List<Double> cost, List<String> l, List<Color> m)
        {
        }

        /// <summary>
        /// 定制鼠标右击时菜单栏选项
        /// </summary>
        private void MyContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            // Removes the first menu item whose Tag equals the looked-up string. Returning right
            // after the removal stops the foreach from enumerating a collection that was just
            // modified.
            foreach (ToolStripMenuItem toolStripMenuItem in menuStrip.Items)
            {
                if ((string)toolStripMenuItem.Tag == (string)JGhg49JPEky8HysFBCwd(107410))
                {
                    menuStrip.Items.Remove(toolStripMenuItem);
                    return;
                }
            }
        }
    }
}
