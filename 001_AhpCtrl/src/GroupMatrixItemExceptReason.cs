using System;

namespace AhpCtrl
{
    public class GroupMatrixItemExceptReason
    {
        public static String BigDiff;
        public static String NA;
        public static String InCompatible;
    };
}
