namespace AhpCtrl.Document.json
{
    using Newtonsoft.Json;

    /// <summary>
    /// 模糊数
    /// </summary>
    public class FuzzyValue
    {
        private double _l;
        /// <summary>
        /// 下界
        /// </summary>
        public double l { get => _l; set => _l = value; }
        private double _m;
        /// <summary>
        /// 中值
        /// </summary>
        public double m { get => _m; set => _m = value; }
        private double _u;
        /// <summary>
        /// 上界
        /// </summary>
        public double u { get => _u; set => _u = value; }
        /// <param name="l">下界</param>
        /// <param name="m">中值</param>
        /// <param name="u">上界</param>
        public FuzzyValue(double l, double m, double u)
        {
            this.l = l;
            this.m = m;
            this.u = u;
        }
    }
}
