/*
 * Minimizes a caller-supplied fitness function with particle swarm optimization over a box of
 * equal bounds in every dimension. Start seeds the positions, keeps per-particle and swarm-best
 * positions, and runs velocity updates until it hits the generation limit, the break threshold or
 * the no-improvement stop. The consistency-index object given to the constructor is passed into
 * every fitness call. Results are exposed through Result once Start returns.
 */
using Common;

namespace AhpCtrl.Pso
{
    public class Pso
    {
        #region 私有变量
        /// <summary>
        /// Supplies every setting Start reads, including bounds, swarm size, coefficients, stop
        /// rules and the fitness function with its data.
        /// </summary>
        private InParaPso iptParam;
        private OutParaPso retParam;
        /// <summary>
        /// Not used by the search itself; it is forwarded unchanged as the last argument of every
        /// FitnessFun call.
        /// </summary>
        private CalRelative.Ri ris;
        #endregion

        #region 公有属性
        /// <summary>
        /// Stays null until Start has run to completion, and each later Start replaces it.
        /// </summary>
        public OutParaPso Result { get { return this.retParam; } }
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="inpara">输入参数</param>
        /// <param name="ris">随机一致性指标</param>
        public Pso(InParaPso inpara, CalRelative.Ri ris)
        {
            this.iptParam = inpara;
            this.ris = ris;
        }
        #endregion

