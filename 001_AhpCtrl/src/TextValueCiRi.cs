/*
 * Holds one result row: a shape ID and its text, with a weight, Ci and Ri values and a rank. The
 * constructor fills every property from its arguments in order.
 */
namespace AhpCtrl
{
    public class TextValueCiRi
    {
        // 形状ID
        public long ShapeID { get; set; }
        // 文本
        public string Text { get; set; }

        // 权值
        public double Value { get; set; }

        // Ci值
        public double Ci { get; set; }

        // Ri值
        public double Ri { get; set; }
        
        // 该节点特征向量从大到小排序的排名，方便对方案进行排序
        public int Rank { get; set; }

        /// <summary>
        /// The arguments map by position: val to Value, ci to Ci, ri to Ri.
        /// </summary>
        public TextValueCiRi(long shapeID, string text, double val, double ci, double ri, int rank)
        {
            ShapeID = shapeID;
            Text = text;
            Value = val;
            Ci = ci;
            Ri = ri;
            Rank = rank;
        }
    }
}
