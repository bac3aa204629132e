/*
 * Holds two integer fields set to 9999 and one small double threshold, all writable statics.
 */
namespace AhpCtrl
{
    public class GroupMatrixItemValue
    {
        public static int InvalidateIntegerValue = 9999;
        public static int InvalidateDoubleValue = 9999;
        public static double DoubleMinToIgnore = 0.00006;
    };
}
