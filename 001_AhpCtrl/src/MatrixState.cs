using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace AhpCtrl
{
    //判断矩阵类型
    public class MatrixState
    {
        /// <summary>
        /// 完全填充和满足一致性
        /// </summary>
        public const int FullFilledAndConsistent = 0;
        /// <summary>
        /// 已经填充完成但不满足一致性
        /// </summary>
        public const int FullFilledNoConsistent = 1;
        /// <summary>
        /// 可接受的但不满足一致性
        /// </summary>
        public const int FullFilledNoConsistentSetToAutoAdjust = 2;
        /// <summary>
        /// 部分填充未提交
        /// </summary>
        public const int PartFilledNotAccepted = 3;
        /// <summary>
        /// 设置为自动填充矩阵已提交
        /// </summary>
        public const int PartFilledSetToAutoFill = 4;
        /// <summary>
        /// 空矩阵
        /// </summary>
        public const int Empty = 5;
        /// <summary>
        /// 矩阵对应的节点树
        /// </summary>
        public const int TreeNode = 6;
        /// <summary>
        /// 部分填充并且通过了一致性检验
        /// </summary>
        public const int PartFilledAcceptedConsistent = 7;
        /// <summary>
        /// 部分填充并且可以被接受但是不满足一致性
        /// </summary>
        public const int PartFilledAcceptedNoConsistent = 8;
    }

    /// <summary>
    /// 判断矩阵一致性检验状态
    /// </summary>
    public class MatrixConsistentState
    {
        /// <summary>
        /// 一致性检测不通过且不可以接受
        /// </summary>
        public const int NoConsistent = -1;

        /// <summary>
        /// 一致性检测通过
        /// </summary>
        public const int Consistent = 1;

        /// <summary>
        /// 一致性检测不检查的矩阵
        /// </summary>
        public const int NA = 0;

        /// <summary>
        /// 一致性检测不通过但是可以被接受
        /// </summary>
        public const int AcceptableNoConsistent = 2;

        public const int AcceptableConsistent = 3;
    }
}
