/*
 * Pairs a long shape ID with a double weight, both set at construction and freely reassignable
 * afterwards.
 */
namespace AhpCtrl.CalRelative
{
    public class ShapeIDWeightPair
    {
        public long ShapeID { get; set; }

        public double Weight { get; set; }

        public ShapeIDWeightPair(long shapeID, double weight)
        {
            this.ShapeID = shapeID;
            this.Weight = weight;
        }
    }
}
