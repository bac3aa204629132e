/*
 * Provides user-facing failure messages for matrix adjustment and filling, localized by the
 * current thread's UI culture. Each static property reads the culture name on every access,
 * lowercases it, and returns Chinese text for "zh-cn". Every other culture gets English text.
 * Nothing is cached, so changing CurrentUICulture affects the next read.
 */
using System;
using System.Threading;

namespace AhpCtrl
{
    public class AdjustOrFillFailedMessage
    {
        public static string AdjFailedUsingChangeMinAlgorithm
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name;
                // Lowercasing makes the match case-insensitive, so "zh-CN" becomes "zh-cn" and
                // selects the Chinese text.
                str = str.ToLower();
                if (str == "zh-cn")
                {
                    return "通过较小的修正值未能校正一致性比例，在其他位置寻找调整位置?";
                }
                else if (str == "en-us")
                {
                    return "Can't adjust the CR with the small value, find another position to adjust?";
                }
                // Cultures other than the two named ones, such as "fr-FR", fall back to the same
                // English text as "en-us".
                return "Can't adjust the CR with the small value, find another position to adjust?";
            }
        }

        public static string FillFailed
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name;
                str = str.ToLower();
                if (str == "zh-cn")
                {
                    return "填充过程未能得到符合要求的矩阵，请查看填充矩阵的数据是否不正确!";
                }
                else if (str == "en-us")
                {
                    return "can't fill the lack matrix to meet the requirement, check whether the data to fill the lack matrix is not correct!";
                }
                // The fallback repeats the "en-us" text, as in the other properties.
                return "can't fill the lack matrix to meet the requirement, check whether the data to fill the lack matrix is not correct!";
            }
        }

        public static string AccpetableMatrixCannotAdjust
        {
            get
            {
                string str = Thread.CurrentThread.CurrentUICulture.Name;
                str = str.ToLower();
                if (str == "zh-cn")
                {
                    return "该矩阵满足一致性要求，不需要调整?";
                }
                else if (str == "en-us")
                {
                    return "The matrix already meets the consistency requirement, can't be adjusted?";
                }
                return "The matrix already meets the consistency requirement, can't be adjusted?";
            }
        }
    }
}
