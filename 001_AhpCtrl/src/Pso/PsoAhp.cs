/*
 * Uses particle swarm optimisation on an AHP pairwise comparison (judgment) matrix in two ways. It
 * can add small corrections to known entries, or it can choose values for unknown upper-triangle
 * entries (those >= 9999); in both cases the result is written into the caller's matrix and its
 * consistency ratio is returned. Each public entry point records the cells to optimise in a
 * PsoAhpAdjustFillData and sizes the swarm from the cell count and precision. It then runs Pso
 * with a fitness delegate and applies the best particle, mirroring each cell as a reciprocal.
 * Fitness functions work on a fresh copy of data.MatrixData, which is the caller's array, so that
 * array must stay unchanged until Start returns. ConsistencyRatio is shared by every path and
 * turns the matrix into weights, lambda max, CI and finally CI / RI.
 */
using System;
using AhpCtrl.CalRelative;

namespace AhpCtrl.Pso
{
    /// <summary>
    /// 粒子群优化的算法
    /// </summary>
    public class PsoAhp
    {
        /// <summary>
        /// 调整判断矩阵时的种群规模
        /// </summary>
        private static int CalPopNumber(int dimense, int precision)
        {
            // The precision factor is clamped to 1..5 and multiplies 20 particles per optimised
            // cell. For example, 3 cells at precision 2 give 120 particles, while 10 cells at
            // precision 9 give 20*10*5 = 1000.
            int factor;
            if (precision < 1)
            {
                factor = 1;
            }
            else if (precision > 5)
            {
                factor = 5;
            }
            else
            {
                factor = precision;
            }
            int pop_number = 20 * dimense * factor;
            // Adjusting caps the swarm at 1000 particles, whereas CalFillPopNumber has no cap.
            if (pop_number > 1000)
            {
                pop_number = 1000;
            }
            return pop_number;
        }

        /// <summary>
        /// 调整判断矩阵时返回最大的演化代数
        /// </summary>
        private static int CalMaxGen(int dimense, int precision)
        {
            int factor;
            if (precision < 1)
            {
                factor = 1;
            }
            else if (precision > 5)
            {
                factor = 5;
            }
            else
            {
                factor = precision;
            }
            // Uses the same clamping but allows 25 generations per cell. For example, 3 cells at
            // precision 2 give 150 generations, also capped at 1000.
            int max_gen = 25 * dimense * factor;
            if (max_gen > 1000)
            {
                max_gen = 1000;
            }
            return max_gen;
        }

        //只填充矩阵时的情况
        //当只是由已知数据填充判断矩阵时，dimense的含义是未知元素的个数
        private static int CalFillPopNumber(int dimense, int precision)
        {
            // Here dimense counts unknown cells rather than matrix order, and the result is not
            // capped. For example, 12 unknowns at precision 5 give 1200 particles.
            int factor;
            if (precision < 1)
            {
                factor = 1;
            }
            else if (precision > 5)
            {
                factor = 5;
            }
            else
            {
                factor = precision;
            }
            return 20 * dimense * factor;
        }

        /// <summary>
        /// 填充判断矩阵时返回最大的演化代数
        /// </summary>
        private static int CalFillMaxGen(int dimense, int precision)
        {
            int factor;
            if (precision < 1)
            {
                factor = 1;
            }
            else if (precision > 5)
            {
                factor = 5;
            }
            else
            {
                factor = precision;
            }
            // Filling allows 50 generations per unknown cell, twice the adjusting rate, with no
            // cap. For example, 2 unknowns at precision 3 give 300.
            return 50 * dimense * factor;
        }

