/*
 * Returns notices that matrix adjustment and automatic filling of a lacking matrix are limited to
 * Chinese. The text is localized by the current thread's UI culture, which is read and lowercased
 * on each access. Both properties return Chinese for "zh-cn" and English for any other culture.
 */
using System;
using System.Threading;

namespace AhpCtrl
{
    public class LicRestrictMsg
    {
        public static string AdjustMatrix
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name;
                str = str.ToLower();
                if (str == "zh-cn")
                {
                    return "此功能目前暂时仅支持中文!";
                }
                else if (str == "en-us")
                {
                    return "This function is only support for Chinese temporarily!";
                }
                return "This function is only support for Chinese temporarily!";
            }
        }

        public static string AutoFillLackedMatrix
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name;
                str = str.ToLower();
                if (str == "zh-cn")
                {
                    return "此功能目前暂时仅支持中文!";
                }
                else if (str == "en-us")
                {
                    return "This function is only support for Chinese temporarily!";
                }
                // The wording is identical to AdjustMatrix in both languages, so the two
                // properties differ only in name.
                return "This function is only support for Chinese temporarily!";
                
            }
        }
    }
}
