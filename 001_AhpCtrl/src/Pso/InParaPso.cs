namespace AhpCtrl.Pso
{
    /// <summary>
    /// 粒子群优化的输入参数
    /// </summary>
    public class InParaPso
    {
        public int Dimense;
        public int PopNumber;
        public int MaxGen;
        public int MaxNoImprove;
        public bool MaxNoImproveStop;
        public double ValMax;
        public double ValMin;
        public double SpdMax;
        public double C1;
        public double C2;
        public bool UseBreakCondition;
        public double BreakCondition;
        public FitnessFuncDelegate FitnessFun;
        public object FitnessData;
    }
}
