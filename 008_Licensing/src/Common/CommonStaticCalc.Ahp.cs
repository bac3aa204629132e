namespace Common
{
    public partial class CommonStaticCalc
    {
        /// <summary>
        /// 1-9标度的整数判断值(2～9，1，-2～-9)转换为实数：k为k，-k为1/k
        /// </summary>
        public static double GetDoubleByIntValue(int value)
        {
            if (value < 0)
            {
                return 1.0 / -value;
            }
            return value;
        }
    }
}
