/*
 * Supplies the user-facing text for matrix checks and expert data entry as static string
 * properties, each returning English or Chinese. Every getter reads the UI culture of the calling
 * thread at the moment it is called, so no text is cached and a culture change on that thread
 * applies to the next read. Callers simply read a property and display or join the result; the
 * classes hold no state and need no setup.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Windows.Forms;

namespace AhpCtrl
{
    /// <summary>
    /// Holds texts about whether the judgement matrix needs manual adjustment, and about accepting
    /// or abandoning a proposed adjustment.
    /// </summary>
    public class MatrixCheckSentenceText
    {

        #region Properties
        /// <summary>
        /// The test is an exact match on the lowercased culture name, so only US English picks the
        /// English text. For example "en-US" becomes "en-us" and matches, while "en-GB", "zh-CN"
        /// and the invariant culture (empty name) all get the Chinese text.
        /// </summary>
        public static string NoManualNeed { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "No manual modification is required" : "无需人工修改"); } }

        public static string CannotAdjustWithMinChange { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "Except judgment value for you reverse judgment" : "除您反向判断的判断值外，不能再调整其他判断值"); } }

        /// <summary>
        /// The embedded CR LF splits the message into two lines wherever it is shown. The 0.066
        /// figure is only wording here; no ratio is computed or compared in this code.
        /// </summary>
        public static string NoManualNeedMaxImprove { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "No manual modification needed, where few you judge Matrix consistency ratio of up to 0.066 or less.\r\n Engineering and production practice shows that this can meet the needs of you actual value judgment." : "键入的判断矩阵无需人为调整，其中您判断最多的矩阵一致性比例为0.066或更小，\r\n工程及生产实践表明：此时可以满足您实际的价值判断需要。"); } }

        public static string AbandonData { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "Abandon Data" : "放弃录入"); } }

        /// <summary>
        /// The three numbered CanAdjustMaxChangeMultiItems texts are partial sentences rather than
        /// complete messages. The Chinese forms of the second and third start or end mid-clause, so
        /// each reads as a piece of a longer sentence.
        /// </summary>
        public static string CanAdjustMaxChangeMultiItems1 { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "The parts operation if it should ，" : "如系同相件操作，且"); } }

        public static string CanAdjustMaxChangeMultiItems2 { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "If the OEM is not the same operation" : "如系非同相件操作则"); } }

        public static string CanAdjustMaxChangeMultiItems3 { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? " forThe latter has been forced nCandidates is a good performer in a manufacturing environment. ACandidate appears to be capable but has some gaps or needs more experience.  BEach of the listed skills is an essential skill for any production environment. CThe essential skills are not secure or multiple skills are deficient. Candidate is not capable of working in a production job." : "，可以再调整判断矩阵。"); } }

        /// <summary>
        /// The Chinese text starts with a comma, so it reads as the tail of a sentence begun by
        /// other text.
        /// </summary>
        public static string CheckAdjustMaxChangeMultiItems3 { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "As a better adjustment，This adjustment would judging matrixConsistency，And improving the matrixConsistency，The overall similarity with your judgement！Determine whether to adjust." : "，作为更好的调整选择，此调整不但会改您判断值矩阵一致性，而且将提高矩阵一致性，与您的判断总体相似性！确定调整吗？"); } }

        public static string AbandonAdjustMaxChangeMultiItems3 { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "If to dismiss adjustment，判断矩阵Second will直接about the positive to shows the reasonable importance of the items of the same products or IS the essential similarity between judgments is high，but you can manually adjust to the judge consistency；，mm If you renounced adjustmentThe latter has been forced n. If you are conclude you information input after，Abandon forAdjustment。" : "，满意的话请提交您的专家信息，拒绝调整后系统将强行返回。如果放弃调整请结束您的信息录入，并为系统调整判断矩阵作准备。"); } }
        #endregion
    }

    /// <summary>
    /// Holds prompts and warnings for entering an expert's name and judgement values, and for empty
    /// or missing cell data.
    /// </summary>
    public class ExpertDataCheckText
    {
        #region Properties
        /// <summary>
        /// Like every property here, this getter is re-evaluated on each read, so the same property
        /// can return a different language after the thread's UI culture changes.
        /// </summary>
        public static string ReverseJudgement { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "You have multiple elements can be reverse judgment, but you choose several factors computer default step by step from near to far practice progress. If you want to reverse judgment computer, please uncheck the Reverse calculation box behind evaluation index, and press Enter." : "您有多元素反向判断选择，但您现在电脑选的因素默认为从近至远的一步步实践过程，如果您想让电脑反向判断，请点击评价指标后反向计算选择框。"); } }

        public static string UnitText { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "The unit operation" : ""); } }

        /// <summary>
        /// Covers two cases in one message: the selected column has no content, or no matrix has
        /// been compiled yet.
        /// </summary>
        public static string EmptyText { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "The content of the column you have selected is empty, or you have not compiled any matrix！" : "你选中列的内容为空，或者您还没有编制任何矩阵！"); } }

        public static string ExpertNameText { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "Hello, please first enter your name！" : "您好，请首先输入您的姓名！"); } }

        public static string ValueText { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "Did not detect any data in cells, please confirm whether the input data。" : "，第一个为正区分度（1-9）。没有检测到单元格中的任何数据，请确认输入的数据是否。"); } }

        /// <summary>
        /// The colour code 0-0-255 in this text is descriptive wording only; nothing in this class
        /// applies or checks colours.
        /// </summary>
        public static string ColorText { get { return ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us") ? "On behalf of the word System, cover table of color and gray scale and color code (0-0-255 ) Represent blue, which is not the data field，Can be directly enter in the matrix or enter in the original table. The Excel data inputd successfully － If you want to delete color to right press Del key" : "，前一个数字代表字库，色块上的数字代表颜色和灰度的代码（0-0-255 ）代表蓝色，不是数据范围填数，可以矩阵直接填也可以你用原表输入。Excel数据导入功能－ 如果想删除填的颜色在右键选择色块按Del键"); } }
        #endregion
    }
}
