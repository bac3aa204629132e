/*
 * Holds the outcome of one check: a message, a numeric code, an associated shape ID and three
 * flags for matrix and child-count problems. Each constructor fills a different subset of these
 * fields, and any field it does not set keeps its default value (empty or null, 0 or false). Most
 * values can be changed afterwards through properties.
 */
using System;

namespace AhpCtrl
{
    /// <summary>
    /// 标识在检查过程中发生的信息
    /// </summary>
    public class CheckError
    {
        /// <summary>
        /// 检查结果中隐藏的具体的信息
        /// </summary>
        private string msg;
        /// <summary>
        /// 出现错误时的标识码
        /// </summary>
        private int hashCode;
        /// <summary>
        /// 如果有异常, 那么异常关联图形的ID
        /// </summary>
        private long shapeID;
        /// <summary>
        /// 表示矩阵内容虽然不齐全, 但是可以自动生成缺失项, 然后继续检查一致性
        /// </summary>
        private bool matrixLackItemButCanContinue;
        /// <summary>
        /// 表示矩阵不一致
        /// </summary>
        private bool matrixNotConsistent;
        /// <summary>
        /// 表示孩子节点的数目设置错误
        /// </summary>
        private bool tooManyChildItems;
        /// <summary>
        /// 构造
        /// </summary>
        public CheckError()
        {
            // An empty message and a code of -1 mark a result created without any specific error.
            // The shape ID and the flags stay at 0 and false.
            this.msg = "";
            hashCode = -1;
        }

        public CheckError(string msg, int hash)
        {
            this.msg = msg;
            hashCode = hash;
        }

        /// <summary>
        /// This constructor does not set the code, so HashCode is 0 here, not the -1 used by the
        /// parameterless constructor.
        /// </summary>
        public CheckError(string msg, long shapeID, bool lackItemsButCanContinue, bool notConsistent)
        {
            this.msg = msg;
            this.shapeID = shapeID;
            this.matrixLackItemButCanContinue = lackItemsButCanContinue;
            this.matrixNotConsistent = notConsistent;
        }
        public CheckError(string msg, bool tooManyChildItems, int hash)
        {
            this.msg = msg;
            this.tooManyChildItems = tooManyChildItems;
            this.hashCode = hash;
        }

        /// <summary>
        /// Read-only, so this flag can only be set through the constructor that takes it.
        /// </summary>
        public bool TooManyChildItems
        {
            get { return tooManyChildItems; }
        }

        public bool MatrixLackItemButCanContinue
        {
            get { return matrixLackItemButCanContinue; }
            set { matrixLackItemButCanContinue = value; }
        }

        public bool MatrixNotConsistent
        {
            get { return matrixNotConsistent; }
            set { matrixNotConsistent = value; }
        }

        public string Message
        {
            get { return msg; }
            set
            {
                // A null assignment is ignored, and the previous message is kept.
                if (value != null)
                    msg = value;
            }
        }

        public int HashCode
        {
            get { return hashCode; }
            set { hashCode = value; }
        }

        public long ShapeID
        {
            get { return shapeID; }
            set { shapeID = value; }
        }
    }
}
