using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OblaNex;
using OblaNex.WebSurvey;
using Xunit;
using ZedGraph;

namespace Tests
{
    public class OblaNexTests
    {
        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        private static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        [Fact]
        public void CompareScaleFuzzyCtrlGivesTheScoreOfASliderPosition()
        {
            using (CompareScaleFuzzyCtrl ctrl = new CompareScaleFuzzyCtrl())
            {
                List<int> scores = new List<int>();
                ctrl.OnValueChanged += (s, e) => { scores.Add(e.value); return true; };
                Field<GradientControlsX.ColorTrackBarX>(ctrl, "swCtrl").Value = 11;
                Assert.Equal(-4, ctrl.Value);
                Assert.Equal(new[] { -4 }, scores);
                ctrl.Value = 6;
                Assert.Equal(3, Field<GradientControlsX.ColorTrackBarX>(ctrl, "swCtrl").Value);
            }
        }

        [Fact]
        public void CompareScaleFuzzyCtrlUnknownButtonGivesMinusOne()
        {
            using (CompareScaleFuzzyCtrl ctrl = new CompareScaleFuzzyCtrl())
            {
                int last = 0;
                ctrl.OnValueChanged += (s, e) => { last = e.value; return true; };
                Field<DevComponents.DotNetBar.ButtonX>(ctrl, "btnUnknow").PerformClick();
                Assert.Equal(-1, last);
                Assert.Equal(-1, ctrl.Value);
                Assert.Equal(-1, ctrl.LowerValue);
                ctrl.Value = 3;
                ctrl.Value = -1;
                Assert.Equal(-1, ctrl.Value);
                ctrl.Value = 3;   // the slider stands there already
                Assert.Equal(3, ctrl.Value);
            }
        }

        [Fact]
        public void MultiSlider2KeepsTheSumAtOneAfterADrag()
        {
            using (MultiSlider2 ctrl = new MultiSlider2())
            {
                ctrl.ReInitCtrl(new List<ZSliderItem2>
                {
                    new ZSliderItem2(1, 0.5, "A"), new ZSliderItem2(2, 0.3, "B"), new ZSliderItem2(3, 0.2, "C")
                }, null, true);
                List<ZSliderItem2> reported = null;
                ctrl.OnValueChanged += (s, e) => reported = e.Value;
                DevComponents.Instrumentation.GaugeControl gauge = Field<DevComponents.Instrumentation.GaugeControl>(ctrl, "gaugeControl");
                // pointers are built from the last item backwards: pointer 2 is item A (0.5)
                gauge.LinearScales[0].Pointers[2].Value = 0.7;
                Assert.NotNull(reported);
                double sum = 0;
                foreach (ZSliderItem2 item in reported)
                {
                    sum += item.Value;
                }
                Assert.Equal(1.0, sum, 6);
                Assert.Equal(0.18, reported.Find(i => i.ID == 2).Value, 6);
                Assert.Equal(0.18, gauge.LinearScales[0].Pointers[1].Value, 6);
            }
        }

        [Fact]
        public void MultiSlider2RefusesItemsThatDoNotSumToOne()
        {
            using (MultiSlider2 ctrl = new MultiSlider2())
            {
                Assert.Throws<Exception>(() => ctrl.ReInitCtrl(new List<ZSliderItem2>
                {
                    new ZSliderItem2(1, 0.3, "A"), new ZSliderItem2(2, 0.3, "B")
                }, null, true));
            }
        }

        [Fact]
        public void MultiSliderMovingOneSliderRedistributesTheOthers()
        {
            using (MultiSlider ctrl = new MultiSlider())
            {
                ctrl.ReInitItems(3);
                ctrl.AddSilderItem(1, 500000, "A");
                ctrl.AddSilderItem(2, 300000, "B");
                ctrl.AddSilderItem(3, 200000, "C");
                ctrl.InitCtrl(3, 0, 1000000, 1000);
                long movedId = 0;
                ctrl.OnValueChanged += (s, e) => { movedId = e.ID; return true; };
                ZSilder first = ctrl.CtrlItems[0];
                first.Value = 700000;
                Call(first, "trackBar_Scroll", first, EventArgs.Empty);
                Assert.Equal(1, movedId);
                Assert.Equal(180000, ctrl.CtrlItems[1].Value);
                Assert.Equal(120000, ctrl.CtrlItems[2].Value);
            }
        }

        [Fact]
        public void ChangeGraphicDrawsMovesAndSavesTheChart()
        {
            using (ChangeGraphic graph = new ChangeGraphic())
            {
                List<List<PointD>> lines = new List<List<PointD>>
                {
                    new List<PointD> { new PointD(0, 0.2), new PointD(1, 0.8) },
                    new List<PointD> { new PointD(0, 0.8), new PointD(1, 0.2) }
                };
                graph.ReDraw("weight", new List<string> { "A", "B" }, lines, 0.4);
                Assert.Equal(4, graph.GetGraphPane().CurveList.Count);
                graph.MoveChangedLine(0.6);
                Assert.Equal(0.6, graph.MovedValue);
                Assert.Equal(0.6, graph.GetGraphPane().CurveList[3].Points[0].X);
                string path = Path.Combine(Path.GetTempPath(), "obla-change.jpg");
                graph.SaveImage(path, 300);
                using (Image img = Image.FromFile(path))
                {
                    Assert.Equal(300, img.Width);
                }
                File.Delete(path);
            }
        }

