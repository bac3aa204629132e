/*
 * Bundles everything a background statistics pass over expert judgements needs into one object, so
 * it can travel to a worker thread as a single argument. The caller fills it through the
 * constructor. The worker reads the two delegates to report progress and to finish. It also reads
 * two groups of data: whole-number matrices with their expert IDs, and blank-cell matrices with
 * their expert IDs, relative-importance values, editability flags and filled-cell counts. Every
 * member is a public read-write property, so either side may replace a value later.
 */
using System.Collections.Generic;
using AhpCtrl.Document;

namespace AhpCtrl.MultiThreadCalc
{
    /// <summary>
    /// 多线程统计专家数据时需要的输入参数列表类
    /// </summary>
    public class StatisticExpertDataParas
    {
        /// <summary>
        /// 更新统计进度或统计完成信息的委托
        /// </summary>
        public StatisticExpertDataProgressDelegate ProgressDelegate { get; set; }

        /// <summary>
        /// 结束统计的委托
        /// </summary>
        public StatisticExpertDataDelegate EndInvokeDelegate { get; set; }

        /// <summary>
        /// 整数矩阵中的专家身份标识ID列表
        /// </summary>
        public List<string> ExpertIDList4Integer { get; set; }

        /// <summary>
        /// 完成整数的判断矩阵列表
        /// </summary>
        public List<JudgementMatrix> IntegerMatrixList { get; set; }

        /// <summary>
        /// 留空矩阵中的专家身份标识ID列表
        /// </summary>
        public List<string> ExpertIDList4Empty { get; set; }

        /// <summary>
        /// 空白元素的判断矩阵列表
        /// </summary>
        public List<JudgementMatrix> EmptyMatrixList { get; set; }

        /// <summary>
        /// 空白元素的相对重要度值列表
        /// </summary>
        public List<RelativeImportance> EmptyRiList { get; set; }

        /// <summary>
        /// 矩阵是否可编辑信息列表
        /// </summary>
        public List<bool> CanSelfFillList { get; set; }

        /// <summary>
        /// 已填写的单元格数量列表
        /// </summary>
        public List<int> FilledNumberList { get; set; }

        /// <summary>
        /// 多线程统计专家数据时需要的输入参数列表构造初始化
        /// </summary>
        /// <param name="progressDelegate">更新统计进度或统计完成信息的委托</param>
        /// <param name="endInvokeDelegate">结束统计的委托</param>
        /// <param name="expertIDList4Integer">整数矩阵中的专家身份标识ID列表</param>
        /// <param name="integerMatrixList">完成整数的判断矩阵列表</param>
        /// <param name="expertIDList4Empty">留空矩阵中的专家身份标识ID列表</param>
        /// <param name="emptyMatrixList">空白元素的判断矩阵列表</param>
        /// <param name="emptyRiList">空白元素的相对重要度值列表</param>
        /// <param name="canSelfFillList">矩阵是否可编辑信息列表</param>
        /// <param name="filledNumberList">已填写的单元格数量列表</param>
        public StatisticExpertDataParas(StatisticExpertDataProgressDelegate progressDelegate, StatisticExpertDataDelegate endInvokeDelegate,
            List<string> expertIDList4Integer, List<JudgementMatrix> integerMatrixList, List<string> expertIDList4Empty,
            List<JudgementMatrix> emptyMatrixList, List<RelativeImportance> emptyRiList, List<bool> canSelfFillList, List<int> filledNumberList)
        {
            // Only references are stored, so the lists and delegates stay shared with the caller,
            // and items added or removed on either thread show up on the other.
            this.ProgressDelegate = progressDelegate;
            this.EndInvokeDelegate = endInvokeDelegate;
            // The expert ID list and its matrix list arrive as separate arguments, and no count or
            // null check ties them together, so keeping them in step is left to whoever builds and
            // reads this object.
            this.ExpertIDList4Integer = expertIDList4Integer;
            this.IntegerMatrixList = integerMatrixList;
            this.ExpertIDList4Empty = expertIDList4Empty;
            this.EmptyMatrixList = emptyMatrixList;
            // These three lists are accepted as given, null or empty included, and no length is
            // checked against EmptyMatrixList.
            this.EmptyRiList = emptyRiList;
            this.CanSelfFillList = canSelfFillList;
            this.FilledNumberList = filledNumberList;
        }
    }
}
