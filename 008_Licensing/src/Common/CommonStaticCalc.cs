/*
 * Shared calculation helpers. Str2Double reads a judgement value written as a number ("3", "0.25")
 * or as a fraction ("1/3"). Text that is neither throws FormatException, and callers catch it.
 */
using System;
using System.Globalization;

namespace Common
{
    public partial class CommonStaticCalc
    {
        /// <summary>
        /// 将数值或分数形式（如 1/3）的字符串转换为实数.
        /// </summary>
        /// <param name="str">数值字符串.</param>
        /// <returns>实数.</returns>
        public static double Str2Double(string str)
        {
            string text = str.Trim();
            int pos = text.IndexOf('/');
            if (pos < 0)
            {
                return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }

            double numerator = double.Parse(text.Substring(0, pos), NumberStyles.Float, CultureInfo.InvariantCulture);
            double denominator = double.Parse(text.Substring(pos + 1), NumberStyles.Float, CultureInfo.InvariantCulture);
            return numerator / denominator;
        }
    }
}
