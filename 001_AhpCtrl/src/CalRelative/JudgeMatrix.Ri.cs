namespace AhpCtrl.CalRelative
{
    public partial class JudgeMatrix
    {
        /// <summary>
        /// 平均随机一致性指标RI(阶数1～15)，未给出RI表时使用
        /// </summary>
        private static readonly double[] DefaultRis =
        {
            0, 0, 0.58, 0.90, 1.12, 1.24, 1.32, 1.41, 1.45, 1.49, 1.51, 1.54, 1.56, 1.58, 1.59
        };

        /// <summary>
        /// 按阶数取随机一致性指标RI：有RI表时取表中值，否则取默认值；无效时返回-1
        /// </summary>
        /// <param name="n">矩阵阶数</param>
        public double GetRandomConsistenceIndexByOrder(int n)
        {
            if (this._RI != null)
            {
                return this._RI.GetRiByNFromMem(n);
            }
            return GetDefaultRi(n);
        }

        internal static double GetDefaultRi(int n)
        {
            if (n < 1 || n > DefaultRis.Length)
            {
                return -1;
            }
            return DefaultRis[n - 1];
        }

        /// <summary>
        /// 判断矩阵的一致性比率(和积法求权重)，无效时返回-1
        /// </summary>
        internal static double ConsistencyRatioOf(double[][] matrix)
        {
            int n = matrix.Length;
            double[] colSum = new double[n];
            double[] w = new double[n];
            double sum = 0, lambda = 0;
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    colSum[j] += matrix[i][j];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                    w[i] += matrix[i][j] / colSum[j];
                sum += w[i];
            }
            for (int i = 0; i < n; i++)
                w[i] /= sum;
            for (int i = 0; i < n; i++)
            {
                double aw = 0;
                for (int j = 0; j < n; j++)
                    aw += matrix[i][j] * w[j];
                lambda += aw / w[i];
            }
            lambda /= n;
            double ri = GetDefaultRi(n);
            if (ri == 0)
                return 0;
            if (ri < 0)
                return -1;
            return (lambda - n) / (n - 1) / ri;
        }
    }
}
