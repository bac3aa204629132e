/*
 * Describes one judgement matrix: the upper node id it belongs to, the ids of the lower items
 * compared under it, and a list of pairwise relatives that each hold one value. Both lists are
 * private and exposed as array copies, while the Add and Remove methods edit them in place.
 */
namespace AhpCtrl.Document.json
{
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// 判断矩阵
    /// </summary>
    public class NoFuzzyMatrix
    {
        private List<long> _lower_ids;
        /// <summary>
        /// 因素表（指标体系列表）下层关系对应的id
        /// </summary>
        public long[] lower_ids { get => _lower_ids.ToArray(); set => _lower_ids = new List<long>(value); }

        private List<NoFuzzyRelative> _relatives;
        /// <summary>
        /// 由单次评价组成的关系列表
        /// </summary>
        public NoFuzzyRelative[] relatives { get => _relatives.ToArray(); set => _relatives = new List<NoFuzzyRelative>(value); }

        private long _upper_id;
        /// <summary>
        /// 因素表（指标体系列表）上层节点对应的id
        /// </summary>
        public long upper_id { get => _upper_id; set => _upper_id = value; }

        public NoFuzzyMatrix(long upper_id, int lower_ids_count, int relative_count)
        {
            this.upper_id = upper_id;
            // Both counts only set starting capacities; the lists start empty.
            _lower_ids = new List<long>(lower_ids_count);
            _relatives = new List<NoFuzzyRelative>(relative_count);
        }

        public void AddLowerIds(long id)
        {
            _lower_ids.Add(id);
        }
        public void RemoveLowerIdsByIndex(int index)
        {
            _lower_ids.RemoveAt(index);
        }
        /// <summary>
        /// Stops at the first equal id, so later duplicates remain, and an id that is not present
        /// leaves the list unchanged.
        /// </summary>
        public void RemoveLowerIdsByID(long id)
        {
            int index;
            for (index = 0; index < _lower_ids.Count; index++)
            {
                if (_lower_ids[index] == id)
                {
                    _lower_ids.RemoveAt(index);
                    break;
                }
            }
        }
        /// <summary>
        /// Wraps r in a new NoFuzzyRelative and appends it; the pair is not compared with lower_ids
        /// or with earlier relatives.
        /// </summary>
        public void AddRelative(long id1, long id2, double r)
        {
            var relative = new NoFuzzyRelative(id1, id2, r);
            _relatives.Add(relative);
        }
        public void RemoveRelativeByIndex(int index)
        {
            _relatives.RemoveAt(index);
        }
        /// <summary>
        /// Matches the ordered pair only, so (1, 2) does not remove an entry stored as (2, 1), and
        /// only the first match is removed.
        /// </summary>
        public void RemoveRelativeById1Id2(long id1, long id2)
        {
            int index;
            for (index = 0; index < _relatives.Count;index++)
            {
                if (_relatives[index].id1 == id1 && _relatives[index].id2 == id2)
                {
                    _relatives.RemoveAt(index);
                    break;
                }
            }
        }
    }
}
