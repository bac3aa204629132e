namespace AhpCtrl.Pso
{
    /// <summary>
    /// 评价函数：粒子维数、粒子、评价所需数据、随机一致性指标表，返回适应值(越小越好)
    /// </summary>
    public delegate double FitnessFuncDelegate(int dimense, object particle, object fitnessData, object ris);
}