        /// <summary>
        /// 用粒子群算法调整判断矩阵的元素，返回调整后判断矩阵的一致性比率
        /// </summary>
        /// <param name="dimense">矩阵的维度</param>
        /// <param name="matrix_in">判断矩阵，调整结果写回此矩阵</param>
        /// <param name="val_max"></param>
        /// <param name="val_min"></param>
        /// <param name="weights">不为null时保存计算得到的权重</param>
        /// <param name="precision"></param>
        /// <param name="scale_type"></param>
        /// <param name="pso_c1"></param>
        /// <param name="pso_c2"></param>
        /// <param name="break_condition"></param>
        /// <param name="ris"></param>
        public static double MatrixPsoAdjust(int dimense,
                                             double[][] matrix_in,
                                             double val_max,
                                             double val_min,
                                             double[] weights,
                                             int precision,
                                             PsoScaleType scale_type,
                                             double pso_c1,
                                             double pso_c2,
                                             double break_condition,
                                             Ri ris)
        {
            InParaPso m_input = new InParaPso();
            m_input.C1 = pso_c1;
            m_input.C2 = pso_c2;
            m_input.MaxNoImproveStop = true;
            m_input.ValMax = val_max;
            m_input.ValMin = val_min;
            // The speed limit is a tenth of the value span, so bounds of -1..1 give 0.2.
            m_input.SpdMax = (val_max - val_min) / 10;
            m_input.FitnessFun = new FitnessFuncDelegate(AdjustFitness);
            // break_condition is stored, but the flag is off here, while MatrixPsoFill turns it
            // on.
            m_input.UseBreakCondition = false;
            m_input.BreakCondition = break_condition;

            PsoAhpAdjustFillData data = new PsoAhpAdjustFillData();
            data.MatrixData = matrix_in;
            data.InnerPrecision = precision;
            data.InnerPsoC1 = pso_c1;
            data.InnerPsoC2 = pso_c2;

            //需要调整的元素个数
            int nCount = 0;
            // Assumes a reciprocal matrix, so each off-diagonal pair not equal to 1 has exactly
            // one entry above 1 and is counted once. Pairs equal to 1 are never adjusted under
            // this scale.
            if (PsoScaleType.Reciprocal == scale_type)
            {
                for (int i = 0; i < dimense; i++)
                {
                    for (int j = 0; j < dimense; j++)
                    {
                        if (matrix_in[i][j] > 1)
                        {
                            nCount++;
                        }
                    }
                }
            }
            else if (PsoScaleType.Difference == scale_type || PsoScaleType.EqualsNotOne == scale_type)
            {
                // Every upper-triangle pair is optimised, n(n-1)/2 cells; for example, order 4
                // gives 6.
                nCount = dimense * (dimense - 1) / 2;
            }

            // All slots are created before recording because the recording loop only sets Row and
            // Column.
            data.Position = new PositionOfMatrix[nCount];
            for (int i = 0; i < nCount; i++)
            {
                data.Position[i] = new PositionOfMatrix();
            }

            m_input.Dimense = nCount;
            m_input.PopNumber = CalPopNumber(m_input.Dimense, precision);
            m_input.MaxGen = CalMaxGen(m_input.Dimense, precision);
            // The no-improvement limit equals the generation limit.
            m_input.MaxNoImprove = m_input.MaxGen;
            data.DimenseMatrix = dimense;
            data.DimenseOptimize = m_input.Dimense;

            //记录需要调整的元素的位置
            int nPos = 0;
            // The recording loops must visit cells in the same order on every call, because
            // particle index k is bound to Position[k] by every fitness evaluation and by the
            // final write-back.
            if (PsoScaleType.Reciprocal == scale_type)
            {
                for (int i = 0; i < dimense - 1; i++)
                {
                    for (int j = i + 1; j < dimense; j++)
                    {
                        // The larger entry of each pair is always stored as (Row, Column), so the
                        // correction is added to it and the smaller entry is rebuilt as its
                        // reciprocal. For example, a[0][2] = 1/3 records Row 2, Column 0, where
                        // the value is 3.
                        if (matrix_in[i][j] > 1)
                        {
                            data.Position[nPos].Row = i;
                            data.Position[nPos].Column = j;
                            nPos++;
                        }
                        else if (matrix_in[i][j] < 1)
                        {
                            data.Position[nPos].Row = j;
                            data.Position[nPos].Column = i;
                            nPos++;
                        }
                    }
                }
            }
            else if (PsoScaleType.Difference == scale_type || PsoScaleType.EqualsNotOne == scale_type)
            {
                for (int i = 0; i < dimense - 1; i++)
                {
                    for (int j = i + 1; j < dimense; j++)
                    {
                        data.Position[nPos].Row = i;
                        data.Position[nPos].Column = j;
                        nPos++;
                    }
                }
            }

            m_input.FitnessData = data;

            //所有的准备  开始计算！
            Pso pso = new Pso(m_input, ris);
            // The search calls AdjustFitness repeatedly, reading matrix_in through data.MatrixData
            // without changing it.
            pso.Start();
            OutParaPso result = pso.Result;
            double[] best_particle = result.BestParticle;

            for (int i = 0; i < m_input.Dimense; i++)
            {
                PositionOfMatrix pos = data.Position[i];
                // Best deltas are applied once. For example, a[0][1] = 3 with delta -0.5 becomes
                // 2.5, and a[1][0] becomes 0.4.
                matrix_in[pos.Row][pos.Column] = matrix_in[pos.Row][pos.Column] + best_particle[i];
                matrix_in[pos.Column][pos.Row] = 1 / matrix_in[pos.Row][pos.Column];
            }

            // weights is filled here when non-null, and clearing MatrixData afterwards drops the
            // data object's reference to the caller's matrix.
            double cr = ConsistencyRatio(data.DimenseMatrix, matrix_in, weights, ris);
            data.MatrixData = null;
            return cr;
        }

