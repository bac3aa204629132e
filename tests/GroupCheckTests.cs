using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AhpCtrl;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using AhpCtrl.Interface;
using AhpCtrl.MultiThreadCalc;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 001 consistency check and group decision screens, on a group model: goal 1 over criteria 11, 12, 13;
    /// expert A consistent (2, 4, 2), expert B inconsistent (5, 1/5, 5), expert C with an outlying judgement
    /// 11:12 = 1/7 (the others say 2 and 5).
    /// </summary>
    public class GroupCheckTests
    {
        private static JudgementMatrixs Matrices(int r12, int r13, int r23)
        {
            JudgementMatrix jm = new JudgementMatrix(1, new ArrayList { 11L, 12L, 13L });
            jm.SetRelative(11, 12, r12);
            jm.SetRelative(11, 13, r13);
            jm.SetRelative(12, 13, r23);
            JudgementMatrixs jms = new JudgementMatrixs();
            jms.AddMatrix(jm);
            return jms;
        }

        internal static Doc GroupModel()
        {
            Doc doc = new Doc(5, -1);
            doc.NewDoc();
            doc.IsGroupDecision = true;
            doc.Experts.Add(new Expert("expert A", 1, Matrices(2, 4, 2)));
            doc.Experts.Add(new Expert("expert B", 1, Matrices(5, -5, 5)));
            doc.Experts.Add(new Expert("expert C", 1, Matrices(-7, 4, 2)));
            return doc;
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child))
                    yield return d;
            }
        }

        [Fact]
        public void GroupMatrixCompareFlagsTheOutlyingJudgementAndShowsEachExpert()
        {
            using (FormGroupMatrixCompare form = new FormGroupMatrixCompare(GroupModel()))
            {
                bool magnetic = false;
                form.OnMagneticStateChanged += (s, e) => magnetic = e.EnableMagnetic;
                FormGroupMatrixCompare.ExpertGridRowSelectChangedEventArgs selected = null;
                form.OnExpertGridRowSelectChanged += (s, e) => selected = e;
                form.Show();
                Application.DoEvents();

                // the grid lists the comparisons whose experts disagree: 11:12 differs by 10 steps (2 -> 1, 5 -> 4, 1/7 -> -6)
                SuperGridControl grid = All(form).OfType<SuperGridControl>().Single();
                List<ExceptDataOfMatrixItem> flagged = grid.PrimaryGrid.Rows.Cast<GridRow>().Select(r => (ExceptDataOfMatrixItem)r.Tag).ToList();
                ExceptDataOfMatrixItem outlier = flagged.Single(d => d.Shape1ID == 11 && d.Shape2ID == 12);
                Assert.Equal(10, outlier.MaxDiff, 6);
                Assert.Equal(-1d / 3, outlier.Avg, 6);   // the group mean of 1, 4 and -6
                Assert.Contains("BigDiff", outlier.ExceptReason);
                Assert.Contains("InCompatible", outlier.ExceptReason);
                Assert.Equal(new[] { "expert A", "expert B", "expert C" }, outlier.ItemDatas.Select(i => i.ExpertID));
                Assert.DoesNotContain(flagged, d => d.Shape1ID == 12 && d.Shape2ID == 13 && d.ExceptReason.Contains("BigDiff"));

                // selecting an expert's row under the comparison tells the host which expert and matrix
                GridRow outlierRow = grid.PrimaryGrid.Rows.Cast<GridRow>().Single(r => r.Tag == outlier);
                GridPanel perExpert = (GridPanel)outlierRow.Rows[0];
                perExpert.SetActiveRow((GridRow)perExpert.Rows[2]);
                Assert.Equal(1L, selected.UpperID);
                Assert.Equal("expert C", selected.ExpertID);

                // the expert labels and the chart of the selected comparison: one bar per expert
                ItemPanel experts = All(form).OfType<ItemPanel>().Single(p => p.Name == "itemPanelStatus");
                Assert.Equal(3, experts.Items.Count);
                ZedGraph.ZedGraphControl chart = All(form).OfType<ZedGraph.ZedGraphControl>().Single();
                Assert.Equal(3, chart.GraphPane.CurveList.Count);
                Assert.Equal(1d, chart.GraphPane.CurveList[0].Points[0].Y, 6);
                Assert.Equal(-6d, chart.GraphPane.CurveList[2].Points[0].Y, 6);

                Bar bar = All(form).OfType<Bar>().Single();
                ((SwitchButtonItem)bar.Items[1]).Value = true;
                Assert.True(magnetic);
            }
        }

        [Fact]
        public void GroupDetailSettingReturnsTheChosenExperts()
        {
            using (FormGroupDetailSetting form = new FormGroupDetailSetting(new ArrayList { "expert A", "expert B", "expert C" }))
            {
                form.Show();
                Control[] all = All(form).ToArray();
                all.OfType<CheckBox>().Single().Checked = false;
                ListBox allExperts = all.OfType<ListBox>().Single(l => l.Name == "listBoxAllExpert");
                Assert.Equal(3, allExperts.Items.Count);
                allExperts.SetSelected(2, true);
                ((Button)all.Single(c => c.Name == "buttonSelectExpert")).PerformClick();
                ((Button)all.Single(c => c.Name == "buttonOK")).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new object[] { "expert C" }, form.SelectedExpertIDs.ToArray());
            }
        }

        [Fact]
        public void GroupProgressShowsProgressAndClosesOnlyWhenAllowed()
        {
            FormGroupProgress form = FormGroupProgress.GetInstance();
            form.Show();
            form.ExpertProgressText = "expert B";
            form.ExpertProcessValue = 40;
            Assert.Equal(40, form.ExpertProcessValue);
            form.Close();
            Assert.True(form.Visible);
            form.CanClose = true;
            form.Close();
            Assert.False(form.Visible);
        }

        private class ExpertPanel : IExpertPanelWindow
        {
            public List<string> Updated = new List<string>();
            public void EnableExpert(string expertId, bool enable) { }
            public void UpdateExpertWeight(string expertId, bool enable) { Updated.Add(expertId); }
        }

        /// <summary>The group model with its diagram (goal over the three criteria), saved and opened by the host.</summary>
        private static global::AhpCtrl.AhpCtrl OpenGroupModel()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ahpml");
            using (GraphControl g = new GraphControl())
            {
                Shape goal = g.AddBasicShape(BasicShapeType.Rectangle, "goal", new System.Drawing.PointF(150, 10));
                goal.Tag = NodeTag.Top;
                goal.ShapeID = 1;
                goal.Text = "goal";
                foreach (var s in new[] { Tuple.Create(11L, "cost"), Tuple.Create(12L, "quality"), Tuple.Create(13L, "time") })
                {
                    Shape shape = g.AddBasicShape(BasicShapeType.Ellipse, s.Item2, new System.Drawing.PointF(100 * (s.Item1 - 10), 100));
                    shape.Tag = NodeTag.Bottom;
                    shape.ShapeID = s.Item1;
                    shape.Text = s.Item2;
                    g.AddConnection(goal.Connectors["Bottom"], shape.Connectors["Top"], false);
                }
                GroupModel().SaveFileV2(path, g);
            }
            global::AhpCtrl.AhpCtrl host = new global::AhpCtrl.AhpCtrl(5, -1);
            host.Open(path);
            return host;
        }

        [Fact]
        public void MatrixCheckListsTheInconsistentMatricesPerExpertAndExportsTheReport()
        {
            ExpertPanel panel = new ExpertPanel();
            using (global::AhpCtrl.AhpCtrl model = OpenGroupModel())
            {
                Doc doc = model.MainDoc;
                JudgeMatrixs jms = model.CalWeighingForSubTree(1, true, false, false, -1L, null, false);
                using (MatrixCheckCtrl ctrl = new MatrixCheckCtrl(panel, model.ModelGraphic, doc, jms, true, true,
                    new ArrayList(), AggregateType.MatrixAggregateAri, false, 2, 2, 1e-5, false, 0, "goal"))
                {
                    Form host = new Form();
                    host.Controls.Add(ctrl);
                    host.Show();

                    // the experts, and the failing matrices (the consistent expert A has none) in the five tabs
                    Control[] all = All(ctrl).ToArray();
                    ItemPanel experts = all.OfType<ItemPanel>().Single(p => p.Name == "panelExperts");
                    Assert.Equal(new[] { "expert A", "expert B", "expert C" }, experts.Items.Cast<ButtonItem>().Select(b => b.Text));
                    List<ButtonItem> items = all.OfType<ItemPanel>().Where(p => p.Parent is TabControlPanel).SelectMany(p => p.Items.Cast<ButtonItem>()).ToList();
                    List<MatrixCheckResult> listed = items.Select(b => (MatrixCheckResult)b.Tag).ToList();
                    Assert.Contains(listed, r => r.ExpertId == ((Expert)doc.Experts[1]).IDNum && r.MatrixUpperText == "goal");
                    Assert.DoesNotContain(listed, r => r.ExpertId == ((Expert)doc.Experts[0]).IDNum);
                    // the group page shows a tab that holds failing matrices
                    DevComponents.DotNetBar.TabControl groups = all.OfType<DevComponents.DotNetBar.TabControl>().Single();
                    Assert.True(groups.SelectedTab.Visible);
                    Assert.NotEmpty(groups.SelectedTab.AttachedControl.Controls.OfType<ItemPanel>().Single().Items);

                    // one matrix's check result (a click on it): its judgements, adjusted values with the original in brackets
                    items.First(b => ((MatrixCheckResult)b.Tag).ExpertId == ((Expert)doc.Experts[1]).IDNum).RaiseClick();
                    ListView shown = all.OfType<ListView>().First(l => l.Items.Count > 0);
                    Assert.Equal(4, shown.Items.Count);
                    Assert.Equal(5, shown.Columns.Count);
                    Assert.Equal("cost", shown.Items[1].Text);
                    Assert.Contains(shown.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()), c => c.Text.Contains("("));

                    // the .xls check report: a summary sheet and one sheet per expert with failing matrices
                    string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "check-" + Guid.NewGuid().ToString("N") + ".xls");
                    typeof(MatrixCheckCtrl).GetMethod("ExportResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(ctrl, new object[] { path, listed });
                    using (System.IO.FileStream f = System.IO.File.OpenRead(path))
                    {
                        HSSFWorkbook wb = new HSSFWorkbook(f);
                        Assert.Equal(MatrixCheckCtrlText.SummaryWorksheetName, wb.GetSheetName(0));
                        Assert.True(wb.NumberOfSheets >= 2);
                        Assert.Equal("expert B", wb.GetSheetName(1));
                        // expert B's goal matrix: its CR before and after the adjustment
                        JudgeMatrix adjusted = ((Expert)doc.Experts[1]).MatrixCalculate.GetMatrixByShapeID(1);
                        string figures = string.Join("|", Enumerable.Range(0, wb.GetSheetAt(1).LastRowNum + 1).Select(r => wb.GetSheetAt(1).GetRow(r))
                            .Where(r => r != null).SelectMany(r => r.Cells).Select(c => c.ToString()));
                        Assert.Contains(adjusted.CalWeightinessOri(false, 2, 2, 1e-5).ToString("0.000"), figures);
                        Assert.Contains(adjusted.CalWeightiness(false, 2, 2, 1e-5).ToString("0.000"), figures);
                    }
                    System.IO.File.Delete(path);

                    // a disabled expert leaves the check when it is run again
                    ((Expert)doc.Experts[1]).Enable = false;
                    all.OfType<ItemPanel>().Single(p => p.Name == "itemPanelTools").Items.OfType<CheckBoxItem>().Single().Checked = false;
                    Assert.Equal(new[] { "expert A", "expert C" }, experts.Items.Cast<ButtonItem>().Select(b => b.Text));

                    // two inconsistent experts whose names give the same sheet name: each keeps a sheet of its own
                    ((Expert)doc.Experts[1]).Enable = true;
                    doc.Experts[2] = new Expert("group 2/expert B", 1, Matrices(5, -5, 5));
                    model.CalWeighingForSubTree(1, true, false, false, -1L, null, false);
                    typeof(MatrixCheckCtrl).GetMethod("ExportResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(ctrl, new object[] { path, listed });
                    using (System.IO.FileStream f = System.IO.File.OpenRead(path))
                        Assert.Equal(new[] { "expert B", "expert B(2)" }, new[] { 1, 2 }.Select(new HSSFWorkbook(f).GetSheetName));
                    System.IO.File.Delete(path);
                    host.Dispose();
                }
            }
        }
    }
}
