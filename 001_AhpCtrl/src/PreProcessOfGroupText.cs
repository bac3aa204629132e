/*
 * Supplies short status and action texts used when checking order consistency of grouped matrices
 * and filling their missing data, each as a static read-only property. Every getter reads the
 * calling thread's current UI culture name, lowercases it and compares it with two exact names. A
 * lowercased "zh-cn" yields the Chinese text, and every other name yields the English text.
 * Nothing is cached and no state is shared, so a culture change on a thread shows up in the next
 * read on that thread, and two threads with different UI cultures can get different texts at once.
 */
using System;
using System.Threading;

namespace AhpCtrl
{
    /// <summary>
    /// 额外文本
    /// </summary>
    public class PreProcessOfGroupText
    {
        /// <summary>
        /// 达成
        /// </summary>
        public static string Meet
        {
            // Builds the text on every read, so a caller that stores the returned string keeps the
            // language that was current when it read it.
            get
            {
                // Lowercasing lets one comparison cover different casings, for example a culture
                // named "zh-CN" becomes "zh-cn" and takes the Chinese branch below.
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Meet";
                }
                // Only the whole name is compared, not a prefix. "zh-TW" lowercases to "zh-tw",
                // fails both tests and falls through to the English default.
                if (lower == "zh-cn")
                {
                    return "达成";
                }
                // Default for every culture not matched above, including all non-Chinese cultures.
                return "Meet";
            }
        }
        /// <summary>
        /// 未达成
        /// </summary>
        public static string Unmeet
        {
            // Uses the same culture test as Meet, so for a given thread the two status words
            // always come in the same language.
            get
            {
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Unmeet";
                }
                if (lower == "zh-cn")
                {
                    // Reached only when the lowercased UI culture name is exactly "zh-cn".
                    return "未达成";
                }
                return "Unmeet";
            }
        }

        /// <summary>
        /// 标记
        /// </summary>
        public static string Marked
        {
            // Marked and Unmarked are a pair of labels and follow the same culture rule as Meet,
            // so the state and its opposite never mix languages on one thread.
            get
            {
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Marked";
                }
                if (lower == "zh-cn")
                {
                    return "标记";
                }
                return "Marked";
            }
        }
        /// <summary>
        /// 取消标记
        /// </summary>
        public static string Unmarked
        {
            get
            {
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Unmarked";
                }
                if (lower == "zh-cn")
                {
                    return "取消标记";
                }
                // English default, also returned for the "zh" name tested first.
                return "Unmarked";
            }
        }

        /// <summary>
        /// 设置为不检查
        /// </summary>
        public static string SetToNoCheckConsistency
        {
            // Each read queries Thread.CurrentThread, so the result depends on the thread that
            // reads it, not the thread that set up the interface.
            get
            {
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Set to no check consistency";
                }
                if (lower == "zh-cn")
                {
                    return "设置为不检查";
                }
                return "Set to no check consistency";
            }
        }

        /// <summary>
        /// 不能计算原因次序一致性
        /// </summary>
        public static string CannotCalcCauseOrderConsistency
        {
            get
            {
                // The English texts in this class vary in form, since some end with a period and
                // some do not, so callers that join them must add their own separators.
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Cannot calc cause order consistency.";
                }
                if (lower == "zh-cn")
                {
                    return "不能计算原因次序一致性";
                }
                return "Cannot calc cause order consistency.";
            }
        }

        /// <summary>
        /// 无次序不一致
        /// </summary>
        public static string NoOrderUnconsistency
        {
            get
            {
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "No order unconsistency.";
                }
                if (lower == "zh-cn")
                {
                    // The Chinese text returned here carries no trailing punctuation, unlike the
                    // English default below.
                    return "无次序不一致";
                }
                return "No order unconsistency.";
            }
        }

        /// <summary>
        /// 标记为调整基
        /// </summary>
        public static string MarkAdjustBaseConsistency
        {
            get
            {
                // The culture name is taken from CurrentUICulture, not CurrentCulture, so the
                // number and date format setting has no effect on which text is returned.
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Mark adjust base.";
                }
                if (lower == "zh-cn")
                {
                    return "标记为调整基";
                }
                return "Mark adjust base.";
            }
        }

        /// <summary>
        /// 令调整基和原因关系矩阵不检查一致性
        /// </summary>
        public static string SetNoCheckOrderAndNoBaseInconsistency
        {
            get
            {
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Set AdjustBase and CauseValueMatrix no check consistency.";
                }
                if (lower == "zh-cn")
                {
                    // Returned for "zh-cn". Like the English text, it names both the adjust base
                    // and the cause relation matrix in one message.
                    return "令调整基和原因关系矩阵不检查一致性。";
                }
                return "Set AdjustBase and CauseValueMatrix no check consistency.";
            }
        }

        /// <summary>
        /// 不能确保所有专家满足一致性
        /// </summary>
        public static string CannotContinueOrderInConsist
        {
            get
            {
                // Uses the same culture test as every other property, so this text matches the
                // language of the status words read on the same thread.
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Can't ensure all experts consistency.";
                }
                if (lower == "zh-cn")
                {
                    return "不能确保所有专家满足一致性";
                }
                return "Can't ensure all experts consistency.";
            }
        }

        /// <summary>
        /// 原因关系矩阵中所有专家满足
        /// </summary>
        public static string MeetAll
        {
            get
            {
                // Reports that all experts satisfy consistency, the opposite outcome to
                // CannotContinueOrderInConsist above.
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Satisfied all experts.";
                }
                if (lower == "zh-cn")
                {
                    return "一致性满足所有专家。";
                }
                return "Satisfied all experts.";
            }
        }
        /// <summary>
        /// 未完成所有（次序）标记，无法补全数据
        /// </summary>
        public static string CannotContinueFillNotMeet
        {
            get
            {
                // The English and Chinese texts differ in length and punctuation, so any layout
                // that shows this message must allow for the longer English form.
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "The matrix has incomplete standard consistency markings and cannot fill data.";
                }
                if (lower == "zh-cn")
                {
                    return "矩阵中存在一致性未达成，无法补全数据。";
                }
                return "The matrix has incomplete standard consistency markings and cannot fill data.";
            }
        }
        /// <summary>
        /// 使用其他专家数据
        /// </summary>
        public static string FillByOtherExpertData
        {
            // FillByOtherExpertData and FillBySelf are the two fill options. Both use the same
            // culture rule, so they always appear in one language together.
            get
            {
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Fill with other experts' data";
                }
                if (lower == "zh-cn")
                {
                    return "使用其他专家数据补全。";
                }
                return "Fill with other experts' data";
            }
        }
        /// <summary>
        /// 使用平均化
        /// </summary>
        public static string FillBySelf
        {
            get
            {
                // Reading the culture inside the getter means switching CurrentUICulture before
                // showing the options is enough to change their language.
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Generate balanced numbers to fill.";
                }
                if (lower == "zh-cn")
                {
                    return "生成平均化数值填补补全。";
                }
                return "Generate balanced numbers to fill.";
            }
        }

        /// <summary>
        /// 不包含未完成也没有不可接受矩阵
        /// </summary>
        public static string NoIncompleteAndUnacceptableMatrix
        {
            get
            {
                string lower = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (lower == "zh")
                {
                    return "Matrix does not contain unfinished or unacceptable matrices .";
                }
                if (lower == "zh-cn")
                {
                    return "不包含未完成也没有不可接受矩阵。";
                }
                // English default. This text keeps a space before its final period exactly as
                // written, so code that compares against it must use the same string.
                return "Matrix does not contain unfinished or unacceptable matrices .";
            }
        }
    }
}