        /// <summary>
        /// 用粒子群算法填充判断矩阵中的未知元素（值不小于9999的元素），返回填充后判断矩阵的一致性比率
        /// </summary>
        public static double MatrixPsoFill(int dimense,
                                           double[][] matrix_in,
                                           double val_max,
                                           double val_min,
                                           double[] weights,
                                           int precision,
                                           double pso_c1,
                                           double pso_c2,
                                           double break_condition,
                                           Ri ris)
        {
            InParaPso m_input = new InParaPso();
            m_input.MaxNoImproveStop = true;
            m_input.ValMax = val_max;
            m_input.ValMin = val_min;
            m_input.SpdMax = (val_max - val_min) / 10;
            m_input.FitnessFun = new FitnessFuncDelegate(FillFitness);
            // Unlike adjusting, the break condition is switched on for filling.
            m_input.UseBreakCondition = true;
            m_input.BreakCondition = break_condition;
            m_input.C1 = pso_c1;
            m_input.C2 = pso_c2;

            PsoAhpAdjustFillData data = new PsoAhpAdjustFillData();
            data.MatrixData = matrix_in;
            data.InnerPrecision = precision;
            data.InnerPsoC1 = pso_c1;
            data.InnerPsoC2 = pso_c2;

            //未知元素的个数
            int nCount = 0;
            // Only the upper triangle is scanned for the 9999 marker, and the lower-triangle
            // partner of an unknown is later overwritten with a reciprocal.
            for (int i = 0; i < dimense - 1; i++)
            {
                for (int j = i + 1; j < dimense; j++)
                {
                    if (matrix_in[i][j] >= 9999)
                    {
                        nCount++;
                    }
                }
            }

            data.Position = new PositionOfMatrix[nCount];
            m_input.Dimense = nCount;
            data.DimenseMatrix = dimense;
            data.DimenseOptimize = m_input.Dimense;
            m_input.PopNumber = CalFillPopNumber(m_input.Dimense, precision);
            m_input.MaxGen = CalFillMaxGen(m_input.Dimense, precision);
            m_input.MaxNoImprove = m_input.MaxGen;

            //记录未知元素的位置
            int nPos = 0;
            for (int i = 0; i < dimense - 1; i++)
            {
                for (int j = i + 1; j < dimense; j++)
                {
                    if (matrix_in[i][j] >= 9999)
                    {
                        data.Position[nPos] = new PositionOfMatrix();
                        data.Position[nPos].Row = i;
                        data.Position[nPos].Column = j;
                        nPos++;
                    }
                }
            }

            m_input.FitnessData = data;

            //所有的准备  开始计算！
            Pso pso = new Pso(m_input, ris);
            // FillFitness reads the caller's matrix during the search; the unknown markers remain
            // in it until the write-back below.
            pso.Start();
            OutParaPso result = pso.Result;
            double[] best_particle = result.BestParticle;

            for (int i = 0; i < m_input.Dimense; i++)
            {
                PositionOfMatrix pos = data.Position[i];
                // The particle value replaces the unknown entry outright, whereas adjusting adds
                // it to the existing value.
                matrix_in[pos.Row][pos.Column] = best_particle[i];
                matrix_in[pos.Column][pos.Row] = 1 / matrix_in[pos.Row][pos.Column];
            }

            double min_error = ConsistencyRatio(data.DimenseMatrix, matrix_in, weights, ris);
            data.MatrixData = null;
            return min_error;
        }

