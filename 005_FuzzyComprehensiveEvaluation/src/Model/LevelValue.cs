/*
 * Pairs an integer ID and a text label with a double value; the constructor sets all three through
 * the same public setters callers can use later.
 */
namespace FuzzyComprehensiveEvaluation.Model
{
    public class LevelValue
    {
        private int id;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        private string text;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private double value;

        public double Value
        {
            get { return value; }
            // this.value is needed because the setter's implicit parameter named value shadows the
            // field.
            set { this.value = value; }
        }

        public LevelValue(int id, string text, double val)
        {
            this.ID = id;
            this.Text = text;
            this.Value = val;
        }
    }
}
