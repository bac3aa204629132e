// prog: temporary — stands in for core001's Tr/AhpCtrlLangResource until its branch is merged; not for the final build.
namespace AhpCtrl
{
    public enum AhpCtrlLangResource { HiddenRowTitle, HiddenRowGenDate, HiddenRowExpertInfo, HiddenRowExtraInfo, HiddenRowExtraText, HiddenRowObjectInfo, HiddenRowSummary, HiddenRowEnd }

    public static class Tr
    {
        public static string Get(AhpCtrlLangResource r) { return r.ToString(); }
    }
}

namespace AhpCtrl.MultiThreadCalc
{
    // prog: temporary — FormGroupProgress.cs does not compile against the DotNetBar stand-in yet
    public class ProgTempNamespaceHolder
    {
    }
}
