/*
 * Supplies localized caption text for AHP result displays: the overall ranking table, the
 * consistency check results and the combined consistency results. Each static property reads the
 * calling thread's UI culture name, lowercases it, and switches on it. "zh-cn" returns Chinese and
 * "en-us" returns English. Every other culture falls back to the Chinese text. Nothing is cached,
 * so a culture change on a thread shows up on that thread's next read, and two threads with
 * different UI cultures can get different text from the same property.
 */
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using System;

namespace AhpCtrl
{
    public partial class ResultDetail
    {
        /// <summary>
        /// 权重获取层次总排序表，第一格
        /// </summary>
        public static string WeightnessToGoalPart1
        {
            // Returns the caption for the first cell of the overall ranking table, chosen fresh
            // from the current thread's UI culture on every read.
            get
            {
                // This empty initial value is never returned, because every switch branch,
                // including default, assigns a string before the return.
                string i_content = "";
                // Lowercasing makes the match ignore case, so a culture named "zh-CN" or "en-US"
                // matches the lowercase case labels. An exact name is still required: "en-GB"
                // matches neither label, goes to default, and gets the Chinese caption rather than
                // English.
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "所求层次总排序";
                        break;
                    case "en-us":
                        i_content = "Weight of AHP";
                        break;
                    // The default branch repeats the zh-cn text word for word. Any change to the
                    // Chinese wording has to be made in both branches, or unlisted cultures will
                    // show different text from zh-cn.
                    default:
                        i_content = "所求层次总排序";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 权重获取层次总排序表，第二格
        /// </summary>
        public static string WeightnessToGoalPart2
        {
            // Returns the caption for the second cell of the overall ranking table, the weight
            // column, with the same culture matching and Chinese fallback as the first cell.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "权重(w)";
                        break;
                    case "en-us":
                        i_content = "Weight";
                        break;
                    // This fallback must stay identical to the zh-cn string above so that
                    // unmatched cultures show the same weight caption.
                    default:
                        i_content = "权重(w)";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 一致性检井结果_一致性检验
        /// </summary>
        public static string Consistence
        {
            // Returns the heading for the consistency check section, selected by the thread's UI
            // culture at the moment of the read.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "一致性检验";
                        break;
                    case "en-us":
                        i_content = "Consistence";
                        break;
                    default:
                        i_content = "一致性检验";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 一致性检井结果_eigenRelativeError
        /// </summary>
        public static string ResultAggeConsistentEqualsTo0
        {
            // Returns the label for the consistency test conclusion. The Chinese text carries a
            // parenthetical qualifier that the English text does not, so the two languages do not
            // say the same thing here.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "一致性检验结论(仅限于没有工具检查时)";
                        break;
                    // Only an exact "en-us" culture reaches this shorter English wording; all
                    // other non-Chinese cultures get the longer Chinese text from default.
                    case "en-us":
                        i_content = "Consistency test results";
                        break;
                    default:
                        i_content = "一致性检验结论(仅限于没有工具检查时)";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 一致性检井结果_ConsistenceRatioBeforeAdjust
        /// </summary>
        public static string BeforeConsistence
        {
            // Returns the label for the consistency ratio measured before adjustment. It pairs
            // with AfterConsistence, and the two differ only in the before/after word in each
            // language.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "调整前的一致性比率";
                        break;
                    case "en-us":
                        i_content = "ratio of consistency before adjusting";
                        break;
                    default:
                        i_content = "调整前的一致性比率";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 一致性检井结果_ConsistenceRatioAfterAdjust
        /// </summary>
        public static string AfterConsistence
        {
            // Returns the label for the consistency ratio after adjustment, the counterpart of
            // BeforeConsistence.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "调整后的一致性比率";
                        break;
                    case "en-us":
                        i_content = "ratio of consistency after adjusting";
                        break;
                    default:
                        i_content = "调整后的一致性比率";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 一致性检井结果_ConsistenceAdjust
        /// </summary>
        public static string ConsistenceAdjust
        {
            // Returns the label for whether the consistency test passed. This is the caption text
            // only; no pass/fail value is produced here.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "一致性是否通过";
                        break;
                    case "en-us":
                        i_content = "if Consistence Tested";
                        break;
                    default:
                        i_content = "一致性是否通过";
                        break;
                }
                return i_content;
            }
        }
        /// <summary> 
        /// 最大特征根
        /// </summary>
        public static string LambdaMax
        {
            // Returns the label for the largest eigenvalue.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "最大特征根";
                        break;
                    case "en-us":
                        // The English branch returns the identifier-style word "LambdaMax", not a
                        // spaced phrase, so this exact text is what English users see.
                        i_content = "LambdaMax";
                        break;
                    default:
                        i_content = "最大特征根";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 组合一致性检验结果_第一行标题_TotalGroupHeader
        /// </summary>
        public static string TotalGroupHeader
        {
            // Returns the title row text for the combined consistency test results.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "组合一致性检验结果";
                        break;
                    case "en-us":
                        i_content = "Combination consistency test";
                        break;
                    default:
                        i_content = "组合一致性检验结果";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 组合一致性检验结果_第一行第一列_FirstLine1
        /// </summary>
        public static string FirstLine1
        {
            // Returns the first-column caption of the first row of the combined consistency
            // results. MiddleFirstLine1 returns the same strings as a separate copy, so editing
            // one does not change the other.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "总排序随机一致性比例";
                        break;
                    case "en-us":
                        i_content = "The total ranking of the random consistency ratio";
                        break;
                    default:
                        i_content = "总排序随机一致性比例";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 组合一致性检验结果_第一行第二列_FirstLine2
        /// </summary>
        public static string FirstLine2
        {
            // Returns the second-column caption of the first row of the combined consistency
            // results. Its text is duplicated in MiddleFirstLine2, and the two must be edited
            // together to stay the same.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "总排序一致性比例";
                        break;
                    case "en-us":
                        i_content = "The total rank of consistency ratio";
                        break;
                    default:
                        i_content = "总排序一致性比例";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 组合一致性检验结果_非第一行第一列_MiddleGroupHeaderPre
        /// </summary>
        public static string MiddleGroupHeaderPre
        {
            // Returns the leading fragment of the header for rows after the first in the combined
            // consistency results; MiddleGroupHeaderPost supplies the closing fragment.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        // The Chinese text ends with the possessive particle, so it reads as an
                        // unfinished phrase on its own and is meant to be followed by more text.
                        i_content = "从准则层（A）到措施层（B）对目标层（O）的";
                        break;
                    // The English fragment ends with no trailing space or punctuation, so it does
                    // not separate itself from whatever text is placed after it.
                    case "en-us":
                        i_content = "From the criterion layer (A) to the measure layer (B), for the target layer (O)";
                        break;
                    default:
                        i_content = "从准则层（A）到措施层（B）对目标层（O）的";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 组合一致性检验结果_非第一行第二列_MiddleGroupHeaderPost
        /// </summary>
        public static string MiddleGroupHeaderPost
        {
            // Returns the trailing fragment, "order consistency ratio", that completes the phrase
            // begun by MiddleGroupHeaderPre.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "排序一致性比例";
                        break;
                    case "en-us":
                        i_content = "order consistency ratio";
                        break;
                    default:
                        i_content = "排序一致性比例";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 组合一致性检验结果_结合前两个生成的最终值_CombinConsistence
        /// </summary>
        public static string CombinConsistence
        {
            // Returns the combined consistency ratio formula as fixed display text. The property
            // computes nothing; the formula is only shown as words.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        // The Chinese and default branches hold the same formula string, while the
                        // English branch differs only in spacing around the operators.
                        i_content = "(CR = CI/RI + S(Dk*Ek)/S(Dk*RIk =0)";
                        break;
                    case "en-us":
                        i_content = "(CR = CI/ RI +S(Dk * Ek)/ S(Dk * RIk = 0)";
                        break;
                    default:
                        i_content = "(CR = CI/RI + S(Dk*Ek)/S(Dk*RIk =0)";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 主对角线第一行第一列-权重提取：准则层-组合一致性检验_第一行标题_TotalGroupHeader
        /// </summary>
        public static string MiddleFirstLine1
        {
            // Returns the same strings as FirstLine1 through a separate switch, for the first row,
            // first column of the criterion-layer combined consistency table.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "总排序随机一致性比例";
                        break;
                    case "en-us":
                        i_content = "The total ranking of the random consistency ratio";
                        break;
                    default:
                        i_content = "总排序随机一致性比例";
                        break;
                }
                return i_content;
            }
        }
        /// <summary>
        /// 主对角线第一行第二列-权重提取：准则层-组合一致性检验_第一行标题_TotalGroupHeader
        /// </summary>
        public static string MiddleFirstLine2
        {
            // Returns the same strings as FirstLine2, for the first row, second column of the
            // criterion-layer combined consistency table, with the usual fallback to Chinese for
            // unmatched cultures.
            get
            {
                string i_content = "";
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower())
                {
                    case "zh-cn":
                        i_content = "总排序一致性比例";
                        break;
                    case "en-us":
                        i_content = "The total rank of consistency ratio";
                        break;
                    default:
                        i_content = "总排序一致性比例";
                        break;
                }
                return i_content;
            }
        }       
    }
}