        /// <summary>
        /// 调整判断矩阵时的评价函数
        /// 调整量绝对值的均值与标准差之和，一致性比率不小于0.1时再加上其10倍
        /// </summary>
        private static double AdjustFitness(int dimense, object ps_out, object par, object ris)
        {
            // The fitness is the mean absolute correction plus the population standard deviation
            // of the absolute corrections, so small, evenly spread changes are preferred. For
            // example, particle [0.5, -0.5] gives a mean of 0.5 and an error of 0; a CR of 0.12
            // adds 1.2, for a fitness of 1.7.
            double[] particle = (double[])ps_out;
            double aij;
            double sum_aij = 0;
            for (int i = 0; i < dimense; i++)
            {
                if (particle[i] >= 0)
                {
                    aij = particle[i];
                }
                else
                {
                    aij = -1 * particle[i];
                }
                sum_aij += aij;
            }
            double mean = sum_aij / dimense;

            double sum_square = 0;
            for (int i = 0; i < dimense; i++)
            {
                if (particle[i] >= 0)
                {
                    aij = particle[i];
                }
                else
                {
                    aij = -1 * particle[i];
                }
                sum_square += (aij - mean) * (aij - mean);
            }
            double err = Math.Sqrt(sum_square / dimense);

            double cr = AdjustConsistency(dimense, ps_out, par, ris);
            double penalty = 0;
            // Consistency is penalised only at or above the usual 0.1 threshold, so below it the
            // search minimises change size alone.
            if (cr >= 0.1)
            {
                penalty = 10 * cr;
            }
            return mean + err + penalty;
        }

        /// <summary>
        /// 把调整量加到原判断矩阵上，返回得到的判断矩阵的一致性比率
        /// </summary>
        private static double AdjustConsistency(int dimense, object ps_out, object par, object ris)
        {
            PsoAhpAdjustFillData data = (PsoAhpAdjustFillData)par;
            double[] particle = (double[])ps_out;
            // Matrix order is taken from the stored array length here, while ConsistencyRatio is
            // given DimenseMatrix.
            int size = data.MatrixData.Length;
            // Each candidate is built on its own copy, so evaluating particles never alters the
            // matrix shared by all evaluations.
            double[][] matrix_in = new double[size][];
            double[] weights = null;

            for (int i = 0; i < size; i++)
            {
                matrix_in[i] = new double[size];
            }
            for (int i = 0; i < size; i++)
            {
                for (int j = 0; j < size; j++)
                {
                    matrix_in[i][j] = data.MatrixData[i][j];
                }
            }

            //填充得到的判断矩阵
            for (int k = 0; k < data.DimenseOptimize; k++)
            {
                // Mirrors the write-back in MatrixPsoAdjust, so the CR evaluated here matches the
                // matrix later produced from the best particle.
                PositionOfMatrix pos = data.Position[k];
                matrix_in[pos.Row][pos.Column] = matrix_in[pos.Row][pos.Column] + particle[k];
                matrix_in[pos.Column][pos.Row] = 1 / matrix_in[pos.Row][pos.Column];
            }
            // Passing null weights means no weights are written during the search.
            return ConsistencyRatio(data.DimenseMatrix, matrix_in, weights, ris);
        }

