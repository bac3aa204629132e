/*
 * Holds a consistency value together with CI and RI, fixed at construction and exposed through
 * read-only properties.
 */
namespace AhpCtrl
{
    public class ConsistentForGlobe
    {
        /// <summary>
        /// 一致性检验
        /// </summary>
        private double dConsistent;
        public double Consistent
        {
            get { return dConsistent; }
        }

        /// <summary>
        /// CI值
        /// </summary>
        private double dCI;
        public double CI
        {
            get { return dCI; }
        }

        /// <summary>
        /// RI值
        /// </summary>
        private double dRI;
        public double RI
        {
            get { return dRI; }
        }

        /// <summary>
        /// Arguments come in the order consistent, ri, ci, not the CI-then-RI order of the
        /// properties, so RI must be passed second.
        /// </summary>
        public ConsistentForGlobe(double consistent, double ri, double ci)
        {
            dConsistent = consistent;
            dRI = ri;
            dCI = ci;
        }
    }
}
