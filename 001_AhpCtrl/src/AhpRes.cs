namespace AhpCtrl
{
    /// <summary>
    /// 判断矩阵检查的文本 (its table is not in the repository: each member returns its own name)
    /// </summary>
    public class AhpRes
    {
        public static string TotalMatrixNumber { get { return "TotalMatrixNumber"; } }
        public static string TotalExpertNumber { get { return "TotalExpertNumber"; } }
        public static string NoInconsistMatrix { get { return "NoInconsistMatrix"; } }
        public static string NoExpertSelected { get { return "NoExpertSelected"; } }
        public static string JudgmentMatrix { get { return "JudgmentMatrix"; } }
        public static string FuzzyMinChanges { get { return "FuzzyMinChanges"; } }
        public static string FuzzyMaxImproveFailed { get { return "FuzzyMaxImproveFailed"; } }
        public static string FuzzyMaxImprove { get { return "FuzzyMaxImprove"; } }
        public static string ContentPrefix { get { return "ContentPrefix"; } }
        public static string AdjustSum { get { return "AdjustSum"; } }
        public static string AdjustRoot { get { return "AdjustRoot"; } }
        public static string AdjustPower { get { return "AdjustPower"; } }
    }
}
