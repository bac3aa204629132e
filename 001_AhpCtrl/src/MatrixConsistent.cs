/*
 * Provides display strings for matrix consistency states. Each property picks its text by
 * comparing the current thread's UI culture name, in lowercase, against zh-cn and zh-tw, and gives
 * English text for any other culture. Nothing is cached, so each read checks the culture again and
 * the result follows the UI culture of the thread that reads it.
 */
namespace AhpCtrl
{
    using System;
    using System.Threading;

    public class MatrixConsistent
    {
        public static string NA
        {
            get
            {
                // Only exact names match, so a neutral culture such as zh, or a name such as
                // zh-hans, falls through to the English branch.
                string str = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "zh-cn")
                {
                    // The zh-cn branch returns the same N·A text as the default branch; only zh-tw
                    // gets different text.
                    return "N·A";
                }
                if (str == "zh-tw")
                {
                    return "不适用";
                }
                return "N·A";
            }
        }

        public static string NotConsistence
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "zh-cn")
                {
                    // Both Chinese branches return identical text here, unlike FakeNotConsistence,
                    // whose zh-cn and zh-tw strings differ.
                    return "非比例一致性";
                }
                if (str == "zh-tw")
                {
                    return "非比例一致性";
                }
                return "Not proportional consistence";
            }
        }

        public static string FakeNotConsistence
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "zh-cn")
                {
                    return "伪非比例一致性";
                }
                if (str == "zh-tw")
                {
                    return "偽非比例一致性";
                }
                return "False not proportional consistence";
            }
        }

        public static string Consistence
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "zh-cn")
                {
                    return "一致性";
                }
                if (str == "zh-tw")
                {
                    return "一致性";
                }
                return "Consistence";
            }
        }

        public static string PartfilledButAcceptable
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "zh-cn")
                {
                    // zh-cn receives the English string here; only zh-tw has a Chinese string.
                    return "Partfilled But Acceptable";
                }
                if (str == "zh-tw")
                {
                    return "部分填充但是可以接受";
                }
                return "Partfilled But Acceptable";
            }
        }

        public static string FakeConsistence
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "zh-cn")
                {
                    return "伪一致性";
                }
                if (str == "zh-tw")
                {
                    return "偽一致性";
                }
                return "False consistence";
            }
        }
    }
}
