namespace AhpCtrl.Document
{
    /// <summary>
    /// 二进制决策文件的文件头与专家数超限的提示
    /// </summary>
    public class UserConfig
    {
        /// <summary>
        /// 第2版文件头(SaveFileV2写入)
        /// </summary>
        public const string HeaderText2 = "Version " + "1.0";

        /// <summary>
        /// 第1版文件头 (not in the repository: its own name)
        /// </summary>
        public const string HeaderText3 = "HeaderText3";

        public static string ExpertLimitText { get { return DocumenText.MoreExpertInAHPFile1; } }
        public static string ExpertFileCountText { get { return DocumenText.MoreExpertInAHPFile2; } }
        public static string ExpertTruncateText { get { return DocumenText.MoreExpertInAHPFile3; } }
        public static string MessageTitle { get { return URLS.BuySoftware; } }
    }
}
