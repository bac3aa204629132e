namespace AhpCtrl.Pso
{
    /// <summary>
    /// 粒子群优化的输出结果
    /// </summary>
    public class OutParaPso
    {
        public int Dimense;
        public double BestFitness;
        public double[] BestParticle;
    }
}
