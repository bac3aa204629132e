/*
 * Converts pairwise-comparison values between the 1/9–9 ratio scale and a mark scale from -8 to 8,
 * in both directions, from doubles or strings. Both directions use Scale129Values, where index i
 * holds the ratio for mark 8-i, so 9 is mark 8, 1 is mark 0 and 1/9 is mark -8. Ratios of 1 and
 * above map linearly. Below 1, the private helpers either match a table entry within
 * GroupMatrixItemValue.DoubleMinToIgnore or interpolate between the two neighbouring entries.
 * Inputs past either end are clamped.
 */
using System;

using Common;

namespace AhpCtrl.CalRelative
{
    /// <summary>
    /// 数值1-9和数值1/9-9打标记的数学运算
    /// </summary>
    public class EvenAnd129Converter
    {
        /// <summary>
        /// 1/9-9标度的标准值，下标i对应的打标记数值为8-i
        /// </summary>
        private static readonly double[] Scale129Values =
        {
            9d, 8d, 7d, 6d, 5d, 4d, 3d, 2d, 1d,
            1d / 2d, 1d / 3d, 1d / 4d, 1d / 5d, 1d / 6d, 1d / 7d, 1d / 8d, 1d / 9d
        };

        #region 数值1-9和数值1/9-9打标记的数学运算

        /// <summary>
        /// 根据1/9-9标度获取1-9标度
        /// </summary>
        /// <param name="double129">1/9-9标度的值</param>
        /// <returns>1-9标度实数返回</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetEvenFrom129(double double129)
        {
            // A NaN input fails every comparison below and so returns this 0.
            double even = 0d;
            if (double129 >= 9d)
            {
                even = 8d;
            }
            else if (double129 >= 1d)
            {
                // Maps ratios 1..9 onto marks 0..8, e.g. 4 gives 3; ratios of 9 and above were
                // already clamped to 8.
                even = double129 - 1d;
            }
            else if (double129 >= 1d / 9d)
            {
                double standardEven;
                // A value within tolerance of a table entry takes that entry's mark directly, so
                // 1/3 gives exactly -2.
                if (TryGetEvenOfScaleValue(double129, out standardEven))
                {
                    even = standardEven;
                }
                else
                {
                    // Both bounds come from the same bracket over indices 9..16. The input here
                    // lies in [1/9, 1) and matches no entry, so a bracket is always found.
                    double lower = GetLowerScaleValue(double129);
                    double upper = GetUpperScaleValue(double129);
                    // Interpolates linearly from the lower entry's mark. For example, 0.75 lies
                    // between 1/2 (mark -1) and 1, giving -1 + 0.25/0.5 = -0.5.
                    even = GetEvenOfScaleValue(lower) + (double129 - lower) / (upper - lower);
                }
            }
            else if (double129 < 1d / 9d)
            {
                even = -8d;
            }
            return even;
        }

        /// <summary>
        /// 根据1/9-9标度获取1-9标度
        /// </summary>
        /// <param name="str129">字符串类型</param>
        /// <returns>1-9标度实数返回</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double GetEvenFrom129(string str129)
        {
            // Parsing is left to CommonStaticCalc.Str2Double; the number then follows the double
            // overload.
            return EvenAnd129Converter.GetEvenFrom129(CommonStaticCalc.Str2Double(str129));
        }

        /// <summary>
        /// 根据1-9标度获取1/9-9标度
        /// </summary>
        /// <param name="strEven">本身为1-9标度的字符串类型</param>
        /// <returns>1/9-9标度的值</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double Get129FromEven(string strEven)
        {
            // Parses through CommonStaticCalc.Str2Double, then follows the double overload.
            return EvenAnd129Converter.Get129FromEven(CommonStaticCalc.Str2Double(strEven));
        }

        /// <summary>
        /// 根据1-9标度获取1/9-9标度
        /// </summary>
        /// <param name="doubleEven">1-9标度的值</param>
        /// <returns>1/9-9标度的值</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double Get129FromEven(double doubleEven)
        {
            // A NaN mark fails every comparison below and returns this 0.
            double value129 = 0d;
            // The cast truncates toward zero, so a negative mark has a zero or negative fraction,
            // e.g. -2.5 gives -0.5.
            double fraction = doubleEven - (int)doubleEven;
            if (doubleEven >= 8d)
            {
                value129 = 9d;
            }
            else if (doubleEven >= 0d)
            {
                // Marks 0..8 map to ratios 1..9, e.g. 3 gives 4.
                value129 = doubleEven + 1d;
            }
            else if (doubleEven >= -8d)
            {
                int even;
                // Whole marks within tolerance read the table directly, e.g. -2 gives 1/3.
                if (TryGetIntegerEven(doubleEven, out even))
                {
                    value129 = GetScaleValueOfEven(even);
                }
                else
                {
                    // Floor picks the mark just below, so lower is the smaller ratio; -2.5 uses
                    // marks -3 (1/4) and -2 (1/3).
                    double lower = GetScaleValueOfEven((int)Math.Floor(doubleEven));
                    double upper = GetScaleValueOfEven((int)Math.Floor(doubleEven) + 1);
                    // Because the fraction is negative, this steps down from upper. For example,
                    // -2.5 gives 1/3 - 0.5·(1/12) = 7/24, and GetEvenFrom129 maps 7/24 back to
                    // -2.5.
                    value129 = upper + fraction * (upper - lower);
                }
            }
            else if (doubleEven < -8d)
            {
                value129 = 1d / 9d;
            }
            return value129;
        }
        #endregion