        [Fact]
        public void PerformanceGraphicDrawsOneCurvePerOptionAndMovesGoalPoints()
        {
            using (PerformanceGraphic graph = new PerformanceGraphic())
            {
                List<ResultItem> goal = new List<ResultItem> { new ResultItem(10, 0.6), new ResultItem(11, 0.4) };
                goal[0].Text = "X";
                goal[1].Text = "Y";
                List<List<ResultItem>> lower = new List<List<ResultItem>>
                {
                    new List<ResultItem> { new ResultItem(10, 0.7), new ResultItem(11, 0.3) },
                    new List<ResultItem> { new ResultItem(11, 0.9) }
                };
                graph.ReDraw(1, "Goal", new List<string> { "C1", "C2" }, lower, goal);
                GraphPane pane = Field<ZedGraphControl>(graph, "zedGraphCtrl").GraphPane;
                Assert.Equal(2, pane.CurveList.Count);
                Assert.Equal(0.0, pane.CurveList[0].Points[1].Y);
                Assert.Equal(0.6, pane.CurveList[0].Points[2].Y);
                graph.SetWeightOfGoal(new List<ResultItem> { new ResultItem(11, 0.55) });
                Assert.Equal(0.55, pane.CurveList[1].Points[2].Y);
            }
        }

        [Fact]
        public void ResultViewCtrlDrawsAndSavesAChart()
        {
            using (Form form = new Form())
            using (ResultViewCtrl view = new ResultViewCtrl())
            {
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                form.Show();
                ResultItem a = new ResultItem("A", 0.2);
                ResultItem b = new ResultItem("B", 0.5);
                ResultItem c = new ResultItem("C", 0.3);
                view.Results = new ArrayList { a, b, c };
                Syncfusion.Windows.Forms.Chart.ChartControl chart = Field<Syncfusion.Windows.Forms.Chart.ChartControl>(view, "chartCtrl1");
                Assert.Single(chart.Series);
                Assert.Equal(3, chart.Series[0].Points.Count);
                string path = Path.Combine(Path.GetTempPath(), "obla-result.png");
                chart.SaveImage(path);
                Assert.True(new FileInfo(path).Length > 0);
                File.Delete(path);
            }
        }

        [Fact]
        public void ResultViewCtrlMenuSortsAndHidesValues()
        {
            using (ResultViewCtrl view = new ResultViewCtrl())
            {
                view.Results = new ArrayList { new ResultItem("A", 0.2), new ResultItem("B", 0.5) };
                Syncfusion.Windows.Forms.Chart.ChartControl chart = Field<Syncfusion.Windows.Forms.Chart.ChartControl>(view, "chartCtrl1");
                Assert.False(chart.Series[0].SortPoints);
                Field<ToolStripMenuItem>(view, "sortToolStripMenuItem").PerformClick();
                Field<ToolStripMenuItem>(view, "displayValueToolStripMenuItem").PerformClick();
                Assert.True(chart.Series[0].SortPoints);
                Assert.False(chart.Series[0].Style.DisplayText);
            }
        }

        [Fact]
        public void ResultViewCtrlPieTabDrawsThePie()
        {
            using (ResultViewCtrl view = new ResultViewCtrl())
            {
                view.Results = new ArrayList { new ResultItem("A", 0.2), new ResultItem("B", 0.8) };
                DevComponents.DotNetBar.TabControl tabs = Field<DevComponents.DotNetBar.TabControl>(view, "tabControl1");
                tabs.SelectedTabIndex = 2;
                Syncfusion.Windows.Forms.Chart.ChartControl pie = Field<Syncfusion.Windows.Forms.Chart.ChartControl>(view, "chartCtrl3");
                Assert.Equal(Syncfusion.Windows.Forms.Chart.ChartSeriesType.Pie, pie.Series[0].Type);
                Assert.Equal(2, pie.Series[0].Points.Count);
            }
        }

        [Fact]
        public void UndoRedoListCtrlReportsTheSelectedStepAndHides()
        {
            using (UndoRedoListCtrl list = new UndoRedoListCtrl())
            {
                list.Items = new ArrayList { "step 1", "step 2", "step 3" };
                int selected = -1;
                list.OnUndoRedoListSelected += (s, e) => selected = e.SelectedIndex;
                Field<ListBox>(list, "myListBox").SelectedIndex = 1;
                Assert.Equal(1, selected);
                Assert.False(list.Visible);
                Assert.Equal("step 2", list[1]);
            }
        }

