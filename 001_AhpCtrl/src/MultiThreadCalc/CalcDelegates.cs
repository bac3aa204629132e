namespace AhpCtrl.MultiThreadCalc
{
    /// <summary>
    /// 更新层次总排序计算进度或统计计算信息
    /// </summary>
    public delegate void GroupCalcMatrixProgressDelegate(string text, int progressValue);

    /// <summary>
    /// 结束层次总排序计算
    /// </summary>
    public delegate void GroupEndInvokeDelegate(CalcGroupParas paras);

    /// <summary>
    /// 更新单矩阵计算进度
    /// </summary>
    public delegate void SingleCalcMatrixProgressDelegate(string text, int progressValue);

    /// <summary>
    /// 结束单矩阵计算
    /// </summary>
    public delegate void SingleEndInvokeDelegate(CalcMatrixParas paras);

    /// <summary>
    /// 更新统计专家数据的进度或统计完成信息
    /// </summary>
    public delegate void StatisticExpertDataProgressDelegate(string text, int progressValue);

    /// <summary>
    /// 结束统计专家数据
    /// </summary>
    public delegate void StatisticExpertDataDelegate(StatisticExpertDataParas paras);
}
