namespace AhpCtrl.Document.json
{
    using Newtonsoft.Json;

    /// <summary>
    /// 区间数
    /// </summary>
    public class NoFuzzyValue
    {
        private double _r;
        /// <summary>
        /// 区间数
        /// </summary>
        public double r { get => _r; set => _r = value; }
        /// <param name="r">区间数</param>
        public NoFuzzyValue(double r)
        {
            this.r = r;
        }
    }
}
