/*
 * Holds compile-time integer limits named by tier prefix (Free, Personal, Standard, Professional)
 * for item counts and layer counts, plus one warning threshold. The class only stores the values
 * and never compares anything against them.
 */
namespace AhpCtrl
{
    public class AmountRestrict
    {
        /// <summary>
        /// 0xffff is 65535. The Personal, Standard and Professional mid-layer item limits share
        /// this value, while the Free ones are 3 and 10.
        /// </summary>
        public const int ProfessionalMaxItemsNumberOfBottomLay = 0xffff;
        public const int FreeMaxItemsNumberOfBottomLay_11 = 3;
        public const int PersonalMaxItemsNumberOfMidLay = 0xffff;
        public const int StandardMaxItemsNumberOfMidLay = 0xffff;
        public const int ProfessionalMaxItemsNumberOfMidLay = 0xffff;
        /// <summary>
        /// Because these are const, their values are copied into calling code at compile time, so
        /// changing one means rebuilding the code that uses it.
        /// </summary>
        public const int FreeMaxItemsNumberOfMidLay_11 = 10;
        public const int FreeMaxNumberOfMidLay = 3;
        public const int PersonalMaxNumberOfMidLay = 99;
        public const int StandardMaxNumberOfMidLay = 99;
        public const int ProfessionalMaxNumberOfMidLay = 99;
        /// <summary>
        /// The _11 Free variants are tighter: 2 mid layers here against 3 for
        /// FreeMaxNumberOfMidLay.
        /// </summary>
        public const int FreeMaxNumberOfMidLay_11 = 2;
        public const int FreeMaxNumberOfChild = 100;
        public const int PersonalMaxNumberOfChild = 100;
        public const int StandardMaxNumberOfChild = 100;
        public const int ProfessionalMaxNumberOfChild = 100;
        public const int FreeMaxItemsNumberOfMidLay = 20;
        /// <summary>
        /// 0xff is 255, far below the 65535 of the tier-specific mid-layer item limits.
        /// </summary>
        public const int MaxItemsNumberOfMidLay = 0xff;
        public const int WarningNumberOfChildItem = 9;
    }
}