        /// <summary>
        /// 填充判断矩阵时的评价函数，返回填充后判断矩阵的一致性比率
        /// </summary>
        private static double FillFitness(int dimense, object ps_out, object par, object ris)
        {
            // The returned CR is the whole fitness, so filling minimises inconsistency alone, with
            // no penalty on the chosen values.
            PsoAhpAdjustFillData data = (PsoAhpAdjustFillData)par;
            double[] particle = (double[])ps_out;
            double[][] matrix_in = new double[data.DimenseMatrix][];
            double[] weights = null;

            for (int i = 0; i < data.DimenseMatrix; i++)
            {
                matrix_in[i] = new double[data.DimenseMatrix];
            }
            for (int i = 0; i < data.DimenseMatrix; i++)
            {
                for (int j = 0; j < data.DimenseMatrix; j++)
                {
                    matrix_in[i][j] = data.MatrixData[i][j];
                }
            }

            //根据定位，求出矩阵
            for (int k = 0; k < data.DimenseOptimize; k++)
            {
                // Each unknown cell takes the particle value directly, and its mirror cell takes
                // the reciprocal.
                PositionOfMatrix pos = data.Position[k];
                matrix_in[pos.Row][pos.Column] = particle[k];
                matrix_in[pos.Column][pos.Row] = 1 / particle[k];
            }
            return ConsistencyRatio(data.DimenseMatrix, matrix_in, weights, ris);
        }

        /// <summary>
        /// 计算判断矩阵的一致性比率 CR = CI / RI
        /// weights不为null时保存计算得到的属性权重
        /// </summary>
        internal static double ConsistencyRatio(int dimense, object matrix, object weights, object ris)
        {
            // Uses the column-normalisation method: normalised row sums give the weights, and the
            // mean of (A*w)i / wi estimates lambda max.
            double[][] mtx = (double[][])matrix;
            double[] row_sum = new double[dimense];
            double[] aw = new double[dimense];
            double[] col_sum = new double[dimense];
            double[][] normalized = new double[dimense][];

            for (int i = 0; i < dimense; i++)
            {
                normalized[i] = new double[dimense];
            }

            //列向量的和
            for (int i = 0; i < dimense; i++)
            {
                // The column sums are the divisors for normalising each column to sum to 1.
                for (int j = 0; j < dimense; j++)
                {
                    col_sum[j] += mtx[i][j];
                }
            }

            //按列归一化
            for (int i = 0; i < dimense; i++)
            {
                for (int j = 0; j < dimense; j++)
                {
                    normalized[i][j] = mtx[i][j] / col_sum[j];
                }
            }

            // row_sum holds the unnormalised weights; because every normalised column sums to 1,
            // sum equals dimense. For example, [[1,3],[1/3,1]] has column sums 4/3 and 4,
            // normalises to [[0.75,0.75],[0.25,0.25]], and gives row sums 1.5 and 0.5.
            for (int i = 0; i < dimense; i++)
            {
                row_sum[i] = 0;
                for (int j = 0; j < dimense; j++)
                {
                    row_sum[i] += normalized[i][j];
                }
            }

            double sum = 0;
            for (int i = 0; i < dimense; i++)
            {
                sum += row_sum[i];
            }

            //得到属性的权重
            if (weights != null)
            {
                // Weights are row sums divided by their total; the example above gives 0.75 and
                // 0.25.
                for (int i = 0; i < dimense; i++)
                {
                    ((double[])weights)[i] = row_sum[i] / sum;
                }
            }

            //(A*w)i / wi
            for (int i = 0; i < dimense; i++)
            {
                // The unnormalised row_sum can be used because its scale cancels in the ratio. In
                // the example, row 0 gives (1*1.5 + 3*0.5) / 1.5 = 2 and row 1 gives (1.5/3 + 0.5)
                // / 0.5 = 2.
                double sum_aw = 0;
                for (int j = 0; j < dimense; j++)
                {
                    sum_aw += mtx[i][j] * row_sum[j];
                }
                aw[i] = sum_aw / row_sum[i];
            }

            double lamda_max = 0;
            for (int i = 0; i < dimense; i++)
            {
                lamda_max += aw[i];
            }
            // The mean of the ratios is lambda max; for the example this is 2, so CI = (2 - 2) / 1
            // = 0.
            lamda_max /= dimense;

            //CR = (CI)/RI
            double CI = (lamda_max - dimense) / (dimense - 1);
            // RI is looked up by matrix order from the Ri table.
            double ri = ((Ri)ris).GetRiByNFromMem(dimense);
            // An RI of 0 makes this return a CR of 0 instead of dividing by zero, and an RI of -1
            // is passed through unchanged as the result.
            if (ri == 0)
            {
                return 0;
            }
            if (ri == -1)
            {
                return -1;
            }
            return CI / ri; //检验是否不一致
        }
    }
}