        #region 公有方法
        public int Start()
        {
            // All per-particle arrays are flat, with particle i, dimension j stored at
            // i*Dimense+j; gBest holds a single particle.
            double[] pBest, gBest, velocity, particle;
            double[] newPBestFit;
            double[] newFitness;
            double[] solution;
            double newGBestFit;
            int newGBest = 0;

            // Width of the search box, used only to size the random jumps made when the swarm
            // stalls.
            double range = this.iptParam.ValMax - this.iptParam.ValMin;  //粒子取值范围
            double gaussC;
            double r1, r2;
            double v;
            int gen = 0;
            int noImproveGen = 0;
            int i, j;

            newFitness = new double[this.iptParam.PopNumber];
            pBest = new double[this.iptParam.Dimense * this.iptParam.PopNumber];
            newPBestFit = new double[this.iptParam.PopNumber];
            gBest = new double[this.iptParam.Dimense];

            //随机初始化粒子群
            particle = this.Particles(this.iptParam.Dimense, this.iptParam.PopNumber, this.iptParam.ValMax, this.iptParam.ValMin);
            // Passing true makes every initial velocity zero, so the first move comes only from
            // the attraction terms.
            velocity = this.Particles1(true, this.iptParam.Dimense, this.iptParam.PopNumber, this.iptParam.SpdMax);
            // Each particle's personal best starts as its own starting position.
            for (i = 0; i < this.iptParam.PopNumber; i++)  //粒子个数
            {
                for (j = 0; j < this.iptParam.Dimense; j++) //基因长度
                {
                    pBest[i * this.iptParam.Dimense + j] = particle[i * this.iptParam.Dimense + j];
                }
            }
            for (i = 0; i < this.iptParam.PopNumber; i++)
            {
                solution = new double[this.iptParam.Dimense];
                for (j = 0; j < this.iptParam.Dimense; j++)
                {
                    solution[j] = particle[i * this.iptParam.Dimense + j];
                }
                // Lower fitness is better throughout, since every comparison keeps the smaller
                // value.
                newFitness[i] = this.iptParam.FitnessFun(this.iptParam.Dimense, solution, this.iptParam.FitnessData, ris);
                newPBestFit[i] = newFitness[i];
            }

            // Starting from double.MaxValue means any finite fitness wins; if none is smaller,
            // newGBest stays 0 and particle 0 seeds gBest.
            newGBestFit = double.MaxValue;
            for (i = 0; i < this.iptParam.PopNumber; i++)
            {
                if (newPBestFit[i] < newGBestFit)
                {
                    newGBestFit = newPBestFit[i];
                    newGBest = i;
                }
            }
            for (j = 0; j < this.iptParam.Dimense; j++)
            {
                gBest[j] = pBest[newGBest * this.iptParam.Dimense + j];
            }

            gen = 1;
            // Generations are counted from 1, so at most MaxGen-1 update rounds run; with MaxGen
            // of 1 or less the loop is skipped and the initial best is returned.
            while (gen < this.iptParam.MaxGen)
            {
                // The inertia falls linearly with the generation, damping earlier velocity more as
                // the run goes on.
                gaussC = this.InertiaWeight(gen, this.iptParam.MaxGen);
                // r1 and r2 are drawn once per generation and shared by every particle and
                // dimension.
                r1 = ZRandomRNG.DoubleRandUniform(0, 1.0, 8);
                r2 = ZRandomRNG.DoubleRandUniform(0, 1.0, 8);
                for (i = 0; i < this.iptParam.PopNumber; i++) //粒子个数
                {
                    for (j = 0; j < this.iptParam.Dimense; j++)  //基因
                    {
                        double c1 = this.iptParam.C1;
                        double c2 = this.iptParam.C2;

                        // Velocity is the damped old velocity plus pulls toward the particle's own
                        // best and the swarm best, scaled by C1 and C2.
                        v = gaussC * velocity[i * this.iptParam.Dimense + j]
                            + c1 * r1 * (pBest[i * this.iptParam.Dimense + j] - particle[i * this.iptParam.Dimense + j])
                            + c2 * r2 * (gBest[j] - particle[i * this.iptParam.Dimense + j]);

                        // The speed limit is applied per dimension and symmetrically, so each
                        // component stays within [-SpdMax, SpdMax].
                        if (v > this.iptParam.SpdMax)
                        {
                            v = this.iptParam.SpdMax;
                        }
                        if (v < -1.0 * this.iptParam.SpdMax)
                        {
                            v = -1.0 * this.iptParam.SpdMax;
                        }
                        velocity[i * this.iptParam.Dimense + j] = v;

                        //更新粒子
                        particle[i * this.iptParam.Dimense + j] = particle[i * this.iptParam.Dimense + j] + v;
                        // Positions are clamped to [ValMin, ValMax] after each move.
                        if (particle[i * this.iptParam.Dimense + j] > this.iptParam.ValMax)
                        {
                            particle[i * this.iptParam.Dimense + j] = this.iptParam.ValMax;
                        }

                        if (particle[i * this.iptParam.Dimense + j] < this.iptParam.ValMin)
                        {
                            particle[i * this.iptParam.Dimense + j] = this.iptParam.ValMin;
                        }
                    }
                }

                //评价个体是否产生更好的粒子位置
                for (i = 0; i < this.iptParam.PopNumber; i++)
                {
                    solution = new double[this.iptParam.Dimense];
                    for (j = 0; j < this.iptParam.Dimense; j++)
                    {
                        solution[j] = particle[i * this.iptParam.Dimense + j];
                    }
                    newFitness[i] = this.iptParam.FitnessFun(this.iptParam.Dimense, solution, this.iptParam.FitnessData, ris);
                }
                for (i = 0; i < this.iptParam.PopNumber; i++)
                {
                    // A personal best is replaced only on strictly lower fitness, so ties keep the
                    // older position.
                    if (newFitness[i] < newPBestFit[i])
                    {
                        newPBestFit[i] = newFitness[i];
                        for (j = 0; j < this.iptParam.Dimense; j++)
                        {
                            pBest[i * this.iptParam.Dimense + j] = particle[i * this.iptParam.Dimense + j];
                        }
                    }
                }

                // Reset to -1 so the check below can tell whether any personal best beat the
                // previous global best this generation.
                newGBest = -1;
                for (i = 0; i < this.iptParam.PopNumber; i++)
                {
                    // Compared with the running global best instead of a fresh minimum, so
                    // newGBest is set only by strict improvement.
                    if (newPBestFit[i] < newGBestFit)
                    {
                        newGBestFit = newPBestFit[i];
                        newGBest = i;
                    }
                }
                if (newGBest == -1)
                {
                    // Counts consecutive generations without a better global best; any improvement
                    // resets it to zero.
                    noImproveGen++;
                }
                else
                {
                    for (j = 0; j < this.iptParam.Dimense; j++)
                    {
                        gBest[j] = pBest[newGBest * this.iptParam.Dimense + j];
                    }
                    noImproveGen = 0;
                }

                // Early exit once the best fitness falls below BreakCondition, when that rule is
                // switched on.
                if (this.iptParam.UseBreakCondition && (newGBestFit < this.iptParam.BreakCondition))
                {
                    break;
                }
                // Triggers only after more than MaxNoImprove stalled generations, e.g. with
                // MaxNoImprove 5 on the sixth.
                if (noImproveGen > this.iptParam.MaxNoImprove)
                {
                    if (this.iptParam.MaxNoImproveStop)
                    {
                        break;
                    }
                    //长期无改进时扰动粒子
                    for (i = 0; i < this.iptParam.PopNumber; i++)
                    {
                        for (j = 0; j < this.iptParam.Dimense; j++)
                        {
                            v = ZRandomRNG.DoubleRandUniform(0, 1.0, 8);
                            // A draw u becomes u*2*range - range; with range 10 and u 0.25 the
                            // shift is -5. These jumps are not clamped, and the counter is not
                            // reset, so they repeat each generation until the global best
                            // improves.
                            v = v * (range + range) - range;
                            particle[i * this.iptParam.Dimense + j] = particle[i * this.iptParam.Dimense + j] + v;
                        }
                    }
                }
                gen++;
            }

            // The reported particle is a copy of gBest, so later runs do not alter it.
            OutParaPso result = new OutParaPso();
            result.Dimense = this.iptParam.Dimense;
            result.BestFitness = newGBestFit;
            result.BestParticle = new double[this.iptParam.Dimense];
            for (j = 0; j < this.iptParam.Dimense; j++)
            {
                result.BestParticle[j] = gBest[j];
            }
            retParam = result;
            // On a break gen is the generation that stopped the run; otherwise it equals MaxGen.
            return gen;
        }

