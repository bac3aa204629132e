namespace AhpCtrl
{
    /// <summary>
    /// 数据格式
    /// </summary>
    public class DataConvert
    {
        /// <summary>
        /// 完整的日期时间格式
        /// </summary>
        public const string ComplateTimeFormat = "yyyy-MM-dd HH:mm:ss";
    }
}
