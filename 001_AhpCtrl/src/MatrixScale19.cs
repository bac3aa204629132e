/*
 * Defines a ratio scale from 1 to 9 and its reciprocals. Scale1 is a constant 1.0, ScaleK holds K
 * and ScaleNK holds 1/K for K from 2 to 9. The static constructor sets these values once, before
 * the class is first used.
 */
namespace AhpCtrl
{
    public class MatrixScale19
    {
        public const double Scale1 = 1.0;
        /// <summary>
        /// These are mutable static fields rather than constants, so any code can overwrite one and
        /// every later reader sees the new value.
        /// </summary>
        public static double Scale2;
        public static double Scale3;
        public static double Scale4;
        public static double Scale5;
        public static double Scale6;
        public static double Scale7;
        public static double Scale8;
        public static double Scale9;
        public static double ScaleN2;
        public static double ScaleN3;
        public static double ScaleN4;
        public static double ScaleN5;
        public static double ScaleN6;
        public static double ScaleN7;
        public static double ScaleN8;
        public static double ScaleN9;

        static MatrixScale19()
        {
            Scale2 = 2.0;
            Scale3 = 3.0;
            Scale4 = 4.0;
            Scale5 = 5.0;
            Scale6 = 6.0;
            Scale7 = 7.0;
            Scale8 = 8.0;
            Scale9 = 9.0;
            ScaleN2 = 0.5;
            // This literal is the nearest double to 1/3, not an exact third, and the same holds
            // for 1/6, 1/7 and 1/9.
            ScaleN3 = 0.3333333333333333;
            ScaleN4 = 0.25;
            ScaleN5 = 0.2;
            ScaleN6 = 0.16666666666666666;
            ScaleN7 = 0.14285714285714285;
            ScaleN8 = 0.125;
            ScaleN9 = 0.1111111111111111;
        }
    }
}
