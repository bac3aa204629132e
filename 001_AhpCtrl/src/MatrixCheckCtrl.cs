/*
 * Checks the consistency of judgment matrices and presents the results in a sliding panel. The
 * constructor stores the caller's calculation, aggregation and export settings and labels the
 * chosen calculation method. It then clears the expert and result lists, computes only the
 * inconsistent results under a wait cursor, and fills and selects the first entries.
 * GetMatrixCheckResults either walks the single matrix set passed in or every enabled expert's
 * matrices, and builds one MatrixCheckResult per adjusted matrix. The consistency button computes
 * both the filtered and the unfiltered lists to decide whether to refresh at once or to ask the
 * user first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;

using DevComponents.DotNetBar;

using Netron.GraphLib;
using Netron.GraphLib.UI;

using AhpCtrl.Interface;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;

namespace AhpCtrl
{
    /// <summary>
    /// 计算结果一致性检查面板
    /// </summary>
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="graphMain"></param>
        /// <param name="doc"></param>
        /// <param name="jms"></param>
        /// <param name="isShowGroupDecision"></param>
        /// <param name="isAverageExpertWeight"></param>
        /// <param name="eids"></param>
        /// <param name="aggType"></param>
        /// <param name="usingPSOglobal"></param>
        /// <param name="preciseLevelPSO"></param>
        /// <param name="matrixCalcMethod"></param>
        /// <param name="emPrecise"></param>
        /// <param name="directExport"></param>
        /// <param name="exportType"></param>
        /// <param name="goalText"></param>
        public MatrixCheckCtrl(IExpertPanelWindow parentWindow, GraphControl graphMain, 
            Doc doc, JudgeMatrixs jms, Boolean isShowGroupDecision,
            Boolean isAverageExpertWeight,
            ArrayList eids, AggregateType aggType, Boolean usingPSOglobal,
            Int32 preciseLevelPSO, Int32 matrixCalcMethod, Double emPrecise,
            Boolean directExport, Int32 exportType, String goalText)
        {
            // Default values come first; psoPreciseLevel, emPrecision, aggregateType,
            // averageExpertWeight and exportFileType are overwritten further down by the
            // constructor arguments, so these defaults hold only until then.
            headerBackColor = Color.FromArgb(245, 245, 255);
            cellBackColor = Color.FromArgb(255, 255, 255);
            psoPreciseLevel = 2;
            emPrecision = 1e-05;
            aggregateType = AggregateType.MatrixAggregateAri;
            averageExpertWeight = true;
            e464A9tA00 = -1;

            // Export margin defaults, replaceable later through the ExportTopMargin,
            // ExportBottomMargin, ExportLeftMargin and ExportRightMargin properties.
            exportTopMargin = 89.86f;
            exportBottomMargin = 89.86f;
            exportLeftMargin = 72.0f;
            exportRightMargin = 72.0f;

            pageSize = "A4";
            authorOfExportDoc = "";
            subjectOfExportDoc = "";

            tableFitToPage = true;
            tableHeaderBackground = Color.FromArgb(236, 236, 255);

            SMv4Ei3HQH = 1;
            qMH4t8npFG = 1;
            GnZ4RrRXXK = "";
            s8g4m1WkJT = "";
            mSq4jkninb = true;
            RbT4Xr3DjM = true;
            exportFileType = -1;

            // Must run before InitLanguageTexts and before any use of labelCalcMethod,
            // panelExperts, tabControlResults or buttonUpdateWeights, because those controls are
            // created here.
            InitializeComponent();

            InitLanguageTexts();

            expertPanelWindow = parentWindow;

            // If the version lookup throws, windowsVersionLevel becomes -1 and construction
            // continues instead of failing.
            try
            {
                windowsVersionLevel = GetWindowsVersionLevel();
            }
            catch (System.Exception)
            {
                windowsVersionLevel = -1;
            }

            usePsoGlobal = usingPSOglobal;
            psoPreciseLevel = preciseLevelPSO;
            calcMethod = matrixCalcMethod;
            emPrecision = emPrecise;
            graph = graphMain;
            document = doc;
            matrixsToCheck = jms;
            showGroupDecision = isShowGroupDecision;
            averageExpertWeight = isAverageExpertWeight;
            expertIds = eids;
            aggregateType = aggType;

            // Only the image size (1 wide, 19 high) is set here; no images are added in this
            // constructor.
            rowHeightImages = new ImageList();
            rowHeightImages.ImageSize = new System.Drawing.Size(1, 19);

            exportDirectly = directExport;
            exportFileType = exportType;

            goalNodeText = goalText;

            SetVisible(labelCalcMethod, true);

            // 0 and 1 select their own label text; any other value, negative ones included, falls
            // through to the third method's text.
            if (matrixCalcMethod == 0)
            {
                SetText(labelCalcMethod, CalcMethod0Text());
            }
            else if (matrixCalcMethod == 1)
            {
                SetText(labelCalcMethod, CalcMethod1Text());
            }
            else
            {
                SetText(labelCalcMethod, CalcMethod2Text());
            }

            // Both lists are emptied before results are computed, so items from earlier content do
            // not remain next to the new ones.
            ClearItems(GetPanelItems(panelExperts));
            ClearItems(GetTabsOrItems(Q4xBulV1hl));

            SetCursor(this, GetWaitCursor());

            // Passing true keeps only results that fail the consistency rules in
            // GetMatrixCheckResults, so checkResults never holds the passing matrices from this
            // call.
            checkResults = GetMatrixCheckResults(true);

            InitializeContent();

            SetCursor(this, GetDefaultCursor());

            // The update-weights button takes the enabled state that panelExpertMatrices has after
            // the content was filled.
            SetEnabled(buttonUpdateWeights, GetEnabled(panelExpertMatrices));
        }
        #endregion

        #region 开发者可访问的公共属性
        /// <summary>
        /// 许可证类型
        /// </summary>
        public int LicenseType
        {
            // Returns -1 until a value is set, because the constructor initialises the field to
            // -1.
            get { return e464A9tA00; }
            set 
            { 
                e464A9tA00 = value;

                if (e464A9tA00 == 0)
                {
                    SetItemVisible(FCYwFsuHWB, false); 
                }
                else
                {
                    SetItemVisible(FCYwFsuHWB, false); 
                }
            }
        }
        
        /// <summary>
        /// 导出时的顶部边距
        /// </summary>
        public float ExportTopMargin
        {
            get { return exportTopMargin; }
            set { exportTopMargin = value; }
        }
        /// <summary>
        /// 导出时的底部边距
        /// </summary>
        public float ExportBottomMargin
        {
            get { return exportBottomMargin; }
            set { exportBottomMargin = value; }
        }
        /// <summary>
        /// 导出时的左边距
        /// </summary>
        public float ExportLeftMargin
        {
            get { return exportLeftMargin; }
            set { exportLeftMargin = value; }
        }
        /// <summary>
        /// 导出时的右边距
        /// </summary>
        public float ExportRightMargin
        {
            get { return exportRightMargin; }
            set { exportRightMargin = value; }
        }
        /// <summary>
        /// 目标层的文本
        /// </summary>
        public string GoalText
        {
            // Write-only; replaces the goal text given to the constructor.
            set { goalNodeText = value; }
        }
        /// <summary>
        /// 是否横向布局
        /// </summary>
        public bool LandscapePage
        {
            get { return landscapePage; }
            set { landscapePage = value; }
        }
        /// <summary>
        /// 页尺寸
        /// </summary>
        public string PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }
        /// <summary>
        /// 导出文件属性中的作者选项
        /// </summary>
        public string AuthorOfExportDoc
        {
            get { return authorOfExportDoc; }
            set { authorOfExportDoc = value; }
        }
        /// <summary>
        /// 导出文件属性中的主题选项
        /// </summary>
        public string SubjectOfExportDoc
        {
            get { return subjectOfExportDoc; }
            set { subjectOfExportDoc = value; }
        }

        /// <summary>
        /// 打印时，表格是否适合页面宽度
        /// </summary>
        public bool TableFitToPage
        {
            get { return tableFitToPage; }
            set { tableFitToPage = value; }
        }
        /// <summary>
        /// 标题栏的背景
        /// </summary>
        public Color TableHeaderBKGround
        {
            get { return tableHeaderBackground; }
            set { tableHeaderBackground = value; }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 得到所有判断矩阵的一致性信息
        /// </summary>
        /// <param name="onlyInconsistence"></param>
        /// <returns></returns>
        private List<MatrixCheckResult> GetMatrixCheckResults(Boolean onlyInconsistence)
        {
            // Results keep the order in which matrices are visited: list order in single mode, and
            // expert by expert in group mode.
            List<MatrixCheckResult> results = new List<MatrixCheckResult>();
            JudgeMatrixs matrixs = null;
            JudgeMatrix matrix = null;

            // Single mode reads matrixsToCheck; group mode reads document.Experts instead. If
            // group mode is on and document is null, neither branch runs and an empty list is
            // returned.
            if (!showGroupDecision)
            {
                matrixs = matrixsToCheck;
                // A null matrix set ends the loop at once and yields an empty list.
                for (Int32 i = 0; matrixs != null && i < matrixs.Count; ++i)
                {
                    matrix = matrixs[i];
                    // Matrices whose AdjustAlgorithm is None are skipped entirely, so they never
                    // appear, not even when onlyInconsistence is false.
                    if (matrix.AdjustAlgorithm != MatrixAdjustAlgorithm.None)
                    {
                        Int32 adjustOptimateNumber = 0;
                        Int32 dim = matrix.DimenseOfMatrix;
                        if (matrix.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                        {
                            // Counts entries in the upper triangle, diagonal included because n
                            // starts at m, where the adjusted and unadjusted values differ by more
                            // than 0.00001. For example, a 4×4 matrix whose entries (0,2) and
                            // (1,3) changed gives 2.
                            for (Int32 m = 0; m < dim; ++m)
                            {
                                for (Int32 n = m; n < dim; ++n)
                                {
                                    Double adjustedMatrixValue = matrix.GetMatrixValueByIndex(m, n);
                                    Double noAdjustedMatrixValue = matrix.GetNoAdjustedMatrixValueByIndex(m, n);
                                    if (Math.Abs(adjustedMatrixValue - noAdjustedMatrixValue) > 0.00001)
                                    {
                                        ++adjustOptimateNumber;
                                    }
                                }
                            }
                        }
                        
                        // Weightiness is computed with this panel's PSO, calculation-method and
                        // precision settings and passed into the result; this call is repeated
                        // every time the method runs.
                        Double weigthness = matrix.CalWeightiness(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);

                        // An OptimalDirection matrix with no changed entries is reported as
                        // OptimalDirectionFailed. The expert id -1 marks results that come from
                        // the single matrix set.
                        MatrixCheckResult cr = 
                            matrix.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection && adjustOptimateNumber == 0 ?
                            new MatrixCheckResult(-1L, matrix.UpperShapeID, GetNodeStringByID(matrix.UpperShapeID), matrix.DimenseOfMatrix, MatrixAdjustAlgorithm.OptimalDirectionFailed, weigthness, adjustOptimateNumber) :
                            new MatrixCheckResult(-1L, matrix.UpperShapeID, GetNodeStringByID(matrix.UpperShapeID), matrix.DimenseOfMatrix, matrix.AdjustAlgorithm, weigthness, adjustOptimateNumber);

                        // When filtering, IntervalNumber results are kept when Consistence exceeds
                        // 0.1, OptimalDirection results only when they pass the changed-entry
                        // ratio test, and failed results always; any other algorithm is dropped.
                        if (onlyInconsistence)
                        {
                            if (cr.AdjustAlgorithm == MatrixAdjustAlgorithm.IntervalNumber)
                            {
                                if (cr.Consistence > 0.1)
                                {
                                    results.Add(cr);
                                }
                            }
                            else if (cr.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                            {
                                if (cr.AdjustOptimateNumber > 1)
                                {
                                    // The ratio divides changed entries by the number of
                                    // off-diagonal pairs, d(d-1)/2. For d=6 there are 15 pairs and
                                    // 2 changes give 0.1333…, which is kept; for d=7 there are 21
                                    // pairs, so 2 changes give 0.095, which is dropped, and 3
                                    // changes give 0.143, which is kept. Because more than one
                                    // change is required, the divisor is never zero.
                                    Int32 countOfUpperTriMat = cr.Dimense * (cr.Dimense - 1) / 2;
                                    if ((Double)cr.AdjustOptimateNumber / countOfUpperTriMat >= 0.133333)
                                    {
                                        results.Add(cr);
                                    }
                                }
                            }
                            else if (cr.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                            {
                                results.Add(cr);
                            }
                        }
                        else
                        {
                            results.Add(cr);
                        }
                    }
                }
            }
            else if (document != null)
            {
                // Disabled experts are skipped, and so is an expert whose MatrixCalculate is null.
                for (Int32 k = 0; k < document.Experts.Count; ++k)
                {
                    Expert ee = (Expert)document.Experts[k];
                    if (ee.Enable)
                    {
                        matrixs = ee.MatrixCalculate;
                        if (matrixs != null)
                        {
                            for (Int32 j = 0; j < matrixs.Count; ++j)
                            {
                                matrix = matrixs[j];
                                if (matrix.AdjustAlgorithm != MatrixAdjustAlgorithm.None)
                                {
                                    // Same changed-entry count as in single mode, repeated for
                                    // each expert's matrix.
                                    Int32 adjustOptimateNumber = 0;
                                    Int32 dim = matrix.DimenseOfMatrix;
                                    if (matrix.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                                    {
                                        for (Int32 m = 0; m < dim; ++m)
                                        {
                                            for (Int32 n = m; n < dim; ++n)
                                            {
                                                Double adjustedMatrixValue = matrix.GetMatrixValueByIndex(m, n);
                                                Double noAdjustedMatrixValue = matrix.GetNoAdjustedMatrixValueByIndex(m, n);
                                                if (Math.Abs(adjustedMatrixValue - noAdjustedMatrixValue) > 0.00001)
                                                {
                                                    ++adjustOptimateNumber;
                                                }
                                            }
                                        }
                                    }

                                    Double weigthness = matrix.CalWeightiness(usePsoGlobal, psoPreciseLevel, calcMethod, emPrecision);

                                    // Same classification as in single mode, but each result
                                    // carries the expert's IDNum so results from different experts
                                    // for the same node stay apart.
                                    MatrixCheckResult mcr = matrix.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection && adjustOptimateNumber == 0 ?
                                        new MatrixCheckResult(ee.IDNum, matrix.UpperShapeID, GetNodeStringByID(matrix.UpperShapeID), matrix.DimenseOfMatrix, MatrixAdjustAlgorithm.OptimalDirectionFailed, weigthness, adjustOptimateNumber) :
                                        new MatrixCheckResult(ee.IDNum, matrix.UpperShapeID, GetNodeStringByID(matrix.UpperShapeID), matrix.DimenseOfMatrix, matrix.AdjustAlgorithm, weigthness, adjustOptimateNumber);

                                    // Same filter thresholds as in single mode: above 0.1 for
                                    // IntervalNumber, more than one change with a ratio of at
                                    // least 0.133333 for OptimalDirection, and failed results
                                    // always kept.
                                    if (onlyInconsistence)
                                    {
                                        if (mcr.AdjustAlgorithm == MatrixAdjustAlgorithm.IntervalNumber)
                                        {
                                            if (mcr.Consistence > 0.1)
                                            {
                                                results.Add(mcr);
                                            }
                                        }
                                        else if (mcr.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirection)
                                        {
                                            if (mcr.AdjustOptimateNumber > 1)
                                            {
                                                Int32 countOfUpperTriangularMat = mcr.Dimense * (mcr.Dimense - 1) / 2;
                                                if ((Double)mcr.AdjustOptimateNumber / countOfUpperTriangularMat >= 0.133333)
                                                {
                                                    results.Add(mcr);
                                                }
                                            }
                                        }
                                        else if (mcr.AdjustAlgorithm == MatrixAdjustAlgorithm.OptimalDirectionFailed)
                                        {
                                            results.Add(mcr);
                                        }
                                    }
                                    else
                                    {
                                        results.Add(mcr);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return results;
        }

        private void InitializeContent()
        {
            // Either missing input shows the same error box and returns before any panel is
            // filled. The constructor still restores the cursor and sets the button afterwards.
            if (matrixsToCheck == null)
            {
                ShowMessageBox(this, PU7PvxWANcBevX39c42(51824), PU7PvxWANcBevX39c42(51878), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (document == null)
            {
                ShowMessageBox(this, PU7PvxWANcBevX39c42(51824), PU7PvxWANcBevX39c42(51878), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SelectFirstResults();
        }

        /// <summary>
        /// 选中当前页和列表中的第一项
        /// </summary>
        private void SelectFirstResults()
        {
            // The panels are filled before anything is selected, because the selection below reads
            // the first item of the filled panel.
            FillResultPanels();

            if (GetCount(GetTabsOrItems(tabControlResults)) > 0)
            {
                // Tab indexes 0 to 4 map to the five result panels; any other index leaves
                // itemPanel null, so no result is selected or shown.
                Int32 selectedIndex = GetSelectedTabIndex(tabControlResults);
                ItemPanel itemPanel = null;

                switch (selectedIndex)
                {
                    case 0:
                        itemPanel = panelIntervalConsistent;
                        break;
                    case 1:
                        itemPanel = panelIntervalInconsistent;
                        break;
                    case 2:
                        itemPanel = panelConsistent;
                        break;
                    case 3:
                        itemPanel = panelAdjusted;
                        break;
                    case 4:
                        itemPanel = panelFailed;
                        break;
                }
                if (itemPanel != null && GetPanelItems(itemPanel) != null
                    && GetCount(GetPanelItems(itemPanel)) > 0)
                {
                    // The first button is checked and the MatrixCheckResult stored in its tag is
                    // displayed; if the tag is not a MatrixCheckResult, null is passed on.
                    SetItemChecked(GetItemAt(GetPanelItems(itemPanel), 0) as ButtonItem, true);
                    MatrixCheckResult result = GetItemTag(GetItemAt(GetPanelItems(itemPanel), 0) as ButtonItem) as MatrixCheckResult;
                    ShowMatrixCheckResult(result, true);
                }
            }

            // The first expert is selected and its click handler is called directly with null
            // event arguments, so the expert view loads without a user click.
            if (GetCount(GetPanelItems(panelExperts)) > 0)
            {
                SetItemChecked(GetItemAt(GetPanelItems(panelExperts), 0) as ButtonItem, true);
                ExpertItem_Click(panelExperts, null);
            }
        }

        private void CheckConsistency_Click(object sender, EventArgs e)
        {
            // Both lists are computed from scratch, so every adjusted matrix has its weightiness
            // calculated twice per click.
            List<MatrixCheckResult> mcr1 = GetMatrixCheckResults(true);
            List<MatrixCheckResult> mcr2 = GetMatrixCheckResults(false);

            // When there are no adjusted matrices at all, the information box is shown, and
            // control still falls through to the final refresh, because neither later branch
            // returns.
            if (mcr1.Count == 0 && mcr2.Count==0)
            {
                ShowMessageBox(this, NoResultText(), NoResultCaption(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Any matrix that fails the rules triggers an immediate refresh without a question.
            if (mcr1.Count > 0)
            {
                RefreshCheckResults();
                return;
            }

            // This point is reached only when every adjusted matrix passes the rules; the user is
            // asked first, and answering No leaves the shown results unchanged.
            if (mcr2.Count > 0)
            {
                if (ShowMessageBox(this, AllConsistentAskText(), AllConsistentAskCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // Reached after a Yes answer, or after the no-result message.
            RefreshCheckResults();
        }
        #endregion
    }
}
