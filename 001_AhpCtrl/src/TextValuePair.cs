/*
 * Pairs a shape ID and its text with a weight; the constructor sets all three, and each stays
 * writable afterwards.
 */
namespace AhpCtrl
{
    public class TextValuePair
    {
        // 形状ID
        public long ShapeID { get; set; }
        // 文本
        public string Text { get; set; }

        // 权值
        public double Value { get; set; }

        public TextValuePair(long shapeID, string text, double val)
        {
            ShapeID = shapeID;
            Text = text;
            Value = val;
        }
    }
}
