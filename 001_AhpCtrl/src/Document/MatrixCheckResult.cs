/*
 * Holds seven values passed to the constructor, one per public property. Every property also has a
 * public setter, so any value can be replaced after construction.
 */
using AhpCtrl.CalRelative;

namespace AhpCtrl.Document
{
    public class MatrixCheckResult
    {
        /// <summary>
        /// The arguments are stored without any check, so a null text or a negative count is kept
        /// as given.
        /// </summary>
        public MatrixCheckResult(long expertId, long matrixId, string matrixUpperText, int dimense, MatrixAdjustAlgorithm adjustAlgorithm, double consistence, int adjustOptimateNumber)
        {
            this.ExpertId = expertId;
            this.MatrixId = matrixId;
            this.MatrixUpperText = matrixUpperText;
            this.Dimense = dimense;
            this.AdjustAlgorithm = adjustAlgorithm;
            this.Consistence = consistence;
            this.AdjustOptimateNumber = adjustOptimateNumber;
        }

        public long ExpertId { get; set; }
        public long MatrixId { get; set; }
        public string MatrixUpperText { get; set; }
        public int Dimense { get; set; }
        public MatrixAdjustAlgorithm AdjustAlgorithm { get; set; }
        public double Consistence { get; set; }
        public int AdjustOptimateNumber { get; set; }
    }
}
