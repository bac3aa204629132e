/*
 * Records one pairwise comparison: the ids of the two compared objects and the quantified relation
 * between them, stored as a NoFuzzyValue built from the number passed to the constructor.
 */
namespace AhpCtrl.Document.json
{
    using Newtonsoft.Json;

    /// <summary>
    /// 两个参评对象之间的关系
    /// </summary>
    public class NoFuzzyRelative
    {
        private long _id1;
        /// <summary>
        /// 参评对象1
        /// </summary>
        public long id1 { get => _id1; set => _id1 = value; }

        private long _id2;
        /// <summary>
        /// 参评对象2
        /// </summary>
        public long id2 { get => _id2; set => _id2 = value; }

        private NoFuzzyValue _value;
        /// <summary>
        /// 关系量化数据
        /// </summary>
        public NoFuzzyValue value { get => _value; set => _value = value; }

        public NoFuzzyRelative(long id1,long id2,double r)
        {
            this.id1 = id1;
            this.id2 = id2;
            // Each relative gets its own NoFuzzyValue, so no r is shared between relatives.
            this.value = new NoFuzzyValue(r);
        }
    }
}
