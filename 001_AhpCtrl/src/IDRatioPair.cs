/*
 * Pairs an element ID with a ratio, both readable and writable.
 */
using System.Runtime.CompilerServices;

namespace AhpCtrl
{
    public class IDRatioPair
    {
        private long id;

        public long ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// No range is checked, so any double, including negative, zero or NaN, is stored as given.
        /// </summary>
        private double ratio;

        public double Ratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ratio;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ratio = value;
            }
        }

        /// <summary>
        /// Sets the fields directly, with no validation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDRatioPair(long id, double ratio)
        {
            this.id = id;
            this.ratio = ratio;
        }
    }
}
