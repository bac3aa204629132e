using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AhpCtrl;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using EvaScore = FuzzyComprehensiveEvaluation.Model.EvaScore;
using GlacialComponents.Controls;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 001 host control AhpCtrl.AhpCtrl and the panels it feeds, on a hand-made model:
    /// goal 1; criteria 11, 12; alternatives 21, 22; two experts of equal weight.
    /// Expert A: 11:12 = 3, under 11 21:22 = 2, under 12 21:22 = 1/2 -> 21 = 0.75*2/3 + 0.25*1/3 = 7/12.
    /// Expert B: 11:12 = 1, the same lower judgements -> 21 = 1/2. Group (mean of the results): 21 = 13/24.
    /// </summary>
    public class AhpHostTests
    {
        private static JudgementMatrix Judgement(long upper, long a, long b, int relative)
        {
            JudgementMatrix jm = new JudgementMatrix(upper, new ArrayList { a, b });
            jm.SetRelative(a, b, relative);
            return jm;
        }

        private static JudgementMatrixs Matrices(int goal)
        {
            JudgementMatrixs jms = new JudgementMatrixs();
            jms.AddMatrix(Judgement(1, 11, 12, goal));
            jms.AddMatrix(Judgement(11, 21, 22, 2));
            jms.AddMatrix(Judgement(12, 21, 22, -2));
            return jms;
        }

        private static Shape AddShape(GraphControl g, BasicShapeType type, string tag, long id, string text, float x, float y)
        {
            Shape s = g.AddBasicShape(type, text, new PointF(x, y));
            s.Tag = tag;
            s.ShapeID = id;
            s.Text = text;
            return s;
        }

        /// <summary>Saves the model (.ahpml) and opens it in a new host.</summary>
        internal static global::AhpCtrl.AhpCtrl OpenModel(string path)
        {
            Doc doc = new Doc(5, -1);
            doc.NewDoc();
            doc.IsGroupDecision = true;
            doc.Experts.Add(new Expert("expert A", 1, Matrices(3)));
            doc.Experts.Add(new Expert("expert B", 1, Matrices(1)));
            using (GraphControl g = new GraphControl())
            {
                Shape goal = AddShape(g, BasicShapeType.Rectangle, NodeTag.Top, 1, "goal", 150, 10);
                Shape c1 = AddShape(g, BasicShapeType.Ellipse, NodeTag.Middle, 11, "cost", 50, 100);
                Shape c2 = AddShape(g, BasicShapeType.Ellipse, NodeTag.Middle, 12, "quality", 250, 100);
                Shape a1 = AddShape(g, BasicShapeType.Diamond, NodeTag.Bottom, 21, "plan A", 50, 200);
                Shape a2 = AddShape(g, BasicShapeType.Diamond, NodeTag.Bottom, 22, "plan B", 250, 200);
                foreach (Shape c in new[] { c1, c2 })
                {
                    g.AddConnection(goal.Connectors["Bottom"], c.Connectors["Top"], false);
                    g.AddConnection(c.Connectors["Bottom"], a1.Connectors["Top"], false);
                    g.AddConnection(c.Connectors["Bottom"], a2.Connectors["Top"], false);
                }
                doc.SaveFileV2(path, g);
            }
            global::AhpCtrl.AhpCtrl host = new global::AhpCtrl.AhpCtrl(5, -1);
            host.Open(path);
            return host;
        }

        private static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void HostOpensAModelAndComputesItsResults()
        {
            string path = TempFile(".ahpml");
            using (global::AhpCtrl.AhpCtrl host = OpenModel(path))
            {
                Assert.Equal("goal", host.GetFirstTopShapeText());
                TreeNode root = host.ElementTreeView.Nodes[0];
                Assert.Equal(1L, root.Tag);
                Assert.Equal(new[] { "cost", "quality" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(TreeNodeColor.BottomNodeColor, root.Nodes[0].Nodes[0].BackColor);

                List<TextValuePair> results = host.CalcResults;
                Assert.Equal("plan A", results[0].Text);
                Assert.Equal(13d / 24, results[0].Value, 6);
                Assert.Equal(11d / 24, results[1].Value, 6);
                List<TextValuePair> middle = host.MiddleLayWeightsResult[0];
                Assert.Equal(0.625, middle[0].Value, 6);     // (0.75 + 0.5) / 2
                Assert.Equal(0.375, middle[1].Value, 6);

                // the current expert alone, and with the goal's weights given (sensitivity)
                JudgeMatrixs single = host.CalWeighingForSubTree(1, false, false, false, -1L, null, false);
                Assert.Equal(7d / 12, ((OblaNex.ResultItem)single.FinalResults[0]).Value, 6);
                JudgeMatrixs given = host.CalWeighingForSubTree(1, false, false, true, 1,
                    new List<ShapeIDWeightPair> { new ShapeIDWeightPair(11, 1), new ShapeIDWeightPair(12, 0) }, false);
                Assert.Equal(2d / 3, ((OblaNex.ResultItem)given.FinalResults[0]).Value, 6);

                Assert.True(host.Save("", "", ""));
            }
            using (global::AhpCtrl.AhpCtrl reopened = new global::AhpCtrl.AhpCtrl(5, -1))
            {
                reopened.Open(path);
                Assert.Equal(2, reopened.MainDoc.ExpertNumber);
            }
            using (global::AhpCtrl.AhpCtrl empty = new global::AhpCtrl.AhpCtrl(5, -1))
                Assert.False(empty.Save("", "", ""));   // a new document has no file
            File.Delete(path);
        }

        [Fact]
        public void ResultGraphShowsTheScoresOnACopyOfTheDiagram()
        {
            string path = TempFile(".ahpml");
            using (global::AhpCtrl.AhpCtrl host = OpenModel(path))
            using (CtrlResultGraph ctrl = new CtrlResultGraph(host.MainDoc, host.ModelGraphic, "testee",
                new List<EvaScore> { new EvaScore(11, 0.9), new EvaScore(21, 0.7) }, 0.8, true))
            {
                ctrl.CreateControl();
                GraphControl copy = Find<GraphControl>(ctrl, "GraphControl");
                Assert.Equal(5, copy.Shapes.Count);
                Assert.Equal(6, copy.Connections.Count);
                Assert.Equal("0.800", copy.Shapes[0].WeightText);
                Assert.True(copy.Shapes[0].IsShowWeight);
                Assert.Equal("0.900", copy.Shapes[1].WeightText);
                Assert.Equal("0.700", copy.Shapes[3].WeightText);

                ctrl.Redraw("testee", new List<EvaScore> { new EvaScore(11, 0.5) }, 0.6, false);
                Assert.Equal("0.500", copy.Shapes[1].WeightText);
                Assert.False(copy.Shapes[0].IsShowWeight);
            }
            File.Delete(path);
        }

        [Fact]
        public void GradeAndCalMultipliesTheFinalWeightsByTheGrades()
        {
            string path = TempFile(".ahpml");
            using (global::AhpCtrl.AhpCtrl host = OpenModel(path))
            {
                JudgeMatrixs jms = host.CalWeighingForSubTree(1, true, false, false, -1L, null, false);
                using (Form form = new Form())
                using (GradeAndCalCtrl ctrl = new GradeAndCalCtrl(host.ModelGraphic, host.MainDoc, jms, true, Color.LightBlue))
                {
                    form.Controls.Add(ctrl);
                    form.Show();
                    GlacialList list = Find<GlacialList>(ctrl, "resultListBox");
                    Assert.Equal("plan A", list.Items[0].SubItems[0].Text);
                    Assert.Equal("0.542", list.Items[0].SubItems[1].Text);
                    foreach (int row in new[] { 0, 1 })
                    {
                        list.BeginEdit(row, 2);
                        list.ActiveEditor.Text = row == 0 ? "90" : "60";
                        list.EndEdit(true);
                    }
                    // 13/24 * 90 + 11/24 * 60
                    Assert.Equal("76.250", Find<Label>(ctrl, "nameLabelValue").Text);
                }
            }
            File.Delete(path);
        }

        [Fact]
        public void ResultControlClosesItsPanel()
        {
            using (Form form = new Form())
            using (ResultControl ctrl = new ResultControl())
            {
                form.Controls.Add(ctrl);
                form.Show();
                ctrl.IsOpen = true;
                Find<Button>(ctrl, "B_Close").PerformClick();
                Assert.False(ctrl.IsOpen);
            }
        }

        [Fact]
        public void ExportParametersTakeTheDocumentProperties()
        {
            using (FormExportParameters form = new FormExportParameters(0))
            {
                form.Author = "author";
                form.Show();
                Assert.Equal("author", Find<TextBox>(form, "textAuthor").Text);
                Find<TextBox>(form, "textTitle").Text = "AHP report";
                Find<RadioButton>(form, "radioHeaderRight").Checked = true;
                Find<CheckBox>(form, "checkPrintFooter").Checked = false;
                Find<Button>(form, "buttonOK").PerformClick();
                Assert.Equal("AHP report", form.Title);
                Assert.Equal(2, form.HeaderPos);
                Assert.False(form.PrintFooter);
            }
            using (FormExportParameters form = new FormExportParameters(2))   // neither PDF nor RTF: no header/footer
            {
                Assert.False(Find<GroupBox>(form, "groupHeader").Enabled);
            }
        }

        [Fact]
        public void FceFactorSaveWritesTheWeightsAndTheModelPicture()
        {
            string path = TempFile(".ahpml");
            string xml = TempFile(".xml");
            using (global::AhpCtrl.AhpCtrl host = OpenModel(path))
            {
                AhpCtrl.DA.FCEFactor.Save(xml, host);
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(xml);
            XmlNode alters = doc.SelectSingleNode("FuzzyComprehensiveEvaluation/Alters");
            Assert.Equal("2", alters.Attributes["Count"].Value);
            Assert.Equal("plan A", alters.FirstChild.Attributes["Text"].Value);
            Assert.Equal(13d / 24, double.Parse(alters.FirstChild.Attributes["Value"].Value), 6);
            XmlNode middle = doc.SelectSingleNode("FuzzyComprehensiveEvaluation/MiddleLayWeightsResult/RowInfo");
            Assert.Equal("2", middle.Attributes["Count"].Value);
            Assert.Equal("cost", middle.FirstChild.Attributes["Text"].Value);
            byte[] png = Convert.FromBase64String(doc.SelectSingleNode("FuzzyComprehensiveEvaluation/ModelPicInfo/Picture").InnerText);
            Assert.Equal(png.Length.ToString(), doc.SelectSingleNode("FuzzyComprehensiveEvaluation/ModelPicInfo/PictureSize").InnerText);
            using (Image img = Image.FromStream(new MemoryStream(png)))
                Assert.True(img.Width > 100);
            File.Delete(path);
            File.Delete(xml);
        }
    }
}
