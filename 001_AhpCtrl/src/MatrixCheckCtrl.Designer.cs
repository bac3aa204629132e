using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Netron.GraphLib.UI;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using AhpCtrl.Interface;

namespace AhpCtrl
{
    // The control's designer code and the small accessors its obfuscated pieces call are not in the repository:
    // written from the constructor and the other built pieces. Texts the pieces ask for by an
    // accessor (named here by its use) have no table here and are empty.
    public partial class MatrixCheckCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        #region 字段
        private System.ComponentModel.IContainer components;
        private Color headerBackColor, cellBackColor, tableHeaderBackground;
        private int psoPreciseLevel, calcMethod, e464A9tA00, SMv4Ei3HQH, qMH4t8npFG, exportFileType, windowsVersionLevel;
        private double emPrecision;
        private AggregateType aggregateType;
        private bool averageExpertWeight, tableFitToPage, landscapePage, mSq4jkninb, RbT4Xr3DjM, usePsoGlobal, showGroupDecision, exportDirectly;
        private float exportTopMargin, exportBottomMargin, exportLeftMargin, exportRightMargin;
        private string pageSize, authorOfExportDoc, subjectOfExportDoc, GnZ4RrRXXK, s8g4m1WkJT, goalNodeText;
        private IExpertPanelWindow expertPanelWindow;
        private GraphControl graph;
        private Doc document;
        private JudgeMatrixs matrixsToCheck;
        private ArrayList expertIds;
        private ImageList rowHeightImages;
        private List<MatrixCheckResult> checkResults;
        private ListViewGroup matrixListGroup;

        // 计算方法、启用、更新权重
        private LabelX labelCalcMethod, labelCheckCoverage;
        private ItemPanel itemPanelTools;
        private CheckBoxItem checkBoxOnlyInconsistent;
        private ButtonItem FCYwFsuHWB;
        private ButtonX buttonUpdateWeights, buttonExport;
        // 专家页与分组页
        private SuperTabControl tabControlPages;
        private SuperTabItem tabExpert, tabGroup;
        private ItemPanel panelExperts, panelExpertMatrices, Q4xBulV1hl;
        // 五个分类页及其矩阵列表
        private DevComponents.DotNetBar.TabControl tabControlResults;
        private TabItem tabIntervalConsistent, tabIntervalInconsistent, tabConsistent, tabAdjusted, tabFailed;
        private ItemPanel panelIntervalConsistent, panelIntervalInconsistent, panelConsistent, panelAdjusted, panelFailed;
        // 矩阵检查结果: 列表、结论、权重、标题 (五个分类与专家页各一组)
        private ListView listIntervalConsistent, listIntervalInconsistent, listConsistent, listAdjusted, listFailed, listExpert;
        private LabelX labelResultIntervalConsistent, labelResultIntervalInconsistent, labelResultConsistent, labelResultAdjusted, labelResultFailed, labelResultExpert;
        private LabelX labelWeightIntervalConsistent, labelWeightIntervalInconsistent, labelWeightConsistent, labelWeightAdjusted, labelWeightFailed, labelWeightExpert;
        private LabelX labelTitleIntervalConsistent, labelTitleIntervalInconsistent, labelTitleConsistent, labelTitleAdjusted, labelTitleFailed, labelTitleExpert;
        #endregion

