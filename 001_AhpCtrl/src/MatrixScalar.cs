/*
 * Supplies the localized text labels for a pairwise-comparison importance scale: "same
 * importance", "cannot confirm", and graded levels 2 to 9 for the left item over the right and the
 * right over the left. Each static read-only property works on its own and shares no state with
 * the others. On every get, it reads the current thread's UI culture, lowercases its name, and
 * returns English text for "en-us" and Chinese text for everything else. Nothing is cached, so a
 * caller that changes CurrentUICulture on the thread sees new labels on the next read, and other
 * threads keep their own culture.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Threading;
using AhpCtrl;
using ZedGraph;
using FuzzyComprehensiveEvaluation;
namespace AhpCtrl
{
    //标度枚举
    public class MatrixScalar
    {
        /// <summary>
        /// Label for the neutral point of the scale, where both sides weigh the same; for culture
        /// "en-US" the name lowercases to "en-us" and the getter returns "Sames".
        /// </summary>
        public static string LeftSamesRight
        {
            get
            {
                // The name is lowercased so "en-US" and "en-us" compare equal; the comparison is
                // exact, so a neutral "en" culture or "en-GB" does not match and gets the Chinese
                // text.
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                // Only this one culture name selects English; every other name falls through to
                // the Chinese branches below.
                if (str == "en-us")
                {
                    return "Sames";
                }
                else
                {
                    // The "zh-cn" branch and the final else return identical text, so Chinese is
                    // both an explicit choice and the default; for example, "zh-TW" or "fr-FR"
                    // also get this string.
                    if (str == "zh-cn")
                    {
                        return "同等重要";
                    }
                    else
                    {
                        // Fallback for any culture that is neither "en-us" nor "zh-cn".
                        return "同等重要";
                    }
                }
            }
        }

        /// <summary>
        /// Label for a comparison the user declines to rate, kept apart from the neutral "same
        /// importance" entry; it follows the same culture test, so only "en-us" yields "Cannot
        /// confirm".
        /// </summary>
        public static string CannotConfirm
        {
            get
            {
                // The culture is read again inside this getter rather than shared with other
                // properties, so each property picks its language on its own.
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Cannot confirm";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "无法判断";
                    }
                    else
                    {
                        return "无法判断";
                    }
                }
            }
        }

        /// <summary>
        /// Level 2 of the left-over-right scale; levels 2 and 3 return the same text in both
        /// languages, so the label does not separate these two grades.
        /// </summary>
        public static string Left2Right
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Slightly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "稍微重要";
                    }
                    else
                    {
                        return "稍微重要";
                    }
                }
            }
        }

        /// <summary>
        /// Level 3 of the left-over-right scale, with the same text as level 2.
        /// </summary>
        public static string Left3Right
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Slightly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "稍微重要";
                    }
                    else
                    {
                        return "稍微重要";
                    }
                }
            }
        }

        /// <summary>
        /// Level 4 starts the next wording band; levels 4 and 5 share one label in each language.
        /// </summary>
        public static string Left4Right
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Essentially";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "明显重要";
                    }
                    else
                    {
                        return "明显重要";
                    }
                }
            }
        }

        /// <summary>
        /// Level 5, with the same text as level 4.
        /// </summary>
        public static string Left5Right
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Essentially";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "明显重要";
                    }
                    else
                    {
                        return "明显重要";
                    }
                }
            }
        }

        /// <summary>
        /// Levels 6 and 7 share the next, stronger label in each language.
        /// </summary>
        public static string Left6Right
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Strongly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "强烈重要";
                    }
                    else
                    {
                        return "强烈重要";
                    }
                }
            }
        }

        /// <summary>
        /// Level 7 of the left-over-right scale, with the same Chinese and English text as level 6.
        /// </summary>
        public static string Left7Right
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Strongly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "强烈重要";
                    }
                    else
                    {
                        return "强烈重要";
                    }
                }
            }
        }

        /// <summary>
        /// Levels 8 and 9 share the top label, the strongest wording on the scale.
        /// </summary>
        public static string Left8Right
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Very strongly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "极端重要";
                    }
                    else
                    {
                        return "极端重要";
                    }
                }
            }
        }

        /// <summary>
        /// Level 9, the top grade for the left over the right, with the same text as level 8.
        /// </summary>
        public static string Left9Right
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Very strongly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "极端重要";
                    }
                    else
                    {
                        return "极端重要";
                    }
                }
            }
        }

        /// <summary>
        /// First grade of the right-over-left half of the scale; the Chinese text of each Right
        /// property matches its Left counterpart, so the label alone does not say which side
        /// dominates.
        /// </summary>
        public static string Right2Left
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Slightly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "稍微重要";
                    }
                    else
                    {
                        return "稍微重要";
                    }
                }
            }
        }

        /// <summary>
        /// Right-over-left level 3, with the same text as level 2.
        /// </summary>
        public static string Right3Left
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Slightly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "稍微重要";
                    }
                    else
                    {
                        return "稍微重要";
                    }
                }
            }
        }

        /// <summary>
        /// Right-over-left level 4; it opens the same wording band as Left4Right.
        /// </summary>
        public static string Right4Left
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Essentially";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "明显重要";
                    }
                    else
                    {
                        return "明显重要";
                    }
                }
            }
        }

        /// <summary>
        /// Right-over-left level 5, with the same text as level 4.
        /// </summary>
        public static string Right5Left
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Essentially";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "明显重要";
                    }
                    else
                    {
                        return "明显重要";
                    }
                }
            }
        }

        /// <summary>
        /// Right-over-left level 6; it shares its Chinese text with level 7.
        /// </summary>
        public static string Right6Left
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Strongly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "强烈重要";
                    }
                    else
                    {
                        return "强烈重要";
                    }
                }
            }
        }

        /// <summary>
        /// Right-over-left level 7; like the others, it returns the English string only when the
        /// lowercased culture name is exactly "en-us".
        /// </summary>
        public static string Right7Left
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Stongly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "强烈重要";
                    }
                    else
                    {
                        return "强烈重要";
                    }
                }
            }
        }

        /// <summary>
        /// Right-over-left level 8; it shares the top label with level 9.
        /// </summary>
        public static string Right8Left
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Very strongly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "极端重要";
                    }
                    else
                    {
                        return "极端重要";
                    }
                }
            }
        }

        /// <summary>
        /// Highest grade in favour of the right item, the mirror of Left9Right in its Chinese text.
        /// </summary>
        public static string Right9Left
        {
            get
            {
                string str = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (str == "en-us")
                {
                    return "Very strongly";
                }
                else
                {
                    if (str == "zh-cn")
                    {
                        return "极端重要";
                    }
                    else
                    {
                        // Same fallback as every other property: a culture outside the two named
                        // ones reads the Chinese label.
                        return "极端重要";
                    }
                }
            }
        }
    }
}
