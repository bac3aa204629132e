/*
 * Holds three public static, writable string fields, each set to its own field name.
 */
using System;

namespace AhpCtrl
{
    public class GroupMatrixItemExceptReason
    {
        public static String BigDiff = "BigDiff";
        public static String NA = "NA";
        public static String InCompatible = "InCompatible";
    };
}
