/*
 * Draws a ZedGraph line chart with one curve per goal option. Each curve has one point per lower
 * criterion, at x = 0..n-1, holding that option's weight under the criterion, and a final point at
 * x = n holding its overall goal weight. ReDraw rebuilds every curve, criterion label and axis
 * setting from the lists it is given. It tags each curve's last point with the option's ShapeID,
 * and SetWeightOfGoal later uses that tag to find and move only those goal points. ReDraw must
 * therefore run before SetWeightOfGoal can match anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ZedGraph;

namespace OblaNex
{
    public partial class PerformanceGraphic : UserControl
    {
        /// <summary>
        /// Marker shapes, filled from OblaNexConsts and taken in curve order; the index wraps
        /// when there are more curves than shapes.
        /// </summary>
        List<SymbolType> symbolTypes;
        /// <summary>
        /// Line colours, also from OblaNexConsts, which ReDraw takes in reverse curve order.
        /// </summary>
        List<Color> colorList;
        public PerformanceGraphic()
        {
            InitializeComponent();

            OblaNexConsts consts = new OblaNexConsts();
            symbolTypes = consts.SymbolTypes;
            colorList = consts.ColorList;

            // These are defaults for the empty chart, and ReDraw applies most of the same axis
            // settings again, so a look changed only here may not survive a redraw.
            zedGraphCtrl.GraphPane.XAxis.MajorGrid.IsVisible = true;
            zedGraphCtrl.GraphPane.XAxis.Scale.MajorStep = 0.1;
            zedGraphCtrl.GraphPane.XAxis.Scale.MinorStep = 0.05;
            zedGraphCtrl.GraphPane.YAxis.Scale.FontSpec.FontColor = Color.Black;
            zedGraphCtrl.GraphPane.YAxis.Title.FontSpec.FontColor = Color.Black;
            zedGraphCtrl.GraphPane.YAxis.Scale.MajorStep = 0.1;
            zedGraphCtrl.GraphPane.YAxis.MajorGrid.IsVisible = true;
            zedGraphCtrl.GraphPane.YAxis.MajorTic.IsOpposite = false;
            zedGraphCtrl.GraphPane.YAxis.MinorTic.IsOpposite = false;
            zedGraphCtrl.GraphPane.YAxis.MajorGrid.IsZeroLine = false;
            zedGraphCtrl.GraphPane.YAxis.Scale.Align = AlignP.Inside;
            zedGraphCtrl.GraphPane.YAxis.Scale.Min = 0;
            zedGraphCtrl.GraphPane.YAxis.Scale.Max = 1;
            zedGraphCtrl.GraphPane.Y2Axis.IsVisible = true;
            zedGraphCtrl.GraphPane.Y2Axis.Scale.Min = 0;
            zedGraphCtrl.GraphPane.Y2Axis.Scale.Max = 1;

        }

        private void PerformanceGraphic_Load(object sender, EventArgs e)
        {
        }

        //与下级的关系数值为折线，最后一个为目标值
        public void ReDraw(long upperID, string upperText, List<string> loweridStrs, 
            List<List<ResultItem>> weightToLower, List<ResultItem> weightsToGoal)
        {
            // A null argument returns at once and leaves the pane untouched, so the previously
            // drawn curves stay on screen.
            if (loweridStrs == null || upperText == null || weightToLower == null || weightsToGoal == null)
                return;
            int i = 0;
            int j = 0;
            GraphPane myPane = zedGraphCtrl.GraphPane;
            myPane.Title.IsVisible = false;
            myPane.XAxis.Title.IsVisible = false;
            myPane.YAxis.Title.IsVisible = false;

            myPane.XAxis.Scale.IsVisible = false;

            //构造和目标的折线
            List<PointPairList> lists = new List<PointPairList>(weightsToGoal.Count);

            PointPairList list = null;
            int index = 0;
            for (i = 0; i < weightsToGoal.Count; i++)
            {
                list = new PointPairList();
                // weightToLower must hold at least loweridStrs.Count lists, one per criterion in
                // the same order, or weightToLower[j] throws ArgumentOutOfRangeException.
                for (j = 0; j < loweridStrs.Count; j++)
                {
                    index = SameID(weightsToGoal[i].ShapeID, weightToLower[j]);
                    if (index != -1)
                    {
                        list.Add(j, weightToLower[j][index].Value);
                    }
                    else
                    {
                        // An option missing from a criterion's list plots as 0 there, so the line
                        // stays unbroken. With three criteria and an option found only under the
                        // first two, its points are (0,w0), (1,w1), (2,0) and then the goal point
                        // (3,g).
                        list.Add(j, 0);
                    }
                }
                //最后一项为目标值
                list.Add(j, weightsToGoal[i].Value);
                // Only the last point is tagged, and this ShapeID is the key SetWeightOfGoal
                // matches on to find this option's goal point.
                list[list.Count - 1].Tag = weightsToGoal[i].ShapeID;
                lists.Add(list);
            }

            //每条线不同颜色，不同标记
            myPane.CurveList.Clear();
            int symbolIndex = 0, colorIndex = 0;
            for (i = 0; i < lists.Count; i++)
            {
                symbolIndex = i % symbolTypes.Count;
                // Symbols run forward and colours run backward. With 3 curves and 5 colours, curve
                // 0 gets colour 2 and curve 2 gets colour 0.
                colorIndex = (lists.Count - 1 - i) % colorList.Count;
                LineItem curve = myPane.AddCurve(
                    weightsToGoal[i].Text, lists[i], colorList[colorIndex], symbolTypes[symbolIndex]);

                curve.Symbol.Fill = new Fill(Color.White);
                curve.Line.Width = 2.0F;
            }
            //Y值标识
            myPane.GraphObjList.Clear();
            float coordinate = 1;
            //顶角0，底角为1
            float startx = 0.0f;
            //坐标标注调整
            float currentCoordinateX = 0.0F;
            float reviseValueForXAxis = -0.0f;
            float fontSize = 12.0f;
            float goalLabelShiftX = 0.06f; 
            TextObj text = null;
            for (i = 0; i < loweridStrs.Count; i++)
            {
                // The X scale below runs from 0 to Count, so chart fraction i/Count falls on x = i
                // and each label starts at its own criterion's grid line. With 4 criteria the
                // labels sit at 0, 0.25, 0.5 and 0.75.
                currentCoordinateX = startx + (1.0f / loweridStrs.Count) * i + reviseValueForXAxis;
                text = new TextObj(loweridStrs[i],
                    currentCoordinateX, coordinate, CoordType.ChartFraction,
                   AlignH.Left,AlignV.Bottom);
                text.FontSpec.StringAlignment = StringAlignment.Near;
                myPane.GraphObjList.Add(text);
                text.ZOrder = ZOrder.F_BehindGrid;
                text.FontSpec.Size = fontSize;
                text.FontSpec.Border.IsVisible = false;
                text.FontSpec.FontColor = Color.Blue;
                text.FontSpec.Fill.Color = Color.Transparent;
            }
            // After the loop, i equals loweridStrs.Count, which gives fraction 1.0 at the goal
            // column on the right edge. Subtracting 0.06 moves it to 0.94 so the left-aligned text
            // begins inside the chart.
            currentCoordinateX = startx + (1.0f / loweridStrs.Count) * i + reviseValueForXAxis;
            currentCoordinateX -= goalLabelShiftX;//介于两次统计间的名称标示
            text = new TextObj(OblaNexConsts.StatisticsNamePerformance, 
                currentCoordinateX, coordinate, CoordType.ChartFraction,
               AlignH.Left, AlignV.Bottom);
            text.FontSpec.StringAlignment = StringAlignment.Near;
            myPane.GraphObjList.Add(text);
            text.ZOrder = ZOrder.F_BehindGrid;
            text.FontSpec.Size = fontSize;
            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.FontColor = Color.Blue;
            text.FontSpec.Fill.Color = Color.Transparent;

            //横坐标显示调整
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MajorGrid.DashOff = 0;
            // A major step of 1 draws a vertical grid line at every whole x, which means one line
            // per criterion plus one for the goal column.
            myPane.XAxis.Scale.MajorStep = 1;
            myPane.XAxis.Scale.MinorStep = 10;
            myPane.XAxis.Scale.Min = 0;
            // Setting Max to Count places each curve's goal point exactly on the right edge of the
            // chart.
            myPane.XAxis.Scale.Max = loweridStrs.Count;

            myPane.YAxis.Scale.FontSpec.FontColor = Color.Black;
            myPane.YAxis.Title.FontSpec.FontColor = Color.Black;
            myPane.YAxis.Scale.FontSpec.Size = fontSize;
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;
            myPane.YAxis.MajorGrid.IsZeroLine = false;
            myPane.YAxis.Scale.MajorStep = 0.1;
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.Scale.Align = AlignP.Inside;
            myPane.YAxis.Scale.Min = 0;
            myPane.YAxis.Scale.Max = 1;
            myPane.Y2Axis.IsVisible = true;
            myPane.Y2Axis.Scale.Min = 0;
            myPane.Y2Axis.Scale.Max = 1;
            myPane.Y2Axis.Scale.MajorStep = 0.1;
            myPane.Y2Axis.Scale.FontSpec.Size = fontSize;

            myPane.Legend.Position = LegendPos.TopCenter;
            myPane.Chart.Fill = new Fill(Color.White, Color.LightGray, 45.0f);

            zedGraphCtrl.IsShowPointValues = true;
            zedGraphCtrl.PointValueEvent -= new ZedGraphControl.PointValueHandler(zedGraphCtrl_PointValueEvent);
            zedGraphCtrl.PointValueEvent += new ZedGraphControl.PointValueHandler(zedGraphCtrl_PointValueEvent);
            zedGraphCtrl.ContextMenuBuilder -= new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphCtrl_ContextMenuBuilder);
            zedGraphCtrl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zedGraphCtrl_ContextMenuBuilder);
            zedGraphCtrl.ZoomEvent -= new ZedGraphControl.ZoomEventHandler(zedGraphCtrl_ZoomEvent);
            zedGraphCtrl.ZoomEvent += new ZedGraphControl.ZoomEventHandler(zedGraphCtrl_ZoomEvent);
            // AxisChange recomputes the scale layout from the new curves, and Invalidate schedules
            // the repaint; both are needed after the curve list changes.
            zedGraphCtrl.AxisChange();
            zedGraphCtrl.Invalidate();
        }



        /// <summary>
        /// 查找ShapeID相同的项，返回其索引，未找到返回-1
        /// </summary>
        int SameID(long shapeID, List<ResultItem> items)
        {
            // A linear scan that returns the first match, so with duplicate ShapeIDs only the
            // earliest entry is ever plotted.
            for (int i = 0; i < items.Count; i++)
            {
                if (shapeID == items[i].ShapeID)
                    return i;
            }
            return -1;
        }

        void zedGraphCtrl_ContextMenuBuilder(ZedGraphControl sender,
                    ContextMenuStrip menuStrip, Point mousePt,
                                ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                // Removes ZedGraph's menu entry tagged "set_default" from the right-click menu.
                if ((string)item.Tag == "set_default")
                {
                    menuStrip.Items.Remove(item);
                    // The break is required because continuing the foreach after removing an item
                    // would make the enumerator throw InvalidOperationException.
                    break;
                }

            }
        }

        private void RefreshCurve(object sender, EventArgs e)
        {
            IPointListEdit list = zedGraphCtrl.GraphPane.CurveList[""].Points as IPointListEdit;
            if (list == null)
                return;
            double x = list.Count * 5.0;
            double y = Math.Sin(list.Count * Math.PI / 15.0) * 16.0 * 13.5;
            list.Add(x, y);
            zedGraphCtrl.AxisChange();
            zedGraphCtrl.Refresh();
        }

        //鼠标停留时显示的点值
        string zedGraphCtrl_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            PointPair pt = curve[iPt];
            return curve.Label.Text + ": " + pt.Y.ToString("f4");
        }

        void zedGraphCtrl_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
        }


        /// <summary>
        /// 更新与目标的值
        /// </summary>
        public void SetWeightOfGoal(List<ResultItem> items)
        {
            GraphPane myPane = zedGraphCtrl.GraphPane;

            for (int i = 0; i < items.Count;i++)
                for (int j = 0; j < myPane.CurveList.Count; j++)
                {
                    // An item matches a curve whose last point's Tag holds the same ShapeID. Only
                    // that goal Y value changes, and the criterion points stay as drawn. Items
                    // without a matching curve are ignored, and with no curves nothing happens.
                    if(items[i].ShapeID == (long)myPane.CurveList[j].Points[myPane.CurveList[j].Points.Count - 1].Tag)
                        myPane.CurveList[j].Points[myPane.CurveList[j].Points.Count - 1].Y = items[i].Value;
                }
            // The chart is rescaled and repainted, just as ReDraw does after rebuilding the
            // curves.
            zedGraphCtrl.AxisChange();
            zedGraphCtrl.Invalidate();
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; zedGraphCtrl is released through the
            // Controls collection by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.zedGraphCtrl = new ZedGraph.ZedGraphControl();
            this.SuspendLayout();
            // 
            // zedGraphCtrl
            // 
            this.zedGraphCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphCtrl.Location = new System.Drawing.Point(0, 0);
            this.zedGraphCtrl.Name = "zedGraphCtrl";
            this.zedGraphCtrl.ScrollGrace = 0D;
            this.zedGraphCtrl.ScrollMaxX = 0D;
            this.zedGraphCtrl.ScrollMaxY = 0D;
            this.zedGraphCtrl.ScrollMaxY2 = 0D;
            this.zedGraphCtrl.ScrollMinX = 0D;
            this.zedGraphCtrl.ScrollMinY = 0D;
            this.zedGraphCtrl.ScrollMinY2 = 0D;
            this.zedGraphCtrl.Size = new System.Drawing.Size(502, 416);
            this.zedGraphCtrl.TabIndex = 0;
            this.zedGraphCtrl.Load += new System.EventHandler(this.PerformanceGraphic_Load);
            // 
            // PerformanceGraphic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.zedGraphCtrl);
            this.Name = "PerformanceGraphic";
            this.Size = new System.Drawing.Size(502, 416);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The one chart control, docked to fill the panel, which every method draws into.
        /// </summary>
        private ZedGraph.ZedGraphControl zedGraphCtrl;

        #endregion
    }
}
