/*
 * Describes one flagged matrix element: the reason text, the upper matrix ID, the two shape IDs,
 * the spread statistics and the values each expert gave for that element. Every field is set once
 * in the constructor and exposed read-only, except the per-expert list, which AddItemData can
 * grow. That list is kept as the same reference passed in, so additions show up in the caller's
 * list too.
 */
using System.Collections.Generic;
using System.Drawing;

namespace AhpCtrl.Document
{
    /// <summary>
    /// 异常的数据项
    /// </summary>
    public class ExceptDataOfMatrixItem
    {
        private string _exceptReason;   //异常原因
        private long _matrixUpperID;
        private long _shape1ID;
        private long _shape2ID;
        private double _maxDiff;
        private double _avg;
        private double _std;
        /// <summary>
        /// Per-expert values in the order they were added; GetMatrixItemDataOfExpertByIndex reads
        /// by position in this list.
        /// </summary>
        private List<MatrixItemData> _itemDatas;

        /// <summary>
        /// 异常原因
        /// </summary>
        public string ExceptReason
        {
            get { return _exceptReason; }
        }

        /// <summary>
        /// 矩阵上级ID
        /// </summary>
        public long MatrixUpperID
        {
            get { return _matrixUpperID; }
        }

        /// <summary>
        /// 形状1 ID
        /// </summary>
        public long Shape1ID
        {
            get { return _shape1ID; }
        }

        /// <summary>
        /// 形状2 ID
        /// </summary>
        public long Shape2ID
        {
            get { return _shape2ID; }
        }

        /// <summary>
        /// 当前元素值与平均值的最大差距
        /// </summary>
        public double MaxDiff
        {
            get { return _maxDiff; }
        }

        /// <summary>
        /// 平均值
        /// </summary>
        public double Avg
        {
            get { return _avg; }
        }

        /// <summary>
        /// 标准差
        /// </summary>
        public double Std
        {
            get { return _std; }
        }

        /// <summary>
        /// 当前异常项对应的各专家元素项取值
        /// </summary>
        public List<MatrixItemData> ItemDatas
        {
            get { return _itemDatas; }
        }

        /// <summary>
        /// The list argument must not be null if AddItemData or the index lookup will be called,
        /// since both call into it directly.
        /// </summary>
        public ExceptDataOfMatrixItem(string exceptReason,long matrixUpperID,long shape1ID,long shape2ID,double maxDiff,double avg,double std,List<MatrixItemData> itemDatas)
        {
            _exceptReason = exceptReason;
            _matrixUpperID = matrixUpperID;
            _shape1ID = shape1ID;
            _shape2ID = shape2ID;
            _maxDiff = maxDiff;
            _avg = avg;
            _std = std;
            _itemDatas = itemDatas;
        }

        /// <summary>
        /// 根据下标获取专家属性值
        /// </summary>
        /// <param name="index">0,1,2基专家序列号</param>
        /// <returns>当前专家的属性对象</returns>
        public MatrixItemData GetMatrixItemDataOfExpertByIndex(int index)
        {
            // Zero-based position in the list; an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException from List<T>.
            return _itemDatas[index];
        }

        public void AddItemData(MatrixItemData data)
        {
            _itemDatas.Add(data);
        }

        /// <summary>
        /// Wraps the three values in a new MatrixItemData and appends it, the same as the other
        /// overload.
        /// </summary>
        public void AddItemData(string expertID, double value,Color barColor)
        {
            MatrixItemData data = new MatrixItemData(expertID, value, barColor);
            _itemDatas.Add(data);
        }
    }
}