        [Fact]
        public void CheckListViewDoubleClickSelectsWithoutToggling()
        {
            using (CheckListView view = new CheckListView())
            {
                view.CheckBoxes = true;
                view.Items.Add("a");
                view.CreateControl();
                bool clicked = false;
                view.DoubleClick += (s, e) => clicked = true;
                Message m = Message.Create(view.Handle, 0x0203, IntPtr.Zero, IntPtr.Zero);
                Call(view, "WndProc", m);
                Assert.True(clicked);
                Assert.False(view.Items[0].Checked);
            }
        }

        [Fact]
        public void CmdPanelFadesToTheHoverColour()
        {
            using (CmdPanel panel = new CmdPanel())
            {
                panel.Size = new Size(100, 60);
                panel.BaseColor = Color.FromArgb(200, 200, 200);
                panel.BaseColorOn = Color.FromArgb(240, 200, 180);
                panel.Caption = "Go";
                Call(panel, "OnMouseEnter", EventArgs.Empty);
                for (int i = 0; i < 20; i++)
                {
                    Call(panel, "TimerColor_Tick", panel, EventArgs.Empty);
                }
                Assert.Equal(240, Field<int>(panel, "_R"));
                Assert.Equal(180, Field<int>(panel, "_B"));
                using (Bitmap bmp = new Bitmap(100, 60))
                {
                    panel.DrawToBitmap(bmp, new Rectangle(0, 0, 100, 60));
                    Assert.Equal(Color.FromArgb(240, 200, 180).ToArgb(), bmp.GetPixel(50, 8).ToArgb());
                }
            }
        }

        [Fact]
        public void CmdButtonFadesInTheHoverImage()
        {
            using (CmdButton button = new CmdButton())
            using (Bitmap hover = new Bitmap(20, 20))
            {
                using (Graphics g = Graphics.FromImage(hover))
                {
                    g.Clear(Color.Red);
                }
                button.img_on = hover;
                Call(button, "OnMouseEnter", EventArgs.Empty);
                for (int i = 0; i < 27; i++)
                {
                    Call(button, "TimerWork", button, EventArgs.Empty);
                }
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)button.BackgroundImage).GetPixel(5, 5).ToArgb());
            }
        }

        [Fact]
        public void MatricessTipsControlKeepsTheTipOfEachMatrix()
        {
            using (MatricessTipsControl ctrl = new MatricessTipsControl())
            {
                WSMatrix m1 = new WSMatrix(1, "Goal");
                m1.Relatives = new List<WSRelative> { new WSRelative(2, "A", 3, "B", 0), new WSRelative(2, "A", 4, "C", 0) };
                WSMatrix m2 = new WSMatrix(2, "A");
                m2.Relatives = new List<WSRelative> { new WSRelative(5, "A1", 6, "A2", 0) };
                ctrl.Matrices = new List<WSMatrix> { m1, m2 };
                DevComponents.DotNetBar.ItemPanel panel = Field<DevComponents.DotNetBar.ItemPanel>(ctrl, "itemPanel");
                Assert.Equal(2, panel.Items.Count);
                Call(ctrl, "btn_Check_OnClick", panel.Items[0], EventArgs.Empty);
                Field<DevComponents.DotNetBar.Controls.TextBoxX>(ctrl, "txtTips").Text = " tip ";
                Call(ctrl, "btn_Check_OnClick", panel.Items[1], EventArgs.Empty);
                Assert.Equal("tip", m1.Tips);
                Assert.Equal("Goal(3)", panel.Items[0].Text);
                MatrixSliderControl slider = Field<MatrixSliderControl>(ctrl, "matrixSlider");
                Assert.Single(Field<List<RelativeSliderControl>>(slider, "relatives"));

                // a new list: the first, checked matrix's tip is shown, and an edit of it is kept
                ctrl.Matrices = new List<WSMatrix> { m1, m2 };
                Assert.Equal("tip", Field<DevComponents.DotNetBar.Controls.TextBoxX>(ctrl, "txtTips").Text);
                Field<DevComponents.DotNetBar.Controls.TextBoxX>(ctrl, "txtTips").Text = "new tip";
                Call(ctrl, "btn_Check_OnClick", panel.Items[1], EventArgs.Empty);
                Assert.Equal("new tip", m1.Tips);
            }
        }

        [Fact]
        public void ResultItemWriteThenReadKeepsAllFields()
        {
            ResultItem item = new ResultItem("A", 0.25);
            item.ShapeID = 7;
            MemoryStream ms = new MemoryStream();
            item.Write(new BinaryWriter(ms));
            ms.Position = 0;
            ResultItem read = new ResultItem(0, 0);
            read.Read(new BinaryReader(ms));
            Assert.Equal("A", read.Text);
            Assert.Equal(0.25, read.Value);
            Assert.Equal(7, read.ShapeID);
        }
    }
}
