namespace AhpCtrl
{
    /// <summary>
    /// 调查表隐藏行文本的键 (its table is not in the repository: each member returns its own name)
    /// </summary>
    public class AhpCtrlLangResource
    {
        public static string HiddenRowTitle { get { return "HiddenRowTitle"; } }
        public static string HiddenRowGenDate { get { return "HiddenRowGenDate"; } }
        public static string HiddenRowExpertInfo { get { return "HiddenRowExpertInfo"; } }
        public static string HiddenRowEnd { get { return "HiddenRowEnd"; } }
        public static string HiddenRowSummary { get { return "HiddenRowSummary"; } }
        public static string HiddenRowObjectInfo { get { return "HiddenRowObjectInfo"; } }
        public static string HiddenRowExtraText { get { return "HiddenRowExtraText"; } }
        public static string HiddenRowExtraInfo { get { return "HiddenRowExtraInfo"; } }
    }
}
