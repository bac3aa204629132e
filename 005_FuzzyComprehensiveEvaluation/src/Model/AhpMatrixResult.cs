/*
 * Stores one upper indicator's ID with its lower indicators' IDs and weights, kept in two lists
 * aligned by index so the weight at position i belongs to the ID at position i. Adding and
 * removing always touch both lists at the same position. The array properties return copies, and
 * their setters replace each list on its own, so callers must set both with equal lengths to keep
 * the pairing.
 */
using System.Collections.Generic;
using System.Linq;

namespace FuzzyComprehensiveEvaluation.Model
{
    /// <summary>
    /// 斜对角矩阵计算的结果
    /// </summary>
    public class AhpMatrixResult
    {
        private long _upperId;
        private List<long> _lowerIds;
        private List<double> _lowerWeights;

        /// <summary>
        /// 上层指标的ID
        /// </summary>
        public long UpperId { get => _upperId; set => _upperId = value; }
        /// <summary>
        /// 下层指标的ID集合
        /// </summary>
        public long[] LowerIds { get => _lowerIds.ToArray(); set => _lowerIds = new List<long>(value); }
        /// <summary>
        /// 下层指标的权重集合
        /// </summary>
        public double[] LowerWeights { get => _lowerWeights.ToArray(); set => _lowerWeights = new List<double>(value); }

        /// <param name="upperId">父级的ID</param>
        /// <param name="lowerNumber">下级的数量</param>
        public AhpMatrixResult(long upperId, int lowerNumber)
        {
            UpperId=upperId;
            // The count only presets list capacity; both lists start empty.
            _lowerIds = new List<long>(lowerNumber);
            _lowerWeights =new List<double>(lowerNumber);
        }
        /// <summary>
        /// 添加一个下级指标以及权重
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="val">权重</param>
        public void AddLower(long id, double val)
        {
            _lowerIds.Add(id);
            _lowerWeights.Add(val);
        }
        /// <summary>
        /// 通过索引删除一个下级指标
        /// </summary>
        public void RemoveLowerByIndex(int index)
        {
            // An index outside 0 to Count-1 throws on the first list, before either list changes.
            _lowerIds.RemoveAt(index);
            _lowerWeights.RemoveAt(index);
        }
        /// <summary>
        /// 通过ID删除一个下级指标
        /// </summary>
        public void RemoveLowerByID(long id)
        {
            // Only the first matching ID is removed, and an absent ID leaves both lists unchanged.
            for (int i = 0; i < _lowerIds.Count; i++)
            {
                if (_lowerIds[i]==id)
                {
                    _lowerIds.RemoveAt(i);
                    _lowerWeights.RemoveAt(i);
                    break;
                }
            }
        }
        /// <summary>
        /// 删除所有的下级指标
        /// </summary>
        public void RemoveAllLower()
        {
            _lowerIds.Clear();
            _lowerWeights.Clear();
        }
    }
}
