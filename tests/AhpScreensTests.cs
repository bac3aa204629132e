using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using AhpCtrl;
using AhpCtrl.Document;
using DevComponents.DotNetBar.SuperGrid;
using Netron.GraphLib;
using OblaNex;
using Xunit;
using ZedGraph;

namespace Tests
{
    // The remaining 001 screens on a hand-made model: goal 1; criteria 11, 12, 13 (4:2:1);
    // alternatives 21, 22, 23 (4:2:1 under 11, equal under 12, 1:2:4 under 13).
    public class AhpScreensTests
    {
        private static object Field(object o, string name)
        {
            Type t = o.GetType();
            while (t != null)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                    return f.GetValue(o);
                t = t.BaseType;
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        private static JudgementMatrix Matrix(long upper, long[] lowers, int r01, int r02, int r12)
        {
            JudgementMatrix jm = new JudgementMatrix(upper, new ArrayList(lowers));
            jm.SetRelative(lowers[0], lowers[1], r01);
            jm.SetRelative(lowers[0], lowers[2], r02);
            jm.SetRelative(lowers[1], lowers[2], r12);
            return jm;
        }

        // the host control holding the model: shapes and connections in its diagram, judgements in its document
        internal static global::AhpCtrl.AhpCtrl Model()
        {
            global::AhpCtrl.AhpCtrl ctrl = new global::AhpCtrl.AhpCtrl(5, -1);
            Netron.GraphLib.UI.GraphControl graph = ctrl.ModelGraphic;
            Shape goal = Add(graph, 1, "goal", "top", 200, 10);
            long[] criteria = { 11, 12, 13 };
            long[] alternatives = { 21, 22, 23 };
            List<Shape> cs = new List<Shape>();
            for (int i = 0; i < 3; i++)
            {
                Shape c = Add(graph, criteria[i], "C" + (i + 1), "mid", 50 + 150 * i, 100);
                graph.AddConnection(goal.Connectors[0], c.Connectors[0], false);
                cs.Add(c);
            }
            for (int i = 0; i < 3; i++)
            {
                Shape a = Add(graph, alternatives[i], "A" + (i + 1), "bottom", 50 + 150 * i, 200);
                foreach (Shape c in cs)
                    graph.AddConnection(c.Connectors[0], a.Connectors[0], false);
            }
            JudgementMatrixs jms = new JudgementMatrixs();
            jms.AddMatrix(Matrix(1, criteria, 2, 4, 2));
            jms.AddMatrix(Matrix(11, alternatives, 2, 4, 2));
            jms.AddMatrix(Matrix(12, alternatives, 1, 1, 1));
            jms.AddMatrix(Matrix(13, alternatives, -2, -4, -2));
            ctrl.MainDoc.Matrixs = jms;
            return ctrl;
        }

        private static Shape Add(Netron.GraphLib.UI.GraphControl graph, long id, string text, string lay, float x, float y)
        {
            Shape s = graph.AddBasicShape(BasicShapeType.Rectangle, text, new System.Drawing.PointF(x, y));
            s.ShapeID = id;
            s.Text = text;
            s.Tag = lay;
            return s;
        }

        // answers each modal message box with OK while it lives and records their texts
        internal sealed class MessageBoxes : IDisposable
        {
            private readonly Timer timer = new Timer { Interval = 100 };
            public readonly List<string> Texts = new List<string>();

            public MessageBoxes()
            {
                this.timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.Modal && f.GetType().Name.Contains("MessageBox"))
                        {
                            FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            this.Texts.Add(message == null ? f.Text : (string)message.GetValue(f));
                            f.DialogResult = DialogResult.OK;
                            return;
                        }
                    }
                };
                this.timer.Start();
            }

