namespace AhpCtrl
{
    /// <summary>
    /// 调查表文件名的前缀 (its table is not in the repository: each member returns its own name)
    /// </summary>
    public class AhpFilePathName
    {
        public static string fceSurveyFilePrifixChinese { get { return "fceSurveyFilePrifixChinese"; } }
        public static string ahpSurveyFilePrifixChinese { get { return "ahpSurveyFilePrifixChinese"; } }
    }
}
