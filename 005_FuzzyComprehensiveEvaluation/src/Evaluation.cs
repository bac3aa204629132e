/*
 * Holds one respondent's answers as a grid of booleans, one row per factor and one column per
 * level, where true marks a level chosen for that factor. Rows are appended with AddTerm and read
 * by EvaMatrix.CalcEvaMatrix.
 */
using System.Collections.Generic;


namespace FuzzyComprehensiveEvaluation
{
    /// <summary>
    /// 某个单级评价
    /// </summary>
    public class Evaluation
    {
        /// <summary>
        /// 层级数（比如完全可以接受，比较可以接受，一般，不太可以接受，完全不可以接受，则为5级评价模型）
        /// </summary>
        public int LevelNumber
        {
            get;
        }

        /// <summary>
        /// 因素集（term也就是评价因素，虽然命名为term）
        /// </summary>
        public List<List<bool>> Terms
        {
            get;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="levelNumber">层级数（比如完全可以接受，比较可以接受，一般，不太可以接受，完全不可以接受，则为5级评价模型）</param>
        public Evaluation(int levelNumber)
        {
            Terms = new List<List<bool>>();
            LevelNumber = levelNumber;
        }

        /// <summary>
        /// 添加一个因素(项目)
        /// </summary>
        /// <param name="aTerm">评分向量，需要与构造函数的levelNumber一致，</param>
        /// <returns>添加后因素（项目）的个数，失败返回-1</returns>
        public int AddTerm(bool[] aTerm)
        {
            //如果向量的size不正确，则返回-1
            if (aTerm.Length != LevelNumber)
                return -1;
            
            //将向量加入到Terms中
            List<bool> item = new List<bool>(LevelNumber);
            // The values are copied, so later changes to the caller's array do not reach Terms.
            for(var j = 0; j < LevelNumber; j++)
            {
                item.Add(aTerm[j]);
            }
            // Rows keep the order of the calls, and that order is the factor index that the matrix
            // rows and weight vector must follow.
            Terms.Add(item);

            //返回因素（项目）的个数
            return Terms.Count;
        }
    }
}
