namespace FuzzyComprehensiveEvaluation.Model
{
    public class TextValuePair
    {
        /// <summary>
        /// Get or set the shape ID of <seealso cref="TextValuePair"/>
        /// </summary>
        public long ShapeID { get; set; }
        /// <summary>
        /// Get or set the text of <seealso cref="TextValuePair"/>
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// Get or set the value of <seealso cref="TextValuePair"/>
        /// </summary>
        public double Value { get; set; }

        /// <summary>
        /// Initialize a new instance of <seealso cref="TextValuePair"/>
        /// </summary>
        /// <param name="shapeID">The shape ID</param>
        /// <param name="text">The text</param>
        /// <param name="val">The value</param>
        public TextValuePair(long shapeID, string text, double val)
        {
            this.ShapeID = shapeID;
            this.Value = val;
            this.Text = text;
        }
    }
}
