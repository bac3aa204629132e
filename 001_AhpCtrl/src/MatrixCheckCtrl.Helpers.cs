/*
 * Helpers for a slide panel that shows the results of judgment-matrix consistency checks. They
 * look up shape text in the Netron graph, rate each MatrixCheckResult as a colour level, a
 * description and a per-expert bucket, build spreadsheet sheet names and merged cells for an NPOI
 * report, estimate wrapped text height, and set captions by UI culture. GetExceptLevelColor,
 * GetNodeText and GetMatrixCheckResultSummary branch in the same way. IntervalNumber results split
 * on Consistence against 0.1. OptimalDirection results split on AdjustOptimateNumber divided by
 * the n(n-1)/2 off-diagonal pair count of an n-dimension matrix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using AhpCtrl.Document;
using NPOI.SS.UserModel;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using Netron.GraphLib.Interfaces;
namespace AhpCtrl
{
    /// <summary>
    /// 判断矩阵检查结果分析控件
    /// </summary>
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// 根据节点ID取得节点文本
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetNodeStringByID(long id)
        {
            // Scans every shape in order and returns the text of the first one whose ID matches.
            foreach (Netron.GraphLib.Shape sh in graph.Shapes)
            {
                if (id == sh.ID)
                {
                    return sh.Text;

                }
            }
            // No shape has this ID, so callers must handle null.
            return null;
        }

        /// <summary>
        /// 取得图形元素颜色
        /// </summary>
        /// <param name="mcr"></param>
        /// <returns></returns>
        public ExceptLevel GetExceptLevelColor(MatrixCheckResult mcr)
        {
            // Red is the default, so an AdjustAlgorithm value outside the three branches below is
            // shown as Red.
            ExceptLevel reEl = ExceptLevel.Red;
            int gridNum = default(int);
            double rate = default(double);

            if (mcr.AdjustAlgorithm == CalRelative.MatrixAdjustAlgorithm.IntervalNumber)
            {
                // The 0.00001 tolerance means a Consistence such as 0.100005 still counts as
                // Green.
                if (mcr.Consistence - 0.1 <= 0.00001)
                {
                    reEl = ExceptLevel.Green;
                }
                else
                {
                    reEl = ExceptLevel.Orange;
                }
            }
            else if (mcr.AdjustAlgorithm == CalRelative.MatrixAdjustAlgorithm.OptimalDirection)
            {
                if (mcr.AdjustOptimateNumber == 1)
                {
                    reEl = ExceptLevel.Green;
                }
                else
                {
                    // gridNum is the number of pairwise comparisons above the diagonal: a
                    // 6-dimension matrix gives 15 and a 7-dimension one gives 21. A gridNum of 0
                    // makes rate infinite or NaN, and both fall through to Red.
                    gridNum = mcr.Dimense * (mcr.Dimense - 1) / 2;
                    rate = (double)mcr.AdjustOptimateNumber / (double)gridNum;
                    // Worked cases: 2 of 21 is 0.095, giving YellowGreen; 2 of 15 is 0.13334, just
                    // above the cutoff, giving Orange; 4 of 15 is 0.267, giving Orange; 5 of 15 is
                    // 0.333, giving Red.
                    if (rate < 0.133333)
                    {
                        reEl = ExceptLevel.YellowGreen;
                    }
                    else if (rate < 0.31)
                    {
                        reEl = ExceptLevel.Orange;
                    }
                    else
                    {
                        reEl = ExceptLevel.Red;
                    }
                }
            }
            else if (mcr.AdjustAlgorithm == CalRelative.MatrixAdjustAlgorithm.OptimalDirectionFailed)
            {
                reEl = ExceptLevel.Red;
            }

            return reEl;
        }

        /// <summary>
        /// 构造描述文字
        /// </summary>
        /// <param name="mcr"></param>
        /// <returns></returns>
        private string GetNodeText(MatrixCheckResult mcr)
        {
            // Stays null when AdjustAlgorithm matches none of the three branches.
            string reStr = null;
            int gridNum;
            double rate;

            if (mcr.AdjustAlgorithm == CalRelative.MatrixAdjustAlgorithm.IntervalNumber)
            {
                #region 区间数方法
                // The comparison has no tolerance, so exactly 0.1 counts as completed.
                if (mcr.Consistence <= 0.1)
                {
                    reStr = "区间数排序计算完成";
                }
                else
                {
                    reStr = "扩大区间数";
                }
                #endregion
            }
            else if (mcr.AdjustAlgorithm == CalRelative.MatrixAdjustAlgorithm.OptimalDirection)
            {
                #region 优选方向
                if (mcr.AdjustOptimateNumber == 1)
                {
                    reStr = "方向优选完成";
                }
                else
                {
                    // This is the same rate and the same cutoffs as GetExceptLevelColor, so the
                    // three texts pair with YellowGreen, Orange and Red.
                    gridNum = mcr.Dimense * (mcr.Dimense - 1) / 2;
                    rate = (double)mcr.AdjustOptimateNumber / (double)gridNum;
                    if (rate < 0.133333)
                    {
                        // The text shows the raw count, then the rate as a whole percent via "F0".
                        // For 2 of 21 the rate is 9.52%, shown as "2 = 10%".
                        reStr = "一致性检查覆盖率" + mcr.AdjustOptimateNumber.ToString() + " = "
                            + (rate * 100d).ToString("F0") + "% - 检查充分，进行方向优选";
                    }
                    else if (rate < 0.31)
                    {
                        reStr = "一致性检查覆盖率" + mcr.AdjustOptimateNumber.ToString() + " = "
                            + (rate * 100d).ToString("F0") + "% - 检查充分，进行一致性调整";
                    }
                    else
                    {
                        reStr = "一致性检查覆盖率" + mcr.AdjustOptimateNumber.ToString() + " = "
                            + (rate * 100d).ToString("F0") + "% - 间接优势度调整不满意";
                    }
                }
                #endregion
            }
            else if (mcr.AdjustAlgorithm == CalRelative.MatrixAdjustAlgorithm.OptimalDirectionFailed)
            {
                #region 优选方向失败
                reStr = "方向优选失败";
                #endregion
            }
            return reStr;
        }

        /// <summary>
        /// 构造工作表名
        /// </summary>
        /// <param name="inp"></param>
        /// <returns></returns>
        private string ToSheetName(string inp)
        {
            // Only the text after the first '/' is kept. "A/B/C" becomes "B/C" here and "B-C"
            // after the replacements.
            int spInd = inp.IndexOf("/");
            string reStr = inp;
            if (spInd >= 0)
            {
                reStr = reStr.Substring(spInd + 1);
            }

            // Swaps the characters Excel forbids in sheet names (/ \ * ? : [ ]) and their
            // full-width forms for allowed substitutes.
            reStr = reStr.Replace('/', '-')
                .Replace('*', '￥')
                .Replace('?', '￥')
                .Replace(':', '-')
                .Replace('[', '(')
                .Replace(']', ')')
                .Replace('\\', '$')
                .Replace('？', '￥')
                .Replace('：', '-')
                .Replace('（', '(')
                .Replace('）', ')')
                .Replace('【', '(')
                .Replace('】', ')');

            // Names longer than 30 characters are cut to their first 25 characters. Names of 26 to
            // 30 characters are kept whole.
            if (reStr.Length > 30)
            {
                StringBuilder sb = new StringBuilder(32);
                sb.Append(reStr.Substring(0, 25));
                reStr = sb.ToString();
            }
            return reStr;
        }

        /// <summary>
        /// 合并单元格
        /// </summary>
        /// <param name="reportGridSheet"></param>
        /// <param name="firstRow"></param>
        /// <param name="firstCol"></param>
        /// <param name="lastRow"></param>
        /// <param name="lastCol"></param>
        private void MergeGridCellsReport(NPOI.SS.UserModel.ISheet reportGridSheet, int firstRow, int firstCol, int lastRow, int lastCol)
        {
            // CellRangeAddress takes rows before columns (firstRow, lastRow, firstCol, lastCol),
            // so the arguments are reordered from this method's parameter order. All indices are
            // zero-based.
            NPOI.SS.Util.CellRangeAddress tRangeAddress = new NPOI.SS.Util.CellRangeAddress(firstRow, lastRow, firstCol, lastCol);
            MergeRegion(reportGridSheet, tRangeAddress);
        }

        /// <summary>
        /// 取得专家矩阵检查结果统计对象
        /// </summary>
        /// <param name="mcrs"></param>
        /// <returns></returns>
        private MatrixCheckResultSummary GetMatrixCheckResultSummary(List<MatrixCheckResult> mcrs)
        {
            // Holds one expert summary per distinct ExpertId; an empty input list yields an empty
            // summary.
            MatrixCheckResultSummary reMcr = new MatrixCheckResultSummary();
            MatrixCheckResultExpertSummary mcres;
            for (int i = 0; i < mcrs.Count; i++)
            {
                MatrixCheckResult mcr = mcrs[i];
                if (!reMcr.IsExpertExistd(mcr.ExpertId))
                {
                    mcres = new MatrixCheckResultExpertSummary();
                    mcres.ExpertId = mcr.ExpertId;
                    // Every expert is checked, so if several share the IDNum, the last match
                    // supplies the name. If none match, ExpertName stays unset.
                    for (int j = 0; j < document.Experts.Count; j++)
                    {
                        Expert expert = (Expert)(document.Experts[j]);
                        if (expert.IDNum == mcr.ExpertId)
                        {
                            mcres.ExpertName = expert.ID;
                        }
                    }
                    reMcr.AddExpertSummary(mcres);
                }
                else
                {
                    mcres = reMcr.GetExpertSummaryByExpertId(mcr.ExpertId);
                }
                // A result whose algorithm matches no branch still creates its expert entry but is
                // added to no list.
                if (mcr.AdjustAlgorithm == CalRelative.MatrixAdjustAlgorithm.IntervalNumber)
                {

                    // Exactly 0.1 goes to the OK list, the same as in GetNodeText.
                    if (mcr.Consistence > 0.1)
                    {
                        mcres.IntervalNumberFailedMatrixIds.Add(mcr.MatrixId);
                    }
                    else
                    {
                        mcres.IntervalNumberOkMatrixIds.Add(mcr.MatrixId);
                    }
                }
                else if (mcr.AdjustAlgorithm == CalRelative.MatrixAdjustAlgorithm.OptimalDirection)
                {
                    // A count of 1 or less, including 0, counts as a single-step optimisation.
                    if (mcr.AdjustOptimateNumber > 1)
                    {
                        int gridNum = mcr.Dimense * (mcr.Dimense - 1) / 2;
                        double rate = (double)mcr.AdjustOptimateNumber / (double)gridNum;
                        // Rates at or above the cutoff are those shown as Orange or Red elsewhere,
                        // so both land in the multi-step list.
                        if (rate >= 0.133333)
                        {
                            mcres.OptimalDirectionOkMultiMatrixIds.Add(mcr.MatrixId);
                        }
                        else
                        {
                            mcres.OptimalDirectionOkOneMatrixIds.Add(mcr.MatrixId);
                        }
                    }
                    else
                    {
                        mcres.OptimalDirectionOkOneMatrixIds.Add(mcr.MatrixId);
                    }
                }
                else if (mcr.AdjustAlgorithm == CalRelative.MatrixAdjustAlgorithm.OptimalDirectionFailed)
                {
                    mcres.OptimalDirectionFailedMatrixIds.Add(mcr.MatrixId);
                }
            }
            return reMcr;
        }

        /// <summary>
        /// 计算文本按行宽折行后的高度
        /// </summary>
        /// <param name="text"></param>
        /// <param name="lineWidth"></param>
        /// <returns></returns>
        private static float GetTextHeight(object text, float lineWidth)
        {
            // Widths are in character units, where a wide character is 1 and ASCII is 0.5, and
            // lineWidth must use the same units.
            string str = (string)text;
            float lineHeight = 15f;
            float width = 0f;
            int index = 0;
            while (index < str.Length)
            {
                float charWidth = GetCharWidth(str.Substring(index, 1));
                if (charWidth >= 0f)
                {
                    width += charWidth;
                }
                else
                {
                    // A line break skips the next character as well, so a "\r\n" pair counts as
                    // one break. Width is then rounded up to the start of the next line: with
                    // lineWidth 10 and width 3.5, width becomes 10.
                    index++;
                    width = ((int)(width / lineWidth) + 1) * lineWidth;
                }
                index++;
            }
            // Line count is floor(width / lineWidth) + 1, at 15 per line. "ab\r\ncd" at lineWidth
            // 10 gives width 11 and a height of 30. A width that is an exact multiple, such as 20
            // at lineWidth 10, still adds a line, giving 45.
            return ((int)(width / lineWidth) + 1) * lineHeight;
        }

        /// <summary>
        /// 取得字符宽度
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private static float GetCharWidth(object ch)
        {
            string str = (string)ch;
            if (str == "\r" || str == "\n")
            {
                // Negative sentinel that GetTextHeight reads as a line break rather than a width.
                return -999f;
            }
            if (str == " ")
            {
                return 0.5f;
            }
            if (Regex.Match(str, "[a-zA-Z0-9]").Success)
            {
                return 0.5f;
            }
            // Characters in the CJK Unified Ideographs block take a full unit.
            if (Regex.Match(str, "[\u4e00-\u9fa5]").Success)
            {
                return 1f;
            }
            // Any other character above U+00FF, such as full-width punctuation, also takes a full
            // unit. Remaining Latin-1 characters fall through to half width.
            if (Regex.Match(str, "[^\x00-\xff]").Success)
            {
                return 1f;
            }
            return 0.5f;
        }

        /// <summary>
        /// 按界面语言设置控件文字
        /// </summary>
        private void InitLanguageTexts()
        {
            // Only the exact culture name "en-US" selects English. Cultures such as en-GB or zh-CN
            // get the Chinese captions.
            string language = Thread.CurrentThread.CurrentUICulture.Name;
            if (language == "en-US")
            {
                tabExpert.Text = "Tab a";
                tabGroup.Text = "Tab a";
                tabIntervalConsistent.Text = "Below 0.1, AHP completed";
                tabIntervalInconsistent.Text = "0.1 to 0.3, direction optimization completed";
                tabConsistent.Text = "Above 0.1, interval number ranking completed";
                tabAdjusted.Text = "Above 0.3, direction optimization failed";
                tabFailed.Text = "0.1 to 0.3, direction optimization failed";
                labelCalcMethod.Text = "All consistency checks passed";
                labelResultIntervalConsistent.Text = "1…";
                labelTitleIntervalConsistent.Text = "Check result statistics, click a matrix in the matrix tree on the left to view it.";
                labelTitleExpert.Text = "Check result statistics, click a matrix in the matrix tree on the left to view it.";
                labelCheckCoverage.Text = "Consistency check coverage 50% - sufficient";
                checkBoxOnlyInconsistent.Text = "Enabled";
            }
            else
            {
                tabExpert.Text = "Tab a";
                tabGroup.Text = "Tab a";
                tabIntervalConsistent.Text = "小于0.1层次分析完成";
                tabIntervalInconsistent.Text = "大于0.1小于0.3方向优选完成";
                tabConsistent.Text = "大于0.1区间数排序计算完成";
                tabAdjusted.Text = "大于0.3方向优选失败";
                tabFailed.Text = "大于0.1小于0.3方向优选失败";
                labelCalcMethod.Text = "所有一致性检查合格";
                labelResultIntervalConsistent.Text = "1…";
                labelTitleIntervalConsistent.Text = "检查结果统计，请从左侧矩阵编辑树点击矩阵查看。";
                labelTitleExpert.Text = "检查结果统计，请从左侧矩阵编辑树点击矩阵查看。";
                labelCheckCoverage.Text = "一致性检查覆盖率50% - 检查充分";
                checkBoxOnlyInconsistent.Text = "是否启用";
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is the designer container and may be null when the control holds no such
            // components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
