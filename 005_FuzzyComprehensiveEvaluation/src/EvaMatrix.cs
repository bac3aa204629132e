/*
 * Collects single-level evaluations and turns them into a fuzzy evaluation result through three
 * calls that the caller chains. CalcEvaMatrix counts, per factor and level, how many evaluations
 * ticked that cell, then divides by a total. CalcComprehensiveEvaVector weights the matrix rows
 * into one vector over the levels. CalcComprehensiveEva collapses that vector into one score using
 * per-level values. Only CalcEvaMatrix reads the stored list; the other two work solely on their
 * arguments, so they also accept matrices built elsewhere.
 */
using System.Collections.Generic;

namespace FuzzyComprehensiveEvaluation
{
    public class EvaMatrix
    {
        /// <summary>
        /// 每个个体的评价
        /// </summary>
        private List<Evaluation> mEvaData;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EvaMatrix()
        {
            mEvaData = new List<Evaluation>();
        }

        /// <summary>
        /// 添加一个打分
        /// </summary>
        public void AddEva(Evaluation eva)
        {
            mEvaData.Add(eva);
        }

        /// <summary>
        /// 计算评价矩阵（默认通过人数占该项目所有人数的份额作为评价矩阵的值）
        /// </summary>
        /// <param name="scoreNumberOfEachItem">scoreNumberOfEachItem[i]为第i项的打分人数</param>
        /// <returns>评价矩阵</returns>
        public double[][] CalcEvaMatrix(int[] scoreNumberOfEachItem = null)
        {
            //评价个数
            long evaCount = mEvaData.Count;
            // With no evaluations added the method returns null rather than an empty matrix, so
            // callers must check before passing the result on.
            if (evaCount <= 0)
                return null;

            //项目个数
            int termCount = mEvaData[0].Terms.Count;
            // The shape comes from the first evaluation only; every later one must have at least
            // this many terms and levels or the indexing below throws.
            int levelNumber = mEvaData[0].LevelNumber;
            double[][] matrix = new double[termCount][];
            for(var i = 0; i < termCount; i++)
            {
                matrix[i] = new double[levelNumber];
            }

            //遍历评价集，统计打分次数
            for(var i = 0; i < termCount; i++)
            {
                for(var j = 0; j < levelNumber; j++)
                {
                    for(var k = 0; k < evaCount; k++)
                    {
                       //若打了分，则打分次数+1
                       if(mEvaData[k].Terms[i][j] == true)
                       {
                            // Each cell ends up holding how many evaluations ticked level j for
                            // factor i.
                            matrix[i][j]++;
                       }
                    }
                }
            }

            //如果没有scoreNumberOfEachItem参数，则自动计算
            if(scoreNumberOfEachItem == null)
            {
                for (var i = 0; i < termCount; i++)
                {
                    for (var j = 0; j < levelNumber; j++)
                    {
                        // Example: with 4 evaluations and 3 of them ticking level 1 of term 0,
                        // matrix[0][1] becomes 3 / 4 = 0.75.
                        matrix[i][j] /= mEvaData.Count;
                    }
                }
            }
            //如果有scoreNumberOfEachItem参数，则按参数计算
            else
            {
                for (var i = 0; i < termCount; i++)
                {
                    for (var j = 0; j < levelNumber; j++)
                    {
                        // Each row is divided by its own count; the array needs at least termCount
                        // entries, and a 0 entry gives infinity or NaN by double division.
                        matrix[i][j] /= scoreNumberOfEachItem[i];
                    }
                }
            }

            return matrix;
        }

        /// <summary>
        /// 计算综合评价向量
        /// </summary>
        /// <param name="evaMatrix">评价矩阵</param>
        /// <param name="weights">权重向量</param>
        /// <returns>综合评价向量</returns>
        public double[] CalcComprehensiveEvaVector(double[][] evaMatrix, double[] weights)
        {
            //必须满足评价矩阵的项目数与权重向量元素个数相同
            if (evaMatrix.GetLength(0) != weights.Length)
                return null;

            //评价矩阵的列数
            int columnCount = evaMatrix[0].Length;

            //初始化综合评价向量为0
            double[] vector = new double[columnCount];

            //遍历每一项,weight[i]的加权累加
            for(var j = 0; j < columnCount; j++)
            {
                double tmp = 0;
                for(var i = 0; i < weights.Length; i++)
                {
                   // Example: weights {0.6, 0.4} and rows {0.5, 0.5} and {0.25, 0.75} give
                   // vector[0] = 0.3 + 0.1 = 0.4 and vector[1] = 0.3 + 0.3 = 0.6.
                   tmp += weights[i] * evaMatrix[i][j];
                }
                vector[j] = tmp;
            }

            return vector;
        }

        /// <summary>
        /// 计算综合评价值(需要保证levelScale与evaVector元素个数相同)
        /// </summary>
        /// <param name="levelScale">分数评级（5个层级分别赋1~5分，那么向量就为{1,2,3,4,5}）</param>
        /// <param name="evaVector">综合评价向量</param>
        /// <returns>综合评价值</returns>
        public double CalcComprehensiveEva(double[] levelScale, double[] evaVector)
        {
            //分数评级和评价向量长度不相同，返回-1
            if (levelScale.Length != evaVector.Length)
                return -1;

            //求元素总和
            double sum = 0;
            for(var i = 0; i < evaVector.Length; i++)
            {
                // Dividing by this sum normalises the result, so the vector need not add up to 1;
                // a zero sum makes the final division give NaN or infinity.
                sum += evaVector[i];
            }

            //计算综合评价值
            double comprehensive = 0;
            for (var i = 0; i < levelScale.Length; i++)
            {
                // Example: levelScale {1, 2} with vector {0.4, 0.6} gives 0.4 + 1.2 = 1.6, divided
                // by the sum 1.0, so the score is 1.6.
                comprehensive += levelScale[i] * evaVector[i];
            }

            //返回综合评价
            return comprehensive / sum;
        }
    }
}
