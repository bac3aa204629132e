using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using AhpCtrl.UndoRedo;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 001 AhpCtrl core on a hand-made model: goal 1; criteria 11, 12, 13; alternatives 21, 22, 23.
    /// </summary>
    public class AhpCoreTests
    {
        private static readonly long[] Criteria = { 11, 12, 13 };
        private static readonly long[] Alternatives = { 21, 22, 23 };

        /// <summary>
        /// Judgements of the upper triangle in the order (0,1), (0,2), (1,2); 1-9 scale, -k = 1/k, -1 = lacking.
        /// </summary>
        private static JudgementMatrix Judgements(long upper, long[] lower, params int[] relatives)
        {
            JudgementMatrix jm = new JudgementMatrix(upper, new ArrayList(lower));
            jm.SetRelative(lower[0], lower[1], relatives[0]);
            jm.SetRelative(lower[0], lower[2], relatives[1]);
            jm.SetRelative(lower[1], lower[2], relatives[2]);
            return jm;
        }

        // consistent: 1, 2, 4 / 1/2, 1, 2 / 1/4, 1/2, 1
        private static JudgementMatrix Consistent(long upper, long[] lower)
        {
            return Judgements(upper, lower, 2, 4, 2);
        }

        // inconsistent: a > b (9), b > c (9), but c > a (9)
        private static JudgementMatrix Inconsistent(long upper, long[] lower)
        {
            return Judgements(upper, lower, 9, -9, 9);
        }

        [Fact]
        public void WeightsAndConsistencyByTheThreeMethods()
        {
            JudgeMatrix m = new JudgeMatrix(1, Consistent(1, Criteria));
            for (int method = 0; method < 3; method++)
            {
                double cr = m.CalWeightiness(false, 2, method);
                Assert.Equal(4d / 7, m.GetWeightinessScaleByShapeID(11), 4);
                Assert.Equal(2d / 7, m.GetWeightinessScaleByShapeID(12), 4);
                Assert.Equal(1d / 7, m.GetWeightinessScaleByShapeID(13), 4);
                Assert.Equal(3, m.LambdaMax, 4);
                Assert.Equal(0.58, m.RI, 6);
                Assert.Equal(0, cr, 4);
            }

            JudgeMatrix bad = new JudgeMatrix(1, Inconsistent(1, Criteria));
            Assert.True(bad.CalWeightiness(false, 2, 1) > 0.1);
            Assert.True(bad.CI > 0);
            Assert.Equal(bad.CI / bad.RI, bad.CR, 6);

            // a judgement read the other way round turns with its fuzzy bounds: 3 in [2, 4] becomes 1/3 in [1/4, 1/2]
            JudgementMatrix fuzzy = new JudgementMatrix(1, new ArrayList(new long[] { 11, 12 }));
            fuzzy.SetRelative(11, 12, 3, 2, 4);
            Assert.Equal(-3, fuzzy.GetRelative(12, 11));
            RelativeImportance turned = fuzzy.GetRelativeByIndex(0);
            Assert.Equal(new[] { -4, -2 }, new[] { turned.LowerRelative, turned.UpperRelative });
        }

        [Fact]
        public void LackingJudgementIsLeftOutOfTheWeights()
        {
            JudgeMatrix m = new JudgeMatrix(1, Judgements(1, Criteria, 2, -1, 2));
            Assert.Equal(-1, m.InnerMatrix[0][2]);
            double cr = m.CalWeightiness(false, 2, 2);
            Assert.Equal(0, cr, 4);
            Assert.Equal(4d / 7, m.Weights[0], 4);
            Assert.Equal(1d / 7, m.Weights[2], 4);
        }

        [Fact]
        public void GlobalWeightsOverTheHierarchyAndSensitivity()
        {
            TreeView tv = new TreeView();
            TreeNode goal = tv.Nodes.Add("goal");
            goal.Tag = 1L;
            foreach (long c in Criteria)
            {
                TreeNode cn = goal.Nodes.Add("c" + c);
                cn.Tag = c;
                foreach (long a in Alternatives)
                    cn.Nodes.Add("a" + a).Tag = a;
            }
            JudgeMatrixs jms = new JudgeMatrixs(4, 1, tv, Alternatives);
            jms.AddMatrix(new JudgeMatrix(1, Consistent(1, Criteria)));
            jms.AddMatrix(new JudgeMatrix(11, Consistent(11, Alternatives)));
            jms.AddMatrix(new JudgeMatrix(12, Judgements(12, Alternatives, 1, 1, 1)));
            jms.AddMatrix(new JudgeMatrix(13, Judgements(13, Alternatives, -2, -4, -2)));
            for (int i = 0; i < jms.Count; i++)
                jms[i].CalWeightiness(false, 2, 1);

            jms.CalculateTheFinalResult();
            Dictionary<long, double> w = new Dictionary<long, double>();
            foreach (OblaNex.ResultItem item in jms.FinalResults)
                w[item.ShapeID] = item.Value;
            // a21 = 4/7*4/7 + 2/7*1/3 + 1/7*1/7
            Assert.Equal(4d / 7 * 4 / 7 + 2d / 7 / 3 + 1d / 49, w[21], 4);
            Assert.Equal(1, w[21] + w[22] + w[23], 6);

            // sensitivity: criterion 11 alone
            List<ShapeIDWeightPair> pairs = new List<ShapeIDWeightPair>
            {
                new ShapeIDWeightPair(11, 1),
                new ShapeIDWeightPair(12, 0),
                new ShapeIDWeightPair(13, 0)
            };
            jms.CalculateTheFinalResult(true, 1, pairs, true);
            foreach (OblaNex.ResultItem item in jms.FinalResultsSensitive)
                if (item.ShapeID == 21)
                    Assert.Equal(4d / 7, item.Value, 4);
            Assert.Equal(4d / 7, jms.GetMatrixByShapeID(1).GetWeightinessScaleByShapeID(11), 4);
        }

        [Fact]
        public void AdjustByOptimalDirectionBringsCrBelowTenth()
        {
            JudgeMatrix m = new JudgeMatrix(1, Inconsistent(1, Criteria));
            Assert.True(m.AdjustMatrix(1, 0, new PSOParams(), false, 2, 1, 1e-5));
            Assert.Equal(MatrixAdjustAlgorithm.OptimalDirection, m.AdjustAlgorithm);
            Assert.True(m.CalWeightiness(false, 2, 1) < 0.1);
            Assert.Equal(9, m.OriMatrix[0][1]);
        }

        [Fact]
        public void AdjustByPsoBringsCrBelowTenth()
        {
            JudgeMatrix m = new JudgeMatrix(1, Judgements(1, Criteria, 3, 2, 3));
            Assert.True(m.CalWeightiness(false, 2, 1) > 0.1);
            Assert.True(m.AdjustMatrix(2, 0, new PSOParams(), false, 2, 1, 1e-5));
            Assert.Equal(MatrixAdjustAlgorithm.IntervalNumber, m.AdjustAlgorithm);
            Assert.True(m.CalWeightiness(false, 2, 1) < 0.1);
            Assert.Equal(1 / m.InnerMatrix[0][1], m.InnerMatrix[1][0], 9);
        }

        [Fact]
        public void FillLackingValueByPso()
        {
            JudgeMatrix m = new JudgeMatrix(1, Judgements(1, Criteria, 2, -1, 2));
            Assert.True(m.GenLackValues(new PSOParams()));
            Assert.InRange(m.InnerMatrix[0][2], 1d / 9, 9);
            Assert.Equal(1 / m.InnerMatrix[0][2], m.InnerMatrix[2][0], 9);
            Assert.True(m.CalWeightiness(false, 2, 1) < 0.1);
        }

        [Fact]
        public void FillLackingValueWithScaleValues()
        {
            JudgeMatrix m = new JudgeMatrix(1, Judgements(1, Criteria, 2, -1, 2));
            Assert.True(m.GenLackValuesNormal(new PSOParams()));
            Assert.Equal(4, m.InnerMatrix[0][2], 9);
            Assert.Equal(0.25, m.InnerMatrix[2][0], 9);
        }

        private static GraphControl Model(Doc doc)
        {
            GraphControl graph = new GraphControl();
            Shape goal = graph.AddBasicShape(BasicShapeType.Rectangle, "goal", new System.Drawing.PointF(100, 10));
            goal.Tag = "top";
            goal.ShapeID = 1;
            goal.Text = "goal";
            Shape c = graph.AddBasicShape(BasicShapeType.Ellipse, "c", new System.Drawing.PointF(100, 80));
            c.Tag = "mid";
            c.ShapeID = 11;
            c.Text = "criterion";
            graph.AddConnection(goal.Connectors[0], c.Connectors[0], false);
            return graph;
        }

        [Fact]
        public void NewSaveAndOpenDocument()
        {
            Doc doc = new Doc(5, -1);
            doc.NewDoc();
            doc.IsGroupDecision = true;
            JudgementMatrixs jms = new JudgementMatrixs();
            jms.AddMatrix(Consistent(1, Criteria));
            doc.Experts.Add(new Expert("expert A", 0.5, jms));
            doc.Experts.Add(new Expert("expert B", 0.5, jms));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ahpml");
            using (GraphControl graph = Model(doc))
                doc.SaveFileV2(path, graph);

            Doc opened = new Doc(5, -1);
            using (GraphControl graph = new GraphControl())
            {
                opened.OpenFile(path, graph);
                Assert.Equal(2, graph.Shapes.Count);
                Assert.Equal(11, graph.Shapes[1].ShapeID);
                Assert.Equal("mid", graph.Shapes[1].Tag);
                Assert.Equal("criterion", graph.Shapes[1].Text);
                Assert.Single(graph.Connections);
            }
            Assert.True(opened.IsGroupDecision);
            Assert.Equal(2, opened.ExpertNumber);
            Expert b = (Expert)opened.Experts[1];
            Assert.Equal("expert B", b.ID);
            Assert.Equal(2, b.Matrixs[0].GetRelative(11, 12));
            Assert.Equal(4, b.Matrixs[0].GetRelative(11, 13));
            File.Delete(path);

            Assert.Throws<Exception>(() => opened.OpenFile(Path.ChangeExtension(path, ".abc"), new GraphControl()));
        }

        [Fact]
        public void OpeningMoreExpertsThanTheLicenceAllowsCutsThemAndShowsTheTrialMessage()
        {
            Doc doc = new Doc(5, -1);
            doc.NewDoc();
            doc.IsGroupDecision = true;
            JudgementMatrixs jms = new JudgementMatrixs();
            jms.AddMatrix(Consistent(1, Criteria));
            for (int i = 0; i < 3; i++)
                doc.Experts.Add(new Expert("expert " + i, 1, jms));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ahpml");
            using (GraphControl graph = Model(doc))
                doc.SaveFileV2(path, graph);

            int shown = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is Common.UrlMessageBox2Button)
                    {
                        shown++;
                        f.Close();
                        break;
                    }
            };
            timer.Start();
            Doc trial = new Doc(2, -1);
            using (GraphControl graph = new GraphControl())
                trial.OpenFile(path, graph);
            timer.Stop();
            File.Delete(path);

            Assert.Equal(1, shown);
            Assert.Equal(2, trial.ExpertNumber);
            Assert.Equal("expert 1", ((Expert)trial.Experts[1]).ID);
        }

        [Fact]
        public void MatricesAsJson()
        {
            AhpCtrl.Document.json.ModelMatrices matrices = new AhpCtrl.Document.json.ModelMatrices(1);
            matrices.AddMatrix(Judgements(1, Criteria, 2, -1, -4).GetMatrixDataNoFuzzy());
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            matrices.Write(path);
            AhpCtrl.Document.json.NoFuzzyMatrix m = AhpCtrl.Document.json.ModelMatrices.Read(path).matrixes[0];
            File.Delete(path);
            Assert.Equal(1, m.upper_id);
            Assert.Equal(Criteria, m.lower_ids);
            Assert.Equal(2, m.relatives[0].value.r);
            Assert.Equal(666666, m.relatives[1].value.r);
            Assert.Equal(0.25, m.relatives[2].value.r);
        }

        [Fact]
        public void DocumentPassword()
        {
            Doc doc = new Doc(5, -1);
            Assert.True(doc.SetPassword("secret"));
            Assert.True(doc.Encrypted);
            Assert.True(doc.VerifyPassword("secret"));
            Assert.False(doc.VerifyPassword("Secret"));
        }

        [Fact]
        public void UndoAndRedoCallTheirHandlers()
        {
            List<string> calls = new List<string>();
            UndoRedoEntity e = new UndoRedoEntity(UndoRedoType.AddItem, 1);
            e.Add(new ItemUndoRedo());
            e.CallMeAfterUndo = x => calls.Add("undo");
            e.CallMeAfterRedo = x => calls.Add("redo");
            OperHistory history = new OperHistory(4);
            history.AddHistory(e);
            history.Undo();
            Assert.True(history.CanRedo());
            history.Redo();
            Assert.Equal(new[] { "undo", "redo" }, calls);
        }
    }
}
