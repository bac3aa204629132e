/*
 * Wraps a ZedGraph control as a chart whose X axis and both Y axes run from 0 to 1, and rebuilds
 * all of its curves on each call to ReDraw. ReDraw copies the caller's point lists into ZedGraph
 * curves, then appends marker curves at the original value and at any change points, so marker
 * curves always sit after the data curves in the pane's list. MoveChangedLine relies on that order
 * by editing the last curve in place, and MovedValue reports the position it last recorded.
 * IsRestoreMovedLine decides whether a new ReDraw resets that position, and SaveImage renders the
 * current pane to a JPEG file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using ZedGraph;
using System.Runtime.CompilerServices;

namespace OblaNex
{
    public partial class ChangeGraphic : UserControl
    {
        List<SymbolType> symbolTypes;
        List<Color> colors;
        /// <summary>
        /// When true, each ReDraw resets _movedValue to its oriValue; when false, the value set by
        /// the last MoveChangedLine survives the redraw.
        /// </summary>
        bool isRestore = true;
        

        public double MovedValue
        {
            get
            {
                return _movedValue;
            }
        }
        /// <summary>
        /// Holds -1 until ReDraw runs with isRestore set or MoveChangedLine is called; it only
        /// records a position and is never read back when drawing.
        /// </summary>
        double _movedValue = -1;

        

        /// <summary>
        /// 是否重置恢复移动的线条
        /// </summary>
        public bool IsRestoreMovedLine
        {
            get
            {
                return isRestore;
            }
            set
            {
                isRestore = value;
            }
        }

        public ChangeGraphic()
        {
            // The palette is read before the pane is styled; ReDraw takes an index modulo
            // colors.Count, so an empty colour list would throw DivideByZeroException there.
            OblaNexConsts constValues = new OblaNexConsts();
            symbolTypes = constValues.SymbolTypes;
            colors = constValues.ColorList;
            InitializeComponent();

            // zedGraphControl exists only after InitializeComponent, so styling must come after
            // that call; these settings give the empty chart the same grid and 0–1 Y ranges that
            // ReDraw applies again.
            GraphPane pane = zedGraphControl.GraphPane;
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.XAxis.Scale.MajorStep = 0.1; //坐标的间距
            pane.XAxis.Scale.MinorStep = 0.05; //坐标的间距

            pane.YAxis.Scale.FontSpec.FontColor = Color.Black;
            pane.YAxis.Title.FontSpec.FontColor = Color.Black;
            pane.YAxis.MajorTic.IsOpposite = false;
            pane.YAxis.MinorTic.IsOpposite = false;
            pane.YAxis.MajorGrid.IsZeroLine = false;
            pane.YAxis.Scale.MajorStep = 0.1;
            pane.YAxis.MajorGrid.IsVisible = true;
            pane.YAxis.Scale.Align = ZedGraph.AlignP.Inside; //坐标的位置在两个坐标轴的中间还是左中右
            pane.YAxis.Scale.Min = 0;  //坐标轴的最小值
            pane.YAxis.Scale.Max = 1; //坐标轴的最大值

            pane.Y2Axis.IsVisible = true;
            pane.Y2Axis.Scale.Min = 0;  //坐标轴的最小值
            pane.Y2Axis.Scale.Max = 1; //坐标轴的最大值

        }


        //移动变化
        public void MoveChangedLine(double newValue)
        {


            GraphPane pane = zedGraphControl.GraphPane;
            // Moves the last curve in the list. After a ReDraw without change points that is the
            // red line at oriValue; otherwise it is the last change point line. Only its first two
            // points are rewritten, so they span Y 0 to 1 at newValue. An empty pane leaves
            // everything, including _movedValue, unchanged.
            if (pane.CurveList != null && pane.CurveList.Count > 0)
            {
                (pane.CurveList)[pane.CurveList.Count - 1].Points[0].X = newValue;
                (pane.CurveList)[pane.CurveList.Count - 1].Points[0].Y = 0;
                (pane.CurveList)[pane.CurveList.Count - 1].Points[1].X = newValue;
                (pane.CurveList)[pane.CurveList.Count - 1].Points[1].Y = 1;
                _movedValue = newValue;
                // AxisChange recomputes the axis layout and Invalidate queues a repaint; without
                // them the moved line would not show until the next paint.
                zedGraphControl.AxisChange();
                zedGraphControl.Invalidate();
            }


        }

        /// <summary>
        /// lines and lineTexts are parallel: curve i takes lineTexts[i] as its legend label, so
        /// lineTexts needs at least lines.Count entries. When changePointsValue is given, it is
        /// read at the same index as changePoints and must be at least as long.
        /// </summary>
        public void ReDraw(string changeItemText, List<string> lineTexts, List<List<PointD>> lines, double oriValue, double[] changePoints = null, double[] changePointsValue = null)
        {
            int i = 0;
            int j = 0;
            GraphPane paneMain = zedGraphControl.GraphPane;
            // hide the title for the main pane area
            paneMain.Title.IsVisible = false;
            paneMain.XAxis.Title.IsVisible = true;
            paneMain.XAxis.Title.Text = changeItemText;
            paneMain.YAxis.Title.IsVisible = false;
            paneMain.XAxis.Scale.IsVisible = true;

            // Copies each caller list into a fresh PointPairList as plain X and Y doubles, so
            // later edits to lines do not reach the chart.
            List<PointPairList> pointList = new List<PointPairList>(lines.Count);
            PointPairList list = null;
            for (i = 0; i < lines.Count; i++)
            {
                list = new PointPairList();
                for (j = 0; j < lines[i].Count; j++)
                {
                    list.Add(lines[i][j].X, lines[i][j].Y);
                }
                pointList.Add(list);
            }
            // Clearing drops every curve, including old marker lines, so each call shows only what
            // is passed in.
            paneMain.CurveList.Clear();
            int colorIndex = 0;
            for (i = 0; i < pointList.Count; i++)
            {
                // Colours are assigned in reverse order. With 3 curves and 5 colours, curves 0, 1
                // and 2 get colours 2, 1 and 0. With 7 curves, curve 0 gets index 6 % 5 = 1.
                colorIndex = (pointList.Count - 1 - i) % colors.Count;
                var curvei = paneMain.AddCurve(lineTexts[i], pointList[i],
                            colors[colorIndex], SymbolType.None);
                curvei.Symbol.Fill = new Fill(Color.White);
                curvei.Line.Width = 1;
                curvei.Line.IsSmooth = false;
            }

            float fontSize = 12f;
            paneMain.XAxis.MajorGrid.IsVisible = true;
            paneMain.XAxis.Scale.MajorStep = 0.1; //坐标的间距
            paneMain.XAxis.Scale.MinorStep = 0.05; //坐标的间距
            // Setting Min and Max explicitly stops AxisChange from auto-scaling the X axis away
            // from the 0–1 range.
            paneMain.XAxis.Scale.Min = 0;  //坐标轴的最小值
            paneMain.XAxis.Scale.Max = 1; //坐标轴的最大值

            paneMain.YAxis.Scale.FontSpec.FontColor = Color.Black;
            paneMain.YAxis.Title.FontSpec.FontColor = Color.Black;
            paneMain.YAxis.Scale.FontSpec.Size = fontSize;
            paneMain.YAxis.MajorTic.IsOpposite = false;
            paneMain.YAxis.MinorTic.IsOpposite = false;
            paneMain.YAxis.MajorGrid.IsZeroLine = false;
            paneMain.YAxis.Scale.MajorStep = 0.1;
            paneMain.YAxis.MajorGrid.IsVisible = true;
            paneMain.YAxis.Scale.Align = ZedGraph.AlignP.Inside; //坐标的位置在两个坐标轴的中间还是左中右
            paneMain.YAxis.Scale.Min = 0;  //坐标轴的最小值
            paneMain.YAxis.Scale.Max = 1; //坐标轴的最大值

            paneMain.Y2Axis.IsVisible = true;
            paneMain.Y2Axis.Scale.Min = 0;  //坐标轴的最小值
            paneMain.Y2Axis.Scale.Max = 1; //坐标轴的最大值
            paneMain.Y2Axis.Scale.MajorStep = 0.1;

            // Make custom scale and label fonts
            // Note that the axis scale has a font size setting that is separate
            // from the axis title font size setting
            paneMain.Y2Axis.Scale.FontSpec.Size = fontSize;

            if (changePoints == null)
            {
                paneMain.Legend.Position = LegendPos.TopCenter;
            }
            else
            {
                paneMain.Legend.Position = LegendPos.Right;
            }
            paneMain.Legend.FontSpec.Size = fontSize + 2f;
            paneMain.Chart.Fill = new Fill(Color.White, Color.LightGray, 45.0f);

            zedGraphControl.IsShowPointValues = true;
            zedGraphControl.PointValueEvent -= new ZedGraphControl.PointValueHandler(MyPointValueHandler);
            zedGraphControl.PointValueEvent += new ZedGraphControl.PointValueHandler(MyPointValueHandler);
            zedGraphControl.ContextMenuBuilder -= new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(MyContextMenuBuilder);
            zedGraphControl.ZoomEvent -= new ZedGraphControl.ZoomEventHandler(ZoomEvent);
            zedGraphControl.ZoomEvent += new ZedGraphControl.ZoomEventHandler(ZoomEvent);


            // With isRestore false, _movedValue keeps its earlier value even though the marker
            // lines below are drawn at oriValue.
            if (isRestore)
            {
                _movedValue = oriValue;
            }


            // Vertical black line from (oriValue, 0) to (oriValue, 1) marking the original input;
            // it is added after all data curves.
            PointPairList list_line = new PointPairList();
            double y = 0.0, x = 0.0;
            x = oriValue; y = 0;
            list_line.Add(x, y);
            x = oriValue; y = 1;
            list_line.Add(x, y);
            var blackCurve = paneMain.AddCurve("", list_line, Color.Black, SymbolType.None);
            blackCurve.Symbol.Fill = new Fill(Color.White);
            blackCurve.Line.Width = 0.5f;



            // Without change points, a red line is laid over the black one at oriValue and becomes
            // the last curve. MoveChangedLine then shifts the red line while the black one stays
            // at oriValue.
            if (changePoints == null)
            {
                list_line = new PointPairList();
                x = oriValue; y = 0;
                list_line.Add(x, y);
                x = oriValue; y = 1;
                list_line.Add(x, y);
                LineItem redCurve = paneMain.AddCurve("", list_line, Color.Red, SymbolType.None);
                redCurve.Symbol.Fill = new Fill(Color.White);
                redCurve.Line.Width = 0.2f;
            }
            else
            {
                // Each change point becomes a vertical blue line with a diamond at each of its
                // points. With changePointsValue it has three points: x = 0.3 with value 0.6 gives
                // (0.3, 0), (0.3, 0.6) and (0.3, 1), so the middle diamond marks the value.
                for (int k = 0; k < changePoints.Length; k++)
                {
                    list_line = new PointPairList();
                    x = changePoints[k]; y = 0;
                    list_line.Add(x, y);
                    if (changePointsValue != null)
                    {
                        x = changePoints[k]; y = changePointsValue[k];
                        list_line.Add(x, y);
                    }
                    x = changePoints[k]; y = 1;
                    list_line.Add(x, y);
                    LineItem blueCurve = paneMain.AddCurve("", list_line, Color.Blue, SymbolType.Diamond);
                    blueCurve.Symbol.Fill = new Fill(Color.Blue);
                    blueCurve.Line.Width = 0.005f;
                }
            }

            zedGraphControl.AxisChange();
            zedGraphControl.Invalidate();// ZedGraphControl refresh
        }

        public GraphPane GetGraphPane()
        {
            // Returns the pane the control displays, not a copy, so a caller's changes appear
            // after the next AxisChange or repaint.
            return zedGraphControl.GraphPane;

        }

        //自定义右键菜单事件
        void MyContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip,
               Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            // Removes the menu entry tagged add_to_line_list. The break is needed because
            // continuing the foreach after removing from Items would throw.
            foreach (ToolStripMenuItem myItem in menuStrip.Items)
            {
                if ((string)myItem.Tag == "add_to_line_list")
                {
                    menuStrip.Items.Remove(myItem);
                    break;
                }
            }
        }

        //鼠标停留时显示的点值
        string MyPointValueHandler(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            PointPair pt = curve[iPt];
            return curve.Label.Text + ": " + pt.X.ToString("f4") + ", " + pt.Y.ToString("f4");
        }

        void ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {

        }

        public void SaveImage(string pathname, int imageWidth)
        {
            Image img = this.zedGraphControl.GetImage();
            // Keeps the aspect ratio. A 500 by 400 rendering saved at width 250 gets height
            // (int)(250 * 0.8) = 200; any fractional part is truncated.
            double scale = (double)img.Height / (double)img.Width;
            img.GetThumbnailImage(imageWidth, (int)(imageWidth * scale), null, IntPtr.Zero).Save(pathname, ImageFormat.Jpeg);
        }
    }
}
