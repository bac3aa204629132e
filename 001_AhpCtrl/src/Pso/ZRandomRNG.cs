using System;

namespace AhpCtrl.Pso
{
    /// <summary>
    /// 粒子群算法使用的随机数
    /// </summary>
    public static class ZRandomRNG
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// [min, max) 上均匀分布的随机数，保留precision位小数
        /// </summary>
        public static double DoubleRandUniform(double min, double max, int precision)
        {
            double r;
            lock (random)
            {
                r = random.NextDouble();
            }
            return Math.Round(min + r * (max - min), precision);
        }

        /// <summary>
        /// n个[0, 1)上均匀分布的随机数，保留precision位小数
        /// </summary>
        public static double[] DoubleRandMulti(int n, int precision)
        {
            double[] values = new double[n];
            for (int i = 0; i < n; i++)
            {
                values[i] = DoubleRandUniform(0, 1.0, precision);
            }
            return values;
        }
    }
}
