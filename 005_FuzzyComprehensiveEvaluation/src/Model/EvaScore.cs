namespace FuzzyComprehensiveEvaluation.Model
{
    /// <summary>
    /// 将算出来的综合评价结果保存到实体中
    /// </summary>
    public class EvaScore
    {

        /// <summary>
        /// 图形的对象ID
        /// </summary>
        public long ShapeID { get; set; }

        /// <summary>
        /// 图形对象的综合评分
        /// </summary>
        public double Score { get; set; }

        public EvaScore(long id, double score)
        {
            ShapeID = id;
            this.Score = score;
        }
    }
}
