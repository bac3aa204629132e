/*
 * Holds one alternative's shape identifier, display text, weight and score as a mutable record.
 * Each property reads and writes its backing field directly, with no checks and no derived values.
 */
namespace AhpCtrl
{
    using System.Runtime.CompilerServices;

    public class AlternativeInfo
    {
        private double _dWeight;
        private double _dScore;
        private long _shapeID;
        private string _strText;

        /// <summary>
        /// Each argument goes through its property setter rather than straight to the field, so any
        /// logic added to a setter also applies at construction. As written, null text and any
        /// double, including NaN or a negative value, are stored unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AlternativeInfo(long shapeID, string text, double weight, double score)
        {
            this.ShapeID = shapeID;
            this.Text = text;
            this.Weight = weight;
            this.Score = score;
        }

        public long ShapeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._shapeID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._shapeID = value;
            }
        }

        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._strText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._strText = value;
            }
        }

        /// <summary>
        /// Weight and Score are independent. Nothing here normalises weights or derives Score from
        /// Weight.
        /// </summary>
        public double Weight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._dWeight;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._dWeight = value;
            }
        }

        public double Score
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._dScore;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._dScore = value;
            }
        }
    }
}