        #endregion

        #region 内部方法
        /// <summary>
        /// 初始生成粒子
        /// </summary>
        /// <param name="n">粒子维数</param>
        /// <param name="m">粒子个数</param>
        /// <param name="max">取值上限</param>
        /// <param name="min">取值下限</param>
        /// <returns>初始覆盖后的粒子群</returns>
        private double[] Particles(int n, int m, double max, double min)
        {
            int i, j;
            // Each random value v from DoubleRandMulti maps to min + v*(max-min); with min 0, max
            // 10 and v 0.3 the coordinate is 3.
            double[] points = null;
            double[] points1;
            points = new double[n * m];
            points1 = ZRandomRNG.DoubleRandMulti(n * m, 8);
            for (i = 0; i < m; i++)
            {
                for (j = 0; j < n; j++)
                {
                    points[i * n + j] = points1[i * n + j] * (max - min) + min;
                }
            }
            return points;
        }

        /// <summary>
        /// 初始生成粒子速度
        /// </summary>
        /// <param name="bZero">是否全部置零</param>
        /// <param name="n">粒子维数</param>
        /// <param name="m">粒子个数</param>
        /// <param name="spdMax">速度上限</param>
        /// <returns>粒子速度</returns>
        private double[] Particles1(bool bZero, int n, int m, double spdMax)
        {
            int i, j;
            double[] points = null;
            double minSpd = -1.0 * spdMax;
            double[] points1;
            points = new double[n * m];
            if (bZero)
            {
                for (i = 0; i < m; i++)
                {
                    for (j = 0; j < n; j++)
                    {
                        points[i * n + j] = 0.0;
                    }
                }
            }
            else
            {
                points1 = ZRandomRNG.DoubleRandMulti(n * m, 8);
                for (i = 0; i < m; i++)
                {
                    for (j = 0; j < n; j++)
                    {
                        // Same mapping over [-spdMax, spdMax]; with spdMax 2 and a draw of 0.75
                        // the velocity is 1.
                        points[i * n + j] = points1[i * n + j] * (spdMax - minSpd) + minSpd;
                    }
                }
            }
            return points;
        }

        private double Minfit(double[] d)
        {
            // Returns the smallest element; an empty array throws at this first index.
            double min = d[0];
            for (int i = 0; i < d.Length; i++)
            {
                if (d[i] < min)
                {
                    min = d[i];
                }
            }
            return min;
        }

        private double InertiaWeight(int now, int sum)
        {
            // With sum 100 the weight is 0.895 at now 1 and 0.405 at now 99; it would reach 0.4
            // only at now equal to sum.
            return 0.9 - ((double)now / (double)(sum)) * (0.9 - 0.4);
        }
        #endregion
    }
}
