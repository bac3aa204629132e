namespace AhpCtrl.Properties
{
    // The result view's named strings; their .resx is not in the repository, so each returns its own name.
    internal partial class Resources
    {
        internal static string CalcMethod0Text { get { return "CalcMethod0Text"; } }
        internal static string CalcMethod1Text { get { return "CalcMethod1Text"; } }
        internal static string CalcMethod2Text { get { return "CalcMethod2Text"; } }
        internal static string ConsistencyCaption { get { return "ConsistencyCaption"; } }
        internal static string ExpertCaption { get { return "ExpertCaption"; } }
        internal static string ExpertWeightCaption { get { return "ExpertWeightCaption"; } }
        internal static string GroupCaption { get { return "GroupCaption"; } }
        internal static string LogarithmicCaption { get { return "LogarithmicCaption"; } }
        internal static string StrCI { get { return "StrCI"; } }
        internal static string StrCR { get { return "StrCR"; } }
        internal static string StrCalWeight { get { return "StrCalWeight"; } }
        internal static string StrExpert { get { return "StrExpert"; } }
        internal static string StrExportResult { get { return "StrExportResult"; } }
        internal static string StrMethod { get { return "StrMethod"; } }
        internal static string StrWeight { get { return "StrWeight"; } }
        internal static string ThresholdCaption { get { return "ThresholdCaption"; } }
        internal static string WeightCaption { get { return "WeightCaption"; } }
    }
}