            public void Dispose()
            {
                this.timer.Dispose();
            }
        }

        [Fact]
        public void SensitivityAnalyseRecomputesWeightsAndDrawsTheCurves()
        {
            using (global::AhpCtrl.AhpCtrl ctrl = Model())
            using (FormSensitivityAnalyse form = new FormSensitivityAnalyse(ctrl))
            {
                form.Show();    // selects the first element (the goal) and starts the curves of its largest criterion
                ChangeGraphic change = (ChangeGraphic)Field(form, "changeGraphic");
                Stopwatch watch = Stopwatch.StartNew();
                while (!change.Visible && watch.ElapsedMilliseconds < 20000)
                    Application.DoEvents();
                Assert.True(change.Visible);
                Assert.False(((Control)Field(form, "panelProgress")).Visible);

                ListView elements = (ListView)Field(form, "listViewElements");
                Assert.Equal(4, elements.Items.Count);     // goal and the three criteria have complete judgements
                Assert.Equal(1L, elements.SelectedItems[0].Tag);

                // curve of A1 against the weight of C1 (10 steps): C2 and C3 keep their ratio 2:1
                CurveItem a1 = change.GetGraphPane().CurveList[0];
                Assert.Equal(11, a1.Points.Count);
                Assert.Equal(2d / 3 / 3 + 1d / 3 / 7, a1.Points[0].Y, 6);
                Assert.Equal(4d / 7, a1.Points[10].Y, 6);

                // drag C1 to 0.7: C2 0.2, C3 0.1; the weights of the alternatives are recomputed
                MultiSlider2 weights = (MultiSlider2)Field(form, "multiSliderWeights");
                DevComponents.Instrumentation.GaugeControl gauge = (DevComponents.Instrumentation.GaugeControl)Field(weights, "gaugeControl");
                gauge.LinearScales[0].Pointers[2].Value = 0.7;
                MultiSlider2 result = (MultiSlider2)Field(form, "multiSliderResult");
                List<ZSliderItem2> shown = (List<ZSliderItem2>)Field(result, "m_sliders");
                Assert.Equal(0.7 * 4 / 7 + 0.2 / 3 + 0.1 / 7, shown.Find(i => i.ID == 21).Value, 6);
                Assert.Equal(0.7, change.MovedValue, 6);
                form.Close();
            }
        }

        [Fact]
        public void SensitivityProcessShowsItsTip()
        {
            using (FormSensitivityProcess form = new FormSensitivityProcess())
            {
                form.Show();
                Assert.Equal(System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn" ? "正在计算，请稍候..." : "Computing ...",
                    ((Control)Field(form, "labelXTip")).Text);
            }
        }

        [Fact]
        public void ModifyPasswordAsksForSixCharactersAndSetsTheDocumentPassword()
        {
            using (FormModifyPwd form = new FormModifyPwd(false))
            {
                form.Show();
                ((TextBox)Field(form, "textBoxOldPwd")).Text = "old-secret";
                ((TextBox)Field(form, "textBoxNewPwd")).Text = "abc";
                ((TextBox)Field(form, "textBoxConfirmPwd")).Text = "abc";
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    ((Button)Field(form, "buttononOk")).PerformClick();
                    Assert.Equal(new[] { PasswordOperator.NewPwdTooShort }, boxes.Texts);
                }
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                ((TextBox)Field(form, "textBoxNewPwd")).Text = "secret1";
                ((TextBox)Field(form, "textBoxConfirmPwd")).Text = "secret1";
                ((Button)Field(form, "buttononOk")).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.False(form.CancelPwd);
                Assert.Equal("old-secret", form.OldPwd);

                Doc doc = new Doc(5, -1);
                doc.NewDoc();
                doc.SetPassword(form.NewPwd);
                Assert.True(doc.VerifyPassword("secret1"));
            }
            using (FormModifyPwd form = new FormModifyPwd(false))
            {
                form.Show();
                ((CheckBox)Field(form, "checkBoxCancelPwd")).Checked = true;
                ((Button)Field(form, "buttononOk")).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(form.CancelPwd);
            }
        }

        [Fact]
        public void QuestionnaireSettingsKeepTheEditedTextsAndTheExportType()
        {
            using (FormQuesSettings form = new FormQuesSettings())
            {
                form.Show();    // the boxes show the default texts
                Assert.Equal(QuesDefaultText.TitleAll, ((TextBox)Field(form, "textBoxTitleAll")).Text);
                Assert.True(form.IsExportPDF);
                ((TextBox)Field(form, "textBoxTitleAll")).Text = "  Survey of suppliers ";
                ((RadioButton)Field(form, "radioButtonExportRTF")).Checked = true;
                ((Button)Field(form, "buttonOK")).PerformClick();
                Assert.Equal("Survey of suppliers", form.TitleAll);
                Assert.False(form.IsExportPDF);
            }
        }

        [Fact]
        public void FceSurveyOptionsNeedTwoUniqueGrades()
        {
            using (FormFceXlsSurveyOptions form = new FormFceXlsSurveyOptions("Sheet1"))
            {
                form.Show();
                SuperGridControl grid = (SuperGridControl)Field(form, "gridControlLevels");
                grid.PrimaryGrid.Rows.Add(new GridRow("good"));
                grid.PrimaryGrid.Rows.Add(new GridRow("good"));
                ((Control)Field(form, "textBoxPath")).Text = "/tmp/survey.xlsx";
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    ((Button)Field(form, "buttonXOk")).PerformClick();
                    Assert.Equal(new[] { FceEvaForm.DupGradeName + "good" }, boxes.Texts);
                }
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                ((GridRow)grid.PrimaryGrid.Rows[1]).Cells[0].Value = "poor";
                ((Button)Field(form, "buttonXOk")).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(new List<string> { "good", "poor" }, form.LevelTexts);
                Assert.Equal("Sheet1", form.SheetName);
                Assert.Equal("/tmp/survey.xlsx", form.FilePathname);
            }
        }

        [Fact]
        public void ToolPanelsSendTheirMessagesThroughTheEventAgency()
        {
            List<ToolPanelMessage> received = new List<ToolPanelMessage>();
            SendMessage receiver = m => received.Add(m);
            EventAgency.sendEvent += receiver;
            try
            {
                using (FormToolsPanel panel = new FormToolsPanel())
                {
                    panel.Show();
                    ToolStrip strip = (ToolStrip)Field(panel, "toolStrip1");
                    foreach (ToolStripItem item in strip.Items)
                        if (item is ToolStripButton)
                            item.PerformClick();
                    panel.HidePositionButton();
                    Assert.False(((ToolStripButton)Field(panel, "HideAlignTop")).Enabled);
                }
                Assert.Equal(new[]
                {
                    ToolPanelMessage.ConnectionAllSelectedItemToAItems, ToolPanelMessage.DeleteAllSelectedItems,
                    ToolPanelMessage.CutSelectedItems, ToolPanelMessage.CopySelectedItems, ToolPanelMessage.SameWidth,
                    ToolPanelMessage.SameHeight, ToolPanelMessage.AlignTop, ToolPanelMessage.AlignBottom,
                    ToolPanelMessage.AlighLeft, ToolPanelMessage.AlighRight
                }, received.ToArray());

                received.Clear();
                using (FormToolsPanel2 panel = new FormToolsPanel2())
                {
                    panel.Show();
                    panel.OpenMenu(true);
                    foreach (string name in new[] { "radialMenuItem24", "radialMenuItem25", "radialMenuItem23", "radialMenuItem26" })
                        ((DevComponents.DotNetBar.BaseItem)Field(panel, name)).RaiseClick();
                }
                Assert.Equal(new[]
                {
                    ToolPanelMessage.ConnectionAllSelectedItemToAItems, ToolPanelMessage.DeleteAllSelectedItems,
                    ToolPanelMessage.CopySelectedItems, ToolPanelMessage.CutSelectedItems
                }, received.ToArray());
            }
            finally
            {
                EventAgency.sendEvent -= receiver;
            }
        }
    
        [Fact]
        public void HostActsOnTheToolPanelMessagesForTheSelectedShapes()
        {
            using (global::AhpCtrl.AhpCtrl host = Model())
            using (FormToolsPanel panel = new FormToolsPanel())
            {
                Netron.GraphLib.UI.GraphControl graph = host.ModelGraphic;
                Shape a1 = graph.Shapes[4], a2 = graph.Shapes[5], c1 = graph.Shapes[1];
                a1.Y = 260;
                foreach (Shape s in new[] { a1, c1 })
                {
                    s.IsSelected = true;
                    graph.SelectedShapes.Add(s);
                }
                panel.Show();
                ((ToolStripButton)Field(panel, "HideAlignTop")).PerformClick();
                Assert.Equal(c1.Y, a1.Y);

                graph.Deselect();
                a2.IsSelected = true;
                graph.SelectedShapes.Add(a2);
                int connections = graph.Connections.Count;
                ((ToolStripButton)Field(panel, "ShowDelBtn")).PerformClick();
                Assert.False(graph.Shapes.Contains(a2));
                Assert.Equal(connections - 3, graph.Connections.Count);
            }
        }
}
}