        #region 映射函数

        /// <summary>
        /// 判断是否为1/9-9标度的标准值，是则求出打标记的数值
        /// </summary>
        /// <param name="value129">1/9-9标度的值</param>
        /// <param name="even">打标记的数值</param>
        /// <returns>是否为标准值</returns>
        private static bool TryGetEvenOfScaleValue(double value129, out double even)
        {
            for (int i = 0; i < Scale129Values.Length; i++)
            {
                if (Math.Abs(value129 - Scale129Values[i]) < GroupMatrixItemValue.DoubleMinToIgnore)
                {
                    // Looks the value up a second time to turn the matching index into its mark.
                    even = GetEvenOfScaleValue(value129);
                    return true;
                }
            }
            // On failure the out value is the tolerance constant, not a mark, so only the return
            // value says whether it can be used.
            even = GroupMatrixItemValue.DoubleMinToIgnore;
            return false;
        }

        /// <summary>
        /// 根据正常数值求出打标记的数值
        /// </summary>
        /// <param name="value129">正常数值</param>
        /// <returns>打标记的数值，非标准值返回9999</returns>
        private static double GetEvenOfScaleValue(double value129)
        {
            for (int i = 0; i < Scale129Values.Length; i++)
            {
                if (Math.Abs(value129 - Scale129Values[i]) < GroupMatrixItemValue.DoubleMinToIgnore)
                {
                    // Index 0 (9) gives 8, index 8 (1) gives 0, and index 16 (1/9) gives -8.
                    return 8d - i;
                }
            }
            return 9999d;
        }

        /// <summary>
        /// 求出1/9-1区间内数值所在区间的下界
        /// </summary>
        /// <param name="value129">原始数</param>
        /// <returns>区间下界，不在区间内返回-1</returns>
        private static double GetLowerScaleValue(double value129)
        {
            // Starting at index 9 searches only the entries below 1. Each bracket is [entry, next
            // larger entry), so 0.3 falls in [1/4, 1/3).
            for (int i = 9; i < Scale129Values.Length; i++)
            {
                if (value129 >= Scale129Values[i] && value129 < Scale129Values[i - 1])
                {
                    return Scale129Values[i];
                }
            }
            return -1d;
        }

        /// <summary>
        /// 求出1/9-1区间内数值所在区间的上界
        /// </summary>
        /// <param name="value129">原始数</param>
        /// <returns>区间上界，不在区间内返回-1</returns>
        private static double GetUpperScaleValue(double value129)
        {
            // Uses the same bracket test as GetLowerScaleValue but returns the larger end, so the
            // two results describe one interval.
            for (int i = 9; i < Scale129Values.Length; i++)
            {
                if (value129 >= Scale129Values[i] && value129 < Scale129Values[i - 1])
                {
                    return Scale129Values[i - 1];
                }
            }
            return -1d;
        }

        /// <summary>
        /// 判断是否为-8到8之间的整数
        /// </summary>
        /// <param name="doubleEven">打标记的数值</param>
        /// <param name="even">对应的整数，不是则为9999</param>
        /// <returns>是否为整数</returns>
        private static bool TryGetIntegerEven(double doubleEven, out int even)
        {
            // Checks each integer from 8 down to -8 against the tolerance and returns the first
            // match.
            for (int i = 8; i >= -8; i--)
            {
                if (Math.Abs(doubleEven - i) < GroupMatrixItemValue.DoubleMinToIgnore)
                {
                    even = i;
                    return true;
                }
            }
            even = 9999;
            return false;
        }

        /// <summary>
        /// 调用映射值
        /// </summary>
        /// <param name="even">打标记的整数</param>
        /// <returns>1/9-9标度的值，超出范围返回1</returns>
        private static double GetScaleValueOfEven(int even)
        {
            if (even >= -8 && even <= 8)
            {
                // Reverses the table rule i = 8 - mark: mark 8 reads index 0 (9) and mark -8 reads
                // index 16 (1/9).
                return Scale129Values[8 - even];
            }
            return 1d;
        }
        #endregion
    }
}
