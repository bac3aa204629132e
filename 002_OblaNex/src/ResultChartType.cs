namespace OblaNex
{
    /// <summary>
    /// 结果图表类型：条形图、柱状图、饼状图
    /// </summary>
    public enum ResultChartType
    {
        Bar,
        Column,
        Pie
    }
}
