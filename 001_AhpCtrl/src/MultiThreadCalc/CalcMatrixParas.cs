/*
 * Gathers the inputs for one background matrix calculation. These are the judgement-matrix group,
 * the top, middle and bottom item lists to view by group, and the goal text. Flags steer whether
 * the result appears in the result dialog, whether the tab changes, and whether missing matrices
 * are filled in and adjusted. An optional special mode carries one upper ID and lower shape-weight
 * pairs. The progress and end callbacks complete the set. The caller builds the object once and
 * hands it to a worker, which reads the properties, while the stored lists and delegates remain
 * shared with the caller.
 */
using System.Collections.Generic;
using AhpCtrl.Document;
using AhpCtrl.CalRelative;
using System.Collections;

namespace AhpCtrl.MultiThreadCalc
{
    /// <summary>
    /// 多线程单矩阵计算时需要的输入参数列表类
    /// </summary>
    public class CalcMatrixParas
    {
        /// <summary>
        /// 判断矩阵组集合
        /// </summary>
        public JudgementMatrixs JudgementMatrixs { get; set; }

        /// <summary>
        /// 要按矩阵组看的上层判断矩阵的列表
        /// </summary>
        public ArrayList TopItems { get; set; }

        /// <summary>
        /// 要按矩阵组看的中间层判断矩阵的列表
        /// </summary>
        public ArrayList MiddleItems { get; set; }

        /// <summary>
        /// 要按矩阵组看的底层判断矩阵的列表
        /// </summary>
        public ArrayList BottomItems { get; set; }

        /// <summary>
        /// 目标的文本内容
        /// </summary>
        public string GoalText { get; set; }

        /// <summary>
        /// 是否在结果对话框中展示此单次的计算结果
        /// </summary>
        public bool IsShowInResultDlg { get; set; }

        /// <summary>
        ///  是否对不具有排序向量的矩阵补充空矩阵并调整矩阵
        /// </summary>
        public bool IsGenLackAndAdjustMatrix { get; set; }

        /// <summary>
        /// 是否为单个指标特定方式：非集成方式下求下层权重
        /// </summary>
        public bool IsSpecialWeightOfMatrix { get; set; }

        /// <summary>
        /// 上一层的ID【方便使用】:特定方式下
        /// </summary>
        public long SpecialUpperId { get; set; }

        /// <summary>
        /// 下一层的对象及权重对【方便使用】:特定方式下
        /// </summary>
        public List<ShapeIDWeightPair> LowerShapeIDWeightPairs { get; set; }

        /// <summary>
        /// 更新计算进度的委托
        /// </summary>
        public SingleCalcMatrixProgressDelegate ProgressDelegate { get; set; }

        /// <summary>
        /// 终止计算的委托 
        /// </summary>
        public SingleEndInvokeDelegate EndInvokeDelegate { get; set; }

        /// <summary>
        /// 是否切换选项卡
        /// </summary>
        public bool IsChangeTab { get; set; }
        /// <summary>
        /// 多线程单矩阵计算时需要的输入参数列表类构造初始化
        /// </summary>
        /// <param name="judgementMatrixs">判断矩阵组集合</param>
        /// <param name="tl">要按矩阵组看的上层判断矩阵的列表</param>
        /// <param name="ml">要按矩阵组看的中间层判断矩阵的列表</param>
        /// <param name="bl">要按矩阵组看的底层判断矩阵的列表</param>
        /// <param name="goalText">目标的文本内容</param>
        /// <param name="isShowInResultDlg">是否在结果对话框中展示此单次的计算结果</param>
        /// <param name="isChangeTab">是否切换选项卡</param>
        /// <param name="progressDelegate">更新计算进度的委托 </param>
        /// <param name="singleEndInvokeDelegate">终止计算的委托</param>
        ///  <param name="isGenLackAndAdjustMatrix">是否对不具有排序向量的矩阵补充空矩阵</param>
        /// <param name="isSpecialWeightOfMatrix"> 是否为单个指标特定方式：非集成方式下求下层权重 </param>
        /// <param name="specialUpperId"> 上一层的ID【方便使用】:特定方式下 </param>
        /// <param name="lowerShapeIDWeightPairs"> 下一层的对象及权重对【方便使用】:特定方式下 </param>
        public CalcMatrixParas(JudgementMatrixs judgementMatrixs, ArrayList tl, ArrayList ml, ArrayList bl, string goalText,
            bool isShowInResultDlg, bool isChangeTab, SingleCalcMatrixProgressDelegate progressDelegate, SingleEndInvokeDelegate singleEndInvokeDelegate,
            bool isGenLackAndAdjustMatrix = true, bool isSpecialWeightOfMatrix = false, long specialUpperId = -1,
            List<ShapeIDWeightPair> lowerShapeIDWeightPairs = null)
        {
            // The top, middle and bottom lists are untyped ArrayList objects, so each element
            // comes back as object and must be cast by the reader, and a wrong element type only
            // fails at that cast.
            this.JudgementMatrixs = judgementMatrixs;
            this.TopItems = tl;
            this.MiddleItems = ml;
            this.BottomItems = bl;
            this.GoalText = goalText;
            this.IsShowInResultDlg = isShowInResultDlg;
            // isChangeTab sits between isShowInResultDlg and the progress delegate in the
            // parameter list, even though its property is declared last, so positional arguments
            // must follow the parameter order.
            this.IsChangeTab = isChangeTab;
            this.ProgressDelegate = progressDelegate;
            this.EndInvokeDelegate = singleEndInvokeDelegate;
            // The last four parameters are optional. A caller passing only the first nine
            // arguments gets IsGenLackAndAdjustMatrix true, IsSpecialWeightOfMatrix false,
            // SpecialUpperId -1 and LowerShapeIDWeightPairs null.
            this.IsGenLackAndAdjustMatrix = isGenLackAndAdjustMatrix;
            this.IsSpecialWeightOfMatrix = isSpecialWeightOfMatrix;
            // SpecialUpperId and LowerShapeIDWeightPairs are stored whatever
            // IsSpecialWeightOfMatrix holds, and nothing here ties them together, so the pair list
            // can be null even with the special mode on.
            this.SpecialUpperId = specialUpperId;
            this.LowerShapeIDWeightPairs = lowerShapeIDWeightPairs;
        }
    }
}
