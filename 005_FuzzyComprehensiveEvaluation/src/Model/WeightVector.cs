/*
 * Holds one weighted item: an identifier, a text label and a numeric weight, all settable after
 * construction.
 */
namespace FuzzyComprehensiveEvaluation.Model
{
    public class WeightVector
    {
        public long ID { get; set; }
        public string Text { get; set; }
        public double Value { get; set; }

        /// <summary>
        /// The weight is stored as given, without a range check.
        /// </summary>
        public WeightVector(long id, string text, double val)
        {
            this.ID = id;
            this.Text = text;
            this.Value = val;
        }
    }
}
