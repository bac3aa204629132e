/*
 * Provides a non-generic System.Collections.IComparer that keeps a reference to the AhpCtrl
 * instance supplied at construction.
 */
using System.Collections.Generic;

namespace AhpCtrl
{
    public class ShapeComparer : System.Collections.IComparer
    {
        private AhpCtrl m_ahpCtrl;
        public ShapeComparer(AhpCtrl ahpCtrl)
        {
            this.m_ahpCtrl = ahpCtrl;
        }
        public int Compare(object x, object y)
        {
            return 0;
        }

    }
}
