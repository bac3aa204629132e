/*
 * Returns a failure message chosen from the current thread's UI culture name, compared in
 * lowercase. The zh-cn, zh-tw and default branches all return the same English text.
 */
namespace AhpCtrl
{
    using System;
    using System.Threading;

    public class GradeCalFailedMsg
    {
        public static string InvalidateValueInputed
        {
            get
            {
                // The culture is read on every get, so the branch follows whichever thread reads
                // the property.
                string str = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "zh-cn")
                {
                    return "Invalidate value is inputed";
                }
                if (str == "zh-tw")
                {
                    return "Invalidate value is inputed";
                }
                return "Invalidate value is inputed";
            }
        }
    }
}
