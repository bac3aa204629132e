namespace AhpCtrl
{
    /// <summary>
    /// 界面语言(区域名称，小写)
    /// </summary>
    public class SystemUIs
    {
        public const string cultureSimpleChinese = "zh-cn";
        public const string cultureTraditionalChinese = "zh-tw";
    }
}
