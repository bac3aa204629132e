using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AhpCtrl;
using AhpCtrl.Document;
using AhpCtrl.MultiThreadCalc;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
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
                form.Show();
                Application.DoEvents();

                // the grid lists the comparisons whose experts disagree: 11:12 differs by 10 steps (2 -> 1, 5 -> 4, 1/7 -> -6)
                SuperGridControl grid = All(form).OfType<SuperGridControl>().Single();
                List<ExceptDataOfMatrixItem> flagged = grid.PrimaryGrid.Rows.Cast<GridRow>().Select(r => (ExceptDataOfMatrixItem)r.Tag).ToList();
                ExceptDataOfMatrixItem outlier = flagged.Single(d => d.Shape1ID == 11 && d.Shape2ID == 12);
                Assert.Equal(10, outlier.MaxDiff, 6);
                Assert.Contains("BigDiff", outlier.ExceptReason);
                Assert.Contains("InCompatible", outlier.ExceptReason);
                Assert.Equal(new[] { "expert A", "expert B", "expert C" }, outlier.ItemDatas.Select(i => i.ExpertID));
                Assert.DoesNotContain(flagged, d => d.Shape1ID == 12 && d.Shape2ID == 13 && d.ExceptReason.Contains("BigDiff"));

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
    }
}