        #region 设计器代码
        private static Control ResultView(ListView lv, LabelX title, LabelX result, LabelX weight)
        {
            Panel p = new Panel();
            p.Dock = DockStyle.Fill;
            lv.Dock = DockStyle.Fill;
            lv.View = View.Details;
            lv.HeaderStyle = ColumnHeaderStyle.None;
            lv.FullRowSelect = true;
            foreach (LabelX l in new[] { weight, result, title })
            {
                l.Dock = DockStyle.Top;
                l.Height = 24;
            }
            p.Controls.Add(lv);
            p.Controls.Add(weight);
            p.Controls.Add(result);
            p.Controls.Add(title);
            return p;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelCalcMethod = new LabelX();
            this.labelCheckCoverage = new LabelX();
            this.itemPanelTools = new ItemPanel();
            this.checkBoxOnlyInconsistent = new CheckBoxItem();
            this.FCYwFsuHWB = new ButtonItem();
            this.buttonUpdateWeights = new ButtonX();
            this.buttonExport = new ButtonX();
            this.tabControlPages = new SuperTabControl();
            this.tabExpert = new SuperTabItem();
            this.tabGroup = new SuperTabItem();
            this.panelExperts = new ItemPanel();
            this.panelExpertMatrices = new ItemPanel();
            this.Q4xBulV1hl = new ItemPanel();
            this.tabControlResults = new DevComponents.DotNetBar.TabControl();
            TabItem[] tabs = { this.tabIntervalConsistent = new TabItem(), this.tabIntervalInconsistent = new TabItem(), this.tabConsistent = new TabItem(), this.tabAdjusted = new TabItem(), this.tabFailed = new TabItem() };
            ItemPanel[] panels = { this.panelIntervalConsistent = new ItemPanel(), this.panelIntervalInconsistent = new ItemPanel(), this.panelConsistent = new ItemPanel(), this.panelAdjusted = new ItemPanel(), this.panelFailed = new ItemPanel() };
            ListView[] lvs = { this.listIntervalConsistent = new ListView(), this.listIntervalInconsistent = new ListView(), this.listConsistent = new ListView(), this.listAdjusted = new ListView(), this.listFailed = new ListView(), this.listExpert = new ListView() };
            LabelX[] results = { this.labelResultIntervalConsistent = new LabelX(), this.labelResultIntervalInconsistent = new LabelX(), this.labelResultConsistent = new LabelX(), this.labelResultAdjusted = new LabelX(), this.labelResultFailed = new LabelX(), this.labelResultExpert = new LabelX() };
            LabelX[] weights = { this.labelWeightIntervalConsistent = new LabelX(), this.labelWeightIntervalInconsistent = new LabelX(), this.labelWeightConsistent = new LabelX(), this.labelWeightAdjusted = new LabelX(), this.labelWeightFailed = new LabelX(), this.labelWeightExpert = new LabelX() };
            LabelX[] titles = { this.labelTitleIntervalConsistent = new LabelX(), this.labelTitleIntervalInconsistent = new LabelX(), this.labelTitleConsistent = new LabelX(), this.labelTitleAdjusted = new LabelX(), this.labelTitleFailed = new LabelX(), this.labelTitleExpert = new LabelX() };
            this.SuspendLayout();
            // 
            // 顶部: 计算方法、启用、更新权重、导出
            // 
            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Height = 30;
            this.labelCalcMethod.Dock = DockStyle.Left;
            this.labelCalcMethod.Width = 260;
            this.labelCalcMethod.Name = "labelCalcMethod";
            this.itemPanelTools.Dock = DockStyle.Fill;
            this.itemPanelTools.Name = "itemPanelTools";
            this.checkBoxOnlyInconsistent.Name = "checkBoxOnlyInconsistent";
            this.checkBoxOnlyInconsistent.Checked = true;
            this.checkBoxOnlyInconsistent.CheckedChanged += new CheckBoxChangeEventHandler(this.checkBoxOnlyInconsistent_CheckedChanged);
            this.FCYwFsuHWB.Name = "FCYwFsuHWB";
            this.itemPanelTools.Items.Add(this.checkBoxOnlyInconsistent);
            this.itemPanelTools.Items.Add(this.FCYwFsuHWB);
            this.buttonUpdateWeights.Dock = DockStyle.Right;
            this.buttonUpdateWeights.Name = "buttonUpdateWeights";
            this.buttonUpdateWeights.Text = "更新权重";
            this.buttonUpdateWeights.Click += new EventHandler(this.btnUpdateWeights_Click);
            this.buttonExport.Dock = DockStyle.Right;
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Text = "导出";
            this.buttonExport.Click += new EventHandler(delegate (object s, EventArgs e) { this.ExportResults(); });
            top.Controls.Add(this.itemPanelTools);
            top.Controls.Add(this.labelCalcMethod);
            top.Controls.Add(this.buttonUpdateWeights);
            top.Controls.Add(this.buttonExport);
            // 
            // 专家页: 专家列表、该专家的矩阵、矩阵检查结果
            // 
            SuperTabControlPanel expertPage = new SuperTabControlPanel();
            expertPage.Dock = DockStyle.Fill;
            this.panelExperts.Dock = DockStyle.Left;
            this.panelExperts.Width = 140;
            this.panelExperts.Name = "panelExperts";
            this.panelExperts.LayoutOrientation = eOrientation.Vertical;
            this.panelExpertMatrices.Dock = DockStyle.Left;
            this.panelExpertMatrices.Width = 200;
            this.panelExpertMatrices.Name = "panelExpertMatrices";
            this.panelExpertMatrices.LayoutOrientation = eOrientation.Vertical;
            expertPage.Controls.Add(ResultView(lvs[5], titles[5], results[5], weights[5]));
            expertPage.Controls.Add(this.panelExpertMatrices);
            expertPage.Controls.Add(this.panelExperts);
            this.tabExpert.Name = "tabExpert";
            this.tabExpert.AttachedControl = expertPage;
            // 
            // 分组页: 五个分类页, 每页为矩阵列表与矩阵检查结果
            // 
            SuperTabControlPanel groupPage = new SuperTabControlPanel();
            groupPage.Dock = DockStyle.Fill;
            this.tabControlResults.Dock = DockStyle.Fill;
            this.tabControlResults.Name = "tabControlResults";
            for (int i = 0; i < tabs.Length; i++)
            {
                TabControlPanel page = new TabControlPanel();
                page.Dock = DockStyle.Fill;
                panels[i].Dock = DockStyle.Left;
                panels[i].Width = 200;
                panels[i].LayoutOrientation = eOrientation.Vertical;
                page.Controls.Add(ResultView(lvs[i], titles[i], results[i], weights[i]));
                page.Controls.Add(panels[i]);
                page.TabItem = tabs[i];
                tabs[i].AttachedControl = page;
                this.tabControlResults.Controls.Add(page);
                this.tabControlResults.Tabs.Add(tabs[i]);
            }
            this.tabControlResults.SelectedTabChanged += new TabStrip.SelectedTabChangedEventHandler(this.resultTab_SelectedTabChanged);
            groupPage.Controls.Add(this.tabControlResults);
            this.tabGroup.Name = "tabGroup";
            this.tabGroup.AttachedControl = groupPage;
            this.tabControlPages.Dock = DockStyle.Fill;
            this.tabControlPages.Name = "tabControlPages";
            this.tabControlPages.Controls.Add(expertPage);
            this.tabControlPages.Controls.Add(groupPage);
            this.tabControlPages.Tabs.Add(this.tabExpert);
            this.tabControlPages.Tabs.Add(this.tabGroup);
            this.tabControlPages.SelectedTabChanged += new EventHandler<SuperTabStripSelectedTabChangedEventArgs>(this.tabControlPages_SelectedTabChanged);
            // 
            // MatrixCheckCtrl
            // 
            this.Controls.Add(this.tabControlPages);
            this.Controls.Add(top);
            this.Size = new Size(900, 600);
            this.Name = "MatrixCheckCtrl";
            this.ResumeLayout(false);
        }
        #endregion

