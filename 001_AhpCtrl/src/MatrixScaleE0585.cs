/*
 * Builds an exponential scale. Scale1 is 1.0 and ScaleK equals e^(0.2*(K-1)) for K from 2 to 9, so
 * each step multiplies by e^0.2, about 1.2214. ScaleNK is the reciprocal of ScaleK. The static
 * constructor computes the values with Math.Exp once, before the class is first accessed.
 */
namespace AhpCtrl
{
    using System;

    public class MatrixScaleE0585
    {
        public const double Scale1 = 1.0;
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

        static MatrixScaleE0585()
        {
            Scale2 = Math.Exp(0.2);
            Scale3 = Math.Exp(0.4);
            Scale4 = Math.Exp(0.6);
            Scale5 = Math.Exp(0.8);
            // The midpoint of the scale equals e, about 2.718, and Scale9 = e^1.6 is about 4.953.
            Scale6 = Math.Exp(1.0);
            Scale7 = Math.Exp(1.2);
            Scale8 = Math.Exp(1.4);
            Scale9 = Math.Exp(1.6);
            // Each reciprocal calls Math.Exp again instead of reading ScaleK. For example, ScaleN9
            // = 1/e^1.6 is about 0.2019.
            ScaleN2 = 1.0 / Math.Exp(0.2);
            ScaleN3 = 1.0 / Math.Exp(0.4);
            ScaleN4 = 1.0 / Math.Exp(0.6);
            ScaleN5 = 1.0 / Math.Exp(0.8);
            ScaleN6 = 1.0 / Math.Exp(1.0);
            ScaleN7 = 1.0 / Math.Exp(1.2);
            ScaleN8 = 1.0 / Math.Exp(1.4);
            ScaleN9 = 1.0 / Math.Exp(1.6);
        }
    }
}
