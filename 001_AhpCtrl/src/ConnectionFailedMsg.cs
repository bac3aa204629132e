/*
 * Supplies localized text fragments for connection-failure messages about top, middle and bottom
 * nodes, plus a duplicate-connection notice. Every getter reads the current thread's UI culture
 * name on each call and lowercases it. It returns English only for en-us; zh-cn and every other
 * culture, including the invariant culture whose name is empty, get the Chinese text. Nothing is
 * cached, so changing CurrentUICulture affects the next read.
 */
using System;

namespace AhpCtrl
{
    public class ConnectionFailedMsg
    {
        public static string TopAsFrom
        {
            get
            {
                // Lowercasing lets names such as zh-CN or en-US match the lowercase literals
                // below. Other regional names, such as en-GB or zh-TW, match neither.
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "顶层节点处：";
                }
                else if (CultureInfo == "en-us")
                {
                    return "At the top node:";
                }
                else
                {
                    // Fallback for all unmatched cultures; it repeats the zh-cn text, so only
                    // en-us ever differs.
                    return "顶层节点处：";
                }
            }
        }
        public static string BottomAsTo
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "是《评语集》中的一项";
                }
                else if (CultureInfo == "en-us")
                {
                    return "is one item of the EvaluationCollection";
                }
                else
                {
                    return "是《评语集》中的一项";
                }
            }
        }

        public static string MiddleTopAsTo
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "的一个子节点";
                }
                else if (CultureInfo == "en-us")
                {
                    // The English fragment ends with "of", so it reads before a node name, while
                    // the zh-cn fragment follows the noun it describes. Callers that combine these
                    // fragments must allow for that difference in order.
                    return "a sub node of";
                }
                else
                {
                    return "的一个子节点";
                }
            }
        }

        public static string MiddleBottomAsFrom
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "的一个节点";
                }
                else if (CultureInfo == "en-us")
                {
                    return "a node of";
                }
                else
                {
                    return "的一个节点";
                }
            }
        }

        public static string DuplicatedConnection
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "连接重复！";
                }
                else if (CultureInfo == "en-us")
                {
                    return "Duplicated connection！";
                }
                else
                {
                    return "连接重复！";
                }
            }
        }
    }
}
