/*
 * Carries the inputs for a background overall-ranking pass to a worker that reads them back from
 * the public properties. The inputs are a progress callback, an end callback, and the
 * relative-importance values and judgement matrices for alternatives under single criteria.
 */
using System.Collections.Generic;
using AhpCtrl.Document;

namespace AhpCtrl.MultiThreadCalc
{
    /// <summary>
    /// 多线程层次总排序计算时需要的输入参数列表类
    /// </summary>
    public class CalcGroupParas
    {
        /// <summary>
        /// 更新层次总排序计算进度或统计计算信息的委托
        /// </summary>
        public GroupCalcMatrixProgressDelegate ProgressDelegate { get; set; }

        /// <summary>
        /// 结束层次总排序计算的委托
        /// </summary>
        public GroupEndInvokeDelegate EndInvokeDelegate { get; set; }

        /// <summary>
        /// 单准则下方案层的相对重要度列表
        /// </summary>
        public List<RelativeImportance> EmptyRiList { get; set; }

        /// <summary>
        /// 单准则下方案层的判断矩阵列表
        /// </summary>
        public List<JudgementMatrix> EmptyMatrixList { get; set; }
       
        /// <summary>
        /// 多线程层次总排序计算时需要的输入参数列表类构造初始化
        /// </summary>
        /// <param name="progressDelegate">更新层次总排序计算进度或统计计算信息的委托</param>
        /// <param name="endInvokeDelegate">结束层次总排序计算的委托</param>
        /// <param name="emptyRiList">单准则下方案层的相对重要度列表</param>
        /// <param name="emptyMatrixList">单准则下方案层的判断矩阵列表</param>
        public CalcGroupParas(GroupCalcMatrixProgressDelegate progressDelegate, GroupEndInvokeDelegate endInvokeDelegate,
            List<RelativeImportance> emptyRiList, List<JudgementMatrix> emptyMatrixList)
        {
            this.ProgressDelegate = progressDelegate;
            this.EndInvokeDelegate = endInvokeDelegate;
            // The constructor takes the importance list before the matrix list, the reverse of the
            // property declaration order, so positional calls must follow the parameter list.
            this.EmptyRiList = emptyRiList;
            this.EmptyMatrixList = emptyMatrixList;
        }
    }
}
