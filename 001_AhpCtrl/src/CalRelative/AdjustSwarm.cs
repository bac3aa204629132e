using System;
using AhpCtrl.Pso;

namespace AhpCtrl.CalRelative
{
    /// <summary>
    /// 区间数调整：用粒子群算法在[-b, b](1-9标记值)的区间内调整判断值，使调整量最小且一致性比率满足要求
    /// </summary>
    public class AdjustSwarm
    {
        private double[][] matrix;
        private PositionOfMatrix[] positions;
        private double weightForConsistence;
        private double maxConsistenceScale;
        private InParaPso input = new InParaPso();
        private double consistence = -1;
        private object resultMatrix;

        public AdjustSwarm(double[][] matrix, int populationSize, int maxGenerations, int maxGensNoImprove, double c1, double c2,
            double maxSpeed, double b, int precision, double weightForConsistence, double maxConsistenceScale)
        {
            this.matrix = matrix;
            this.weightForConsistence = weightForConsistence;
            this.maxConsistenceScale = maxConsistenceScale;
            int n = matrix.Length;
            positions = new PositionOfMatrix[n * (n - 1) / 2];
            int p = 0;
            for (int i = 0; i < n - 1; i++)
                for (int j = i + 1; j < n; j++)
                    positions[p++] = new PositionOfMatrix { Row = i, Column = j };

            input.Dimense = positions.Length;
            input.PopNumber = populationSize;
            input.MaxGen = maxGenerations;
            input.MaxNoImprove = maxGensNoImprove;
            input.MaxNoImproveStop = true;
            input.C1 = c1;
            input.C2 = c2;
            input.SpdMax = maxSpeed;
            input.ValMin = -b;
            input.ValMax = b;
            input.UseBreakCondition = false;
            input.FitnessFun = new FitnessFuncDelegate(this.Fitness);
        }

        /// <summary>
        /// 调整后矩阵的一致性比率
        /// </summary>
        public double Consistence
        {
            get { return this.consistence; }
        }

        /// <summary>
        /// 调整后的矩阵(object[]，每个元素为一行double[])
        /// </summary>
        public object ResultMatrix
        {
            get { return this.resultMatrix; }
        }

        public void Start()
        {
            double[][] adjusted = this.Adjust(new double[positions.Length]);
            if (positions.Length > 0)
            {
                global::AhpCtrl.Pso.Pso pso = new global::AhpCtrl.Pso.Pso(input, JudgeMatrix.ShippedRi);
                pso.Start();
                adjusted = this.Adjust(pso.Result.BestParticle);
            }
            this.consistence = PsoAhp.ConsistencyRatio(adjusted.Length, adjusted, null, JudgeMatrix.ShippedRi);
            object[] rows = new object[adjusted.Length];
            for (int i = 0; i < adjusted.Length; i++)
                rows[i] = adjusted[i];
            this.resultMatrix = rows;
        }

        private double[][] Adjust(double[] delta)
        {
            int n = matrix.Length;
            double[][] m = new double[n][];
            for (int i = 0; i < n; i++)
                m[i] = (double[])matrix[i].Clone();
            for (int k = 0; k < positions.Length; k++)
            {
                PositionOfMatrix pos = positions[k];
                double even = EvenAnd129Converter.GetEvenFrom129(matrix[pos.Row][pos.Column]) + delta[k];
                m[pos.Row][pos.Column] = EvenAnd129Converter.Get129FromEven(Math.Max(-8, Math.Min(8, even)));
                m[pos.Column][pos.Row] = 1d / m[pos.Row][pos.Column];
            }
            return m;
        }

        private double Fitness(int dimense, object particle, object data, object ris)
        {
            double[] delta = (double[])particle;
            double sum = 0;
            for (int i = 0; i < delta.Length; i++)
                sum += Math.Abs(delta[i]);
            double cr = PsoAhp.ConsistencyRatio(matrix.Length, this.Adjust(delta), null, ris);
            double penalty = cr >= maxConsistenceScale ? weightForConsistence * cr : 0;
            return sum / delta.Length + penalty;
        }
    }
}
