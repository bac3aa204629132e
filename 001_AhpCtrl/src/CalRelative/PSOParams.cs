namespace AhpCtrl.CalRelative
{
    /// <summary>
    /// 粒子群调整、填充判断矩阵的超参数
    /// </summary>
    public class PSOParams
    {
        /// <summary>
        /// 种群规模
        /// </summary>
        public int PopulationSize = 40;

        /// <summary>
        /// 最大演化代数
        /// </summary>
        public int MaxGenerations = 200;

        /// <summary>
        /// 无改进时的最大演化代数
        /// </summary>
        public int MaxGensNoImprove = 50;

        /// <summary>
        /// 学习因子
        /// </summary>
        public double C1 = 2.0;
        public double C2 = 2.0;

        /// <summary>
        /// 粒子最大速度
        /// </summary>
        public double MaxSpeed = 1.0;

        /// <summary>
        /// 计算精度(小数位数)
        /// </summary>
        public int PrecisionForCalculate = 4;

        /// <summary>
        /// 适应值中一致性比率的权重
        /// </summary>
        public double WeightForConsistence = 10.0;

        /// <summary>
        /// 可接受的最大一致性比率
        /// </summary>
        public double MaxConsistenceScale = 0.1;

        /// <summary>
        /// 调整精度
        /// </summary>
        public int AdjustPrecise = 2;

        /// <summary>
        /// 区间数调整的最多次数、初始区间与步长
        /// </summary>
        public int MaxAdjustTimes = 5;
        public double AdjustRange = 1.0;
        public double AdjustStepLength = 0.5;
    }
}
