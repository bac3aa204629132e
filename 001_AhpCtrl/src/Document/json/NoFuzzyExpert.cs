/*
 * Holds one expert's judgement matrices together with the expert's id, and lets callers add
 * matrices or remove them by list position or by a matrix's upper_id. The list itself stays
 * private: the matrixes property returns a new array built from it and, when set, copies the given
 * array into a new list, so replacing entries in a returned array does not change the expert.
 */
namespace AhpCtrl.Document.json
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// 专家矩阵
    /// </summary>
    public class NoFuzzyExpert
    {
        private List<NoFuzzyMatrix> _matrixes;
        /// <summary>
        /// 该专家拥有的所有判断矩阵(表)
        /// </summary>
        public NoFuzzyMatrix[] matrixes { get => _matrixes.ToArray(); set => _matrixes = new List<NoFuzzyMatrix>(value); }

        private long _expert_id;
        /// <summary>
        /// 专家ID，用于与doc中的行ID列表项同步
        /// </summary>
        public long expert_id { get => _expert_id; set => _expert_id = value; }

        public NoFuzzyExpert(long expert_id, int matrix_number)
        {
            this.expert_id = expert_id;
            // matrix_number only sets the list's starting capacity; the expert starts with no
            // matrices.
            _matrixes = new List<NoFuzzyMatrix>(matrix_number);
        }
        /// <summary>
        /// 为专家添加一个判断矩阵
        /// </summary>
        /// <param name="matrix"></param>
        public void AddMatrix(NoFuzzyMatrix matrix)
        {
            _matrixes.Add(matrix);
        }
        public void RemoveMatrixByIndex(int index)
        {
            _matrixes.RemoveAt(index);
        }
        /// <summary>
        /// Removes only the first matrix whose upper_id equals id; when none matches, the loop ends
        /// with i equal to Count and nothing is removed.
        /// </summary>
        public void RemoveMatrixByID(long id)
        {
            int i;
            for (i = 0; i < _matrixes.Count; i++)
            {
                if (_matrixes[i].upper_id == id)
                {
                    break;
                }
            }
            if (i < _matrixes.Count)
            {
                _matrixes.RemoveAt(i);
            }
        }
    }
}
