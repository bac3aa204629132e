/*
 * Pairs two long IDs with a FuzzyValue built from three numbers l, m and u.
 */
namespace AhpCtrl.Document.json
{
    public class FuzzyRelative
    {
        private long _id1;
        private long _id2;
        private FuzzyValue _value;

        public long id1
        {
            get { return _id1; }
            set { _id1 = value; }
        }

        public long id2
        {
            get { return _id2; }
            set { _id2 = value; }
        }

        public FuzzyValue value
        {
            get { return _value; }
            set { _value = value; }
        }


        /// <summary>
        /// Takes the three numbers separately and wraps them in a new FuzzyValue, passed in the
        /// order l, m, u.
        /// </summary>
        public FuzzyRelative(long id1,long id2,double l, double m, double u)
        {
            this.id1 = id1;
            this.id2 = id2;
            value = new FuzzyValue(l, m, u);
        }

    }
}