        #region 访问器
        private static void SetVisible(Control c, bool value) { c.Visible = value; }
        private static void SetText(Control c, object text) { c.Text = (string)text; }
        private static void SetEnabled(Control c, bool value) { c.Enabled = value; }
        private static bool GetEnabled(Control c) { return c.Enabled; }
        private static void SetItemVisible(BaseItem item, bool value) { item.Visible = value; }
        private static void SetCursor(Control c, Cursor cursor) { c.Cursor = cursor; }
        private static Cursor GetWaitCursor() { return Cursors.WaitCursor; }
        private static Cursor GetDefaultCursor() { return Cursors.Default; }
        private static object GetPanelItems(ItemPanel panel) { return panel.Items; }
        private static object GetTabsOrItems(object owner)
        {
            if (owner is DevComponents.DotNetBar.TabControl)
                return ((DevComponents.DotNetBar.TabControl)owner).Tabs;
            return ((ItemPanel)owner).Items;
        }
        private void ClearItems(object items) { ((IList)items).Clear(); }
        private static int GetCount(object items) { return ((ICollection)items).Count; }
        private static object GetItemAt(object items, int index) { return ((IList)items)[index]; }
        private static int GetSelectedTabIndex(DevComponents.DotNetBar.TabControl tab) { return tab.SelectedTabIndex; }
        private static void SetItemChecked(ButtonItem item, bool value) { item.Checked = value; }
        private static object GetItemTag(ButtonItem item) { return item.Tag; }
        private static DialogResult ShowMessageBox(Control owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBoxEx.Show(owner, (string)text, (string)caption, buttons, icon);
        }
        private static object PU7PvxWANcBevX39c42(int id) { return UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id); }
        private static void MergeRegion(NPOI.SS.UserModel.ISheet sheet, NPOI.SS.Util.CellRangeAddress range) { sheet.AddMergedRegion(range); }

        // 检查结果与矩阵
        private static long GetExpertId(MatrixCheckResult r) { return r.ExpertId; }
        private static long GetMatrixId(MatrixCheckResult r) { return r.MatrixId; }
        private static MatrixAdjustAlgorithm GetResultAlgorithm(MatrixCheckResult r) { return r.AdjustAlgorithm; }
        private static double GetConsistence(MatrixCheckResult r) { return r.Consistence; }
        private static int GetAdjustOptimateNumber(MatrixCheckResult r) { return r.AdjustOptimateNumber; }
        private static int GetDimense(MatrixCheckResult r) { return r.Dimense; }
        private static ArrayList GetExperts(Doc doc) { return doc.Experts; }
        private static long GetExpertIdNum(Expert e) { return e.IDNum; }
        private static object GetMatrixCalculate(Expert e) { return e.MatrixCalculate; }
        private static object GetMatrixByShapeId(JudgeMatrixs jms, long upperShapeID) { return jms.GetMatrixByShapeID(upperShapeID); }
        private static MatrixAdjustAlgorithm GetMatrixAlgorithm(JudgeMatrix jm) { return jm.AdjustAlgorithm; }
        private static double GetLambdaMax(JudgeMatrix jm) { return jm.LambdaMax; }
        private static long GetUpperShapeId(JudgeMatrix jm) { return jm.UpperShapeID; }
        private static int GetDimenseOfMatrix(JudgeMatrix jm) { return jm.DimenseOfMatrix; }
        private static long GetLowerShapeIdByIndex(JudgeMatrix jm, int index) { return jm.GetLowerShapeIDByIndex(index); }
        private static double GetMatrixValueAt(JudgeMatrix jm, int row, int col) { return jm.GetMatrixValueByIndex(row, col); }
        private static double GetNoAdjustedMatrixValueAt(JudgeMatrix jm, int row, int col) { return jm.GetNoAdjustedMatrixValueByIndex(row, col); }
        private static double GetWeightAt(JudgeMatrix jm, int index) { return jm.GetWeightinessScaleByIndex(index); }
        private object GetNodeString(Doc doc, long shapeID) { return GetNodeStringByID(shapeID); }
        private static object TextOrEmpty(object text) { return (string)text ?? ""; }

        // 文本 (无表: 空)
        private static object CalcMethod0Text() { return ""; }
        private static object CalcMethod1Text() { return ""; }
        private static object CalcMethod2Text() { return ""; }
        private static object NoResultText() { return ""; }
        private static object NoResultCaption() { return ""; }
        private static object AllConsistentAskText() { return ""; }
        private static object AllConsistentAskCaption() { return ""; }
        private static object IntervalConsistentText() { return ""; }
        private static object IntervalInconsistentText() { return ""; }
        private static object OneItemAdjustedText() { return ""; }
        private static object LowAdjustRateText() { return ""; }
        private static object MediumAdjustRateText() { return ""; }
        private static object HighAdjustRateText() { return ""; }
        private static object AdjustedCountPrefix() { return ""; }
        private static object AdjustedRatePrefix() { return ""; }
        private static object OptimizeFailedText() { return ""; }
        private static object ResultTitlePrefix() { return ""; }
        private static object ResultTitleSuffix() { return ""; }
        private static object OptimalDirectionWeightText() { return ""; }
        private static object OptimizeFailedWeightText() { return ""; }
        private static object OtherWeightText() { return ""; }
        private static object OriginalValuePrefix() { return ""; }
        private static object AdjustedValuePrefix() { return ""; }
        #endregion

        /// <summary>
        /// 按检查结果填充专家列表与五个分类页
        /// </summary>
        private void FillResultPanels()
        {
            ItemPanel[] panels = { panelIntervalConsistent, panelIntervalInconsistent, panelConsistent, panelAdjusted, panelFailed };
            foreach (ItemPanel panel in panels)
            {
                panel.Items.Clear();
            }
            panelExperts.Items.Clear();

            // 矩阵列表的列: 元素名、各列判断值、权重
            int columns = 2;
            for (int i = 0; matrixsToCheck != null && i < matrixsToCheck.Count; i++)
            {
                columns = Math.Max(columns, matrixsToCheck[i].DimenseOfMatrix + 2);
            }
            foreach (ListView lv in new[] { listIntervalConsistent, listIntervalInconsistent, listConsistent, listAdjusted, listFailed, listExpert })
            {
                lv.Columns.Clear();
                for (int i = 0; i < columns; i++)
                {
                    lv.Columns.Add("", i == 0 ? 160 : 90);
                }
            }

            if (showGroupDecision)
            {
                foreach (Expert ex in document.Experts)
                {
                    if (!ex.Enable || ex.MatrixCalculate == null)
                        continue;

                    ButtonItem item = new ButtonItem();
                    item.Name = "expertItem" + ex.IDNum.ToString();
                    item.Text = ex.ID;
                    item.Tag = ex.IDNum;
                    item.AutoCheckOnClick = true;
                    item.OptionGroup = "experts";
                    item.Click += new EventHandler(this.ExpertItem_Click);
                    panelExperts.Items.Add(item);

                    FillMatrixResultItems(ex, true);
                }
            }
            else
            {
                Expert whole = new Expert("");
                whole.MatrixCalculate = matrixsToCheck;
                FillMatrixResultItems(whole, true);
            }

            tabIntervalConsistent.Visible = panelIntervalConsistent.Items.Count != 0;
            tabIntervalInconsistent.Visible = panelIntervalInconsistent.Items.Count != 0;
            tabConsistent.Visible = panelConsistent.Items.Count != 0;
            tabAdjusted.Visible = panelAdjusted.Items.Count != 0;
            tabFailed.Visible = panelFailed.Items.Count != 0;
        }
    }
}
