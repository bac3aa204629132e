using System.IO;
using System.Linq;
using FuzzyComprehensiveEvaluation.Model;
using Xunit;

namespace Tests
{
    public class FceModelTests
    {
        // two indicators (0.6, 0.4), three levels (90, 70, 50), one testee, two examiners
        internal static FCEModel MakeModel()
        {
            FCEModel model = new FCEModel();
            model.AddWeightVector(11, "A", 0.6);
            model.AddWeightVector(12, "B", 0.4);
            model.AddLevelValue(1, "good", 90);
            model.AddLevelValue(2, "fair", 70);
            model.AddLevelValue(3, "poor", 50);
            model.AddTestee(new Testee(100, "T1"));
            model.AddExaminerScore(1, "E1", -1);
            model.AddExaminerScore(2, "E2", -1);
            ExaminerScore[] es = model.Testees[0].ExaminerScores;
            es[0].Scores[0].Value = 1; es[0].Scores[1].Value = 2;
            es[1].Scores[0].Value = 1; es[1].Scores[1].Value = 3;
            return model;
        }

        [Fact]
        public void CalcFCEGivesMembershipVectorAndScore()
        {
            FCEResult r = MakeModel().CalcFCE()[0];
            Assert.Equal(new[] { 0.6, 0.2, 0.2 }, r.EvaVector, new DoubleComparer());
            Assert.Equal(78.0, r.Result, 6);
        }

        [Fact]
        public void WriteThenReadKeepsTheResult()
        {
            string path = Path.GetTempFileName();
            MakeModel().Write(path);
            FCEModel read = FCEModel.Read(path);
            File.Delete(path);
            Assert.Equal(78.0, read.CalcFCE()[0].Result, 6);
            Assert.Equal("T1", read.Testees[0].Name);
        }

        [Fact]
        public void MiddleLayersAreAddressedByTheirNumber()
        {
            FCEModel model = new FCEModel();
            AHPWeights weights = new AHPWeights(1);
            for (int layNo = 1; layNo <= 3; layNo++)
            {
                model.AddMiddleLay(layNo);
                weights.AddMiddleLay(layNo);
            }
            model.AddWeightVectorToMiddleLay(3, 31, "C", 0.5);
            weights.AddWeightVectorToMiddleLay(3, 31, "C", 0.5);
            Assert.Equal(new[] { 0, 0, 1 }, model.MiddleWeights.Select(m => m.WeightVectors.Length));
            Assert.Equal(new[] { 0, 0, 1 }, weights.MiddleWeights.Select(m => m.WeightVectors.Length));
        }
    }
}
