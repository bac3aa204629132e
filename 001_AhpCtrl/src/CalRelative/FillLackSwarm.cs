using System;
using System.Collections.Generic;
using AhpCtrl.Pso;

namespace AhpCtrl.CalRelative
{
    /// <summary>
    /// 用粒子群算法把判断矩阵中缺失的判断(-1)补为标度值(不带小数的标度)，使一致性比率最小
    /// </summary>
    public class FillLackSwarm
    {
        private double[][] matrix;
        private List<PositionOfMatrix> positions = new List<PositionOfMatrix>();
        private bool e0585;
        private InParaPso input = new InParaPso();
        private double consistence = -1;
        private object resultMatrix;

        public FillLackSwarm(double[][] matrix, int populationSize, int maxGenerations, int maxGensNoImprove, double c1, double c2,
            double maxSpeed, double[] upper, double[] lower, int precision)
        {
            this.matrix = matrix;
            int n = matrix.Length;
            for (int i = 0; i < n - 1; i++)
                for (int j = i + 1; j < n; j++)
                    if (-1d == matrix[i][j])
                        positions.Add(new PositionOfMatrix { Row = i, Column = j });

            this.e0585 = upper.Length > 0 && Math.Abs(upper[0] - MatrixScaleE0585.Scale9) < 1e-9;
            input.Dimense = positions.Count;
            input.PopNumber = populationSize;
            input.MaxGen = maxGenerations;
            input.MaxNoImprove = maxGensNoImprove;
            input.MaxNoImproveStop = true;
            input.C1 = c1;
            input.C2 = c2;
            input.SpdMax = maxSpeed;
            input.ValMin = -8;
            input.ValMax = 8;
            input.UseBreakCondition = false;
            input.FitnessFun = new FitnessFuncDelegate(this.Fitness);
        }

        /// <summary>
        /// 补足后矩阵的一致性比率
        /// </summary>
        public double Consistence
        {
            get { return this.consistence; }
        }

        /// <summary>
        /// 补足后的矩阵(object[]，每个元素为一行double[])
        /// </summary>
        public object ResultMatrix
        {
            get { return this.resultMatrix; }
        }

        public void Start()
        {
            double[] best = new double[0];
            if (positions.Count > 0)
            {
                global::AhpCtrl.Pso.Pso pso = new global::AhpCtrl.Pso.Pso(input, JudgeMatrix.ShippedRi);
                pso.Start();
                best = pso.Result.BestParticle;
            }
            double[][] filled = this.Fill(best);
            this.consistence = PsoAhp.ConsistencyRatio(filled.Length, filled, null, JudgeMatrix.ShippedRi);
            object[] rows = new object[filled.Length];
            for (int i = 0; i < filled.Length; i++)
                rows[i] = filled[i];
            this.resultMatrix = rows;
        }

        private double ScaleValue(double even)
        {
            int k = (int)Math.Round(Math.Max(-8, Math.Min(8, even)));
            if (e0585)
                return Math.Exp(0.2 * k);
            return k >= 0 ? k + 1 : 1d / (1 - k);
        }

        private double[][] Fill(double[] particle)
        {
            int n = matrix.Length;
            double[][] m = new double[n][];
            for (int i = 0; i < n; i++)
                m[i] = (double[])matrix[i].Clone();
            for (int k = 0; k < positions.Count; k++)
            {
                PositionOfMatrix pos = positions[k];
                m[pos.Row][pos.Column] = ScaleValue(particle[k]);
                m[pos.Column][pos.Row] = 1d / m[pos.Row][pos.Column];
            }
            return m;
        }

        private double Fitness(int dimense, object particle, object data, object ris)
        {
            return PsoAhp.ConsistencyRatio(matrix.Length, this.Fill((double[])particle), null, ris);
        }
    }
}
