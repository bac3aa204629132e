namespace Common
{
    /// <summary>
    /// 公共的静态量
    /// </summary>
    public class CommonStaticVariant
    {
        /// <summary>
        /// 未给出判断值时的文本
        /// </summary>
        public const string Str_NaN = "NaN";
    }
}
