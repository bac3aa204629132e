/*
 * Pairs two shape identifiers with their display texts as a left and right couple. The values are
 * fixed once constructed, because the properties have getters only and no other member writes the
 * fields.
 */
namespace AhpCtrl
{
    using System.Runtime.CompilerServices;

    public class RelativeInfo
    {
        private long _left;
        private long _right;
        private string _strLeft;
        private string _strRight;

        /// <summary>
        /// No argument is checked, so equal left and right ids, or null texts, are kept exactly as
        /// passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RelativeInfo(long leftId, long rightId, string leftText, string rightText)
        {
            this._left = leftId;
            this._right = rightId;
            this._strLeft = leftText;
            this._strRight = rightText;
        }

        public long LeftId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._left;
            }
        }

        public string LeftText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._strLeft;
            }
        }

        public long RightId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._right;
            }
        }

        public string RightText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._strRight;
            }
        }
    }
}
