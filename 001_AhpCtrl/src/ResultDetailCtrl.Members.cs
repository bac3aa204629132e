using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using Netron.GraphLib.UI;
using ZedGraph;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;

namespace AhpCtrl
{
    /// <summary>
    /// AHP计算结果详细情况控件：设计器代码(控件与字段)及各片段所调用的成员
    /// </summary>
    public partial class ResultDetailCtrl : SlidePanel
    {
        #region 字段
        private int decimalPlaces;               // 小数位数
        private Color firstRowBackColor;             // 首行背景色
        private Color otherRowBackColor;             // 其余行背景色
        private Color exportHeaderBackColor;             // 导出表格首行背景色
        private int psoPreciseLevel;               // PSO 精度
        private double eigenPrecision;            // 特征根法误差精度
        private AggregateType aggregateType;     // 群决策集结方式
        private bool averageExpertWeight;              // 专家权重相同
        private int KJZY55iGVh;
        private float marginTop;             // 页边距
        private float marginBottom;
        private float marginLeft;
        private float marginRight;
        private string paperSize;            // 纸张
        private string docAuthor;            // 作者
        private string docSubject;            // 备注
        private bool fitTablesToPage;
        private int footerAlignment;               // 页脚对齐
        private int headerAlignment;               // 页眉对齐
        private string docTitle;            // 标题
        private string headerText;            // 页眉
        private bool printHeader;              // 显示页眉
        private bool printFooter;              // 显示页脚
        private int presetExportType;               // 导出类型(-1: 按下拉框)
        private string _language;
        private long selectedMatrixId;              // 当前判断矩阵
        private string cultureName;
        private string numberFormat;            // 数值格式
        private AhpCtrl ahpCtrl;
        private int systemVersionFlag;               // 系统版本标志
        private bool usePso;              // 使用 PSO
        private int weightCalcMethod;               // 权重计算方法
        private GraphControl mainGraph;      // 主窗口的模型图
        private Doc ahpDoc;
        private JudgeMatrixs resultMatrixs;
        private bool groupDecision;              // 群决策
        private ArrayList expertIds;         // 参与计算的专家
        private ImageList rowHeightImages;
        private bool directExport;              // 直接导出
        private string goalText;            // 目标名称
        private Expert resultExpert;            // 结果页所选专家
        private Expert matrixExpert;            // 矩阵页所选专家
        private bool showDecimals;              // 以小数显示矩阵
        private List<double> layerCIs;      // 各矩阵 CI
        private ListViewGroup matrixGroup;
        private bool bUXYx9qOr0;
        private bool landscape;
        private string Prompt = "Prompt";
        #endregion 字段

        #region 控件
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar barTools;                         // 工具栏
        private ComboBoxItem comboDecimalPlaces;                // 小数位数
        private ComboBoxItem comboExportFormat;                // 导出格式
        private ButtonItem buttonExport;                  // 导出
        private CheckBoxItem checkExportModel;                // 导出模型图
        private CheckBoxItem checkExportChart;                // 导出图表
        private CheckBoxItem checkExportTop;                // 导出目标层
        private CheckBoxItem checkExportMiddle;                // 导出中间层
        private CheckBoxItem checkExportBottom;                // 导出方案层
        private CheckBoxItem checkShowGrid;                // 网格
        private ButtonItem buttonZoomIn;                  // 放大
        private ButtonItem buttonZoomOut;                  // 缩小
        private ButtonItem buttonRefresh;                  // 刷新
        private SwitchButtonItem switchSort;            // 排序
        private SwitchButtonItem switchFraction;            // 分数/小数
        private LabelItem labelCalcMethod;                   // 计算方法
        private LabelItem labelWeightTitle;                   // 权重标题
        private LabelItem mssAbTR0yv;
        private LabelItem g8KgH9x5y3;
        private LabelItem frtAEhqcKx;
        private LabelItem XPjL3dlx7u;
        private LabelItem VZLgGn7N55;
        private System.Windows.Forms.Label labelConclusion;  // 结论
        private System.Windows.Forms.Label labelScale;  // 标度
        private System.Windows.Forms.Label labelMatrixTitle;  // 矩阵标题
        private DevComponents.DotNetBar.TabControl tabControlMain;
        private DevComponents.DotNetBar.TabControl tabControlResult;
        private TabItem tabResult;
        private TabItem tabGraph;
        private TabItem tabList;
        private TabItem tabMatrix;
        private TabControlPanel panelResult;
        private TabControlPanel panelGraph;
        private TabControlPanel panelList;
        private TabControlPanel panelMatrix;
        private ListView listResult;                    // 结果列表
        private ListView listMatrix;                    // 判断矩阵
        private ZedGraphControl weightChart;             // 图表
        private GraphControl graphCopy;                // 模型图副本
        private SuperGridControl gridResult;            // 结果表
        private GridColumn jLHAqHGcQS;
        private GridColumn IsKAzAx0gI;
        private GridColumn p9HWMLNRN5;
        private GridColumn CefWKBJ0Md;
        private Panel panelResultExperts;                       // 结果页专家栏
        private ExpandableSplitter splitterResultExperts;
        private Panel panelMatrixExperts;                       // 矩阵页专家栏
        private ExpandableSplitter splitterMatrixExperts;
        private ItemPanel resultExpertItems;                   // 结果页专家
        private ItemPanel matrixExpertItems;                   // 矩阵页专家
        private ItemPanel matrixItems;                   // 判断矩阵
        private SaveFileDialog saveFileDialog;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barTools = new DevComponents.DotNetBar.Bar();
            this.comboDecimalPlaces = new ComboBoxItem();
            this.comboExportFormat = new ComboBoxItem();
            this.buttonExport = new ButtonItem();
            this.checkExportModel = new CheckBoxItem();
            this.checkExportChart = new CheckBoxItem();
            this.checkExportTop = new CheckBoxItem();
            this.checkExportMiddle = new CheckBoxItem();
            this.checkExportBottom = new CheckBoxItem();
            this.checkShowGrid = new CheckBoxItem();
            this.buttonZoomIn = new ButtonItem();
            this.buttonZoomOut = new ButtonItem();
            this.buttonRefresh = new ButtonItem();
            this.switchSort = new SwitchButtonItem();
            this.switchFraction = new SwitchButtonItem();
            this.labelCalcMethod = new LabelItem();
            this.labelWeightTitle = new LabelItem();
            this.mssAbTR0yv = new LabelItem();
            this.g8KgH9x5y3 = new LabelItem();
            this.frtAEhqcKx = new LabelItem();
            this.XPjL3dlx7u = new LabelItem();
            this.VZLgGn7N55 = new LabelItem();
            this.labelConclusion = new System.Windows.Forms.Label();
            this.labelScale = new System.Windows.Forms.Label();
            this.labelMatrixTitle = new System.Windows.Forms.Label();
            this.tabControlMain = new DevComponents.DotNetBar.TabControl();
            this.tabControlResult = new DevComponents.DotNetBar.TabControl();
            this.tabResult = new TabItem();
            this.tabGraph = new TabItem();
            this.tabList = new TabItem();
            this.tabMatrix = new TabItem();
            this.panelResult = new TabControlPanel();
            this.panelGraph = new TabControlPanel();
            this.panelList = new TabControlPanel();
            this.panelMatrix = new TabControlPanel();
            this.listResult = new ListView();
            this.listMatrix = new ListView();
            this.weightChart = new ZedGraphControl();
            this.graphCopy = new GraphControl();
            this.gridResult = new SuperGridControl();
            this.jLHAqHGcQS = new GridColumn();
            this.IsKAzAx0gI = new GridColumn();
            this.p9HWMLNRN5 = new GridColumn();
            this.CefWKBJ0Md = new GridColumn();
            this.panelResultExperts = new Panel();
            this.splitterResultExperts = new ExpandableSplitter();
            this.panelMatrixExperts = new Panel();
            this.splitterMatrixExperts = new ExpandableSplitter();
            this.resultExpertItems = new ItemPanel();
            this.matrixExpertItems = new ItemPanel();
            this.matrixItems = new ItemPanel();
            this.saveFileDialog = new SaveFileDialog();
            this.SuspendLayout();
            // 工具栏
            this.comboDecimalPlaces.Items.AddRange(new object[] { "2", "3", "4", "5", "6", "7", "8" });
            this.comboExportFormat.Items.AddRange(new object[] { "PDF", "Excel", "Word", "TXT", "Image" });
            this.buttonExport.Click += new EventHandler(this.ButtonItem_Click);
            this.checkExportModel.Checked = true;
            this.checkExportChart.Checked = true;
            this.checkExportTop.Checked = true;
            this.checkExportMiddle.Checked = true;
            this.checkExportBottom.Checked = true;
            this.buttonRefresh.Click += new EventHandler(this.refreshItem_Click);
            this.switchSort.Value = true;
            this.switchSort.ValueChanged += new EventHandler(this.switchButtonItem_ValueChanged);
            this.barTools.Dock = DockStyle.Top;
            this.barTools.Items.AddRange(new BaseItem[] { this.comboDecimalPlaces, this.comboExportFormat, this.buttonExport,
                this.checkExportModel, this.checkExportChart, this.checkExportTop, this.checkExportMiddle, this.checkExportBottom, this.checkShowGrid,
                this.buttonZoomIn, this.buttonZoomOut, this.buttonRefresh, this.switchSort, this.switchFraction,
                this.labelCalcMethod, this.labelWeightTitle, this.mssAbTR0yv, this.g8KgH9x5y3, this.frtAEhqcKx, this.XPjL3dlx7u, this.VZLgGn7N55 });
            this.labelConclusion.Dock = DockStyle.Bottom;
            this.labelConclusion.AutoSize = true;
            this.labelScale.Dock = DockStyle.Bottom;
            this.labelScale.AutoSize = true;
            this.labelMatrixTitle.Dock = DockStyle.Top;
            this.labelMatrixTitle.AutoSize = true;
            // 结果表
            this.gridResult.Dock = DockStyle.Fill;
            this.gridResult.PrimaryGrid.Columns.Add(this.jLHAqHGcQS);
            this.gridResult.PrimaryGrid.Columns.Add(this.IsKAzAx0gI);
            this.gridResult.PrimaryGrid.Columns.Add(this.p9HWMLNRN5);
            this.gridResult.PrimaryGrid.Columns.Add(this.CefWKBJ0Md);
            // 结果列表与判断矩阵
            this.listResult.Dock = DockStyle.Fill;
            this.listResult.View = View.Details;
            this.listResult.FullRowSelect = true;
            this.listResult.GridLines = true;
            this.listMatrix.Dock = DockStyle.Top;
            this.listMatrix.Height = 160;
            this.listMatrix.View = View.Details;
            this.listMatrix.GridLines = true;
            this.weightChart.Location = new Point(0, 200);
            this.weightChart.Size = new Size(600, 300);
            this.weightChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.graphCopy.Dock = DockStyle.Fill;
            this.panelList.Dock = DockStyle.Fill;
            this.panelList.TabItem = this.tabList;
            this.panelList.Controls.Add(this.gridResult);
            this.panelList.Controls.Add(this.listResult);
            this.tabList.AttachedControl = this.panelList;
            this.panelMatrix.Dock = DockStyle.Fill;
            this.panelMatrix.TabItem = this.tabMatrix;
            this.panelMatrix.Controls.Add(this.weightChart);
            this.panelMatrix.Controls.Add(this.listMatrix);
            this.panelMatrix.Controls.Add(this.labelMatrixTitle);
            this.panelMatrix.Controls.Add(this.labelConclusion);
            this.panelMatrix.Controls.Add(this.labelScale);
            this.tabMatrix.AttachedControl = this.panelMatrix;
            this.tabControlResult.Dock = DockStyle.Fill;
            this.tabControlResult.Controls.Add(this.panelList);
            this.tabControlResult.Controls.Add(this.panelMatrix);
            this.tabControlResult.Tabs.Add(this.tabList);
            this.tabControlResult.Tabs.Add(this.tabMatrix);
            // 专家栏与判断矩阵选择
            this.resultExpertItems.Dock = DockStyle.Fill;
            this.resultExpertItems.LayoutOrientation = eOrientation.Vertical;
            this.panelResultExperts.Dock = DockStyle.Left;
            this.panelResultExperts.Width = 200;
            this.panelResultExperts.Controls.Add(this.resultExpertItems);
            this.splitterResultExperts.Dock = DockStyle.Left;
            this.matrixExpertItems.Dock = DockStyle.Fill;
            this.matrixExpertItems.LayoutOrientation = eOrientation.Vertical;
            this.panelMatrixExperts.Dock = DockStyle.Left;
            this.panelMatrixExperts.Width = 200;
            this.panelMatrixExperts.Controls.Add(this.matrixExpertItems);
            this.splitterMatrixExperts.Dock = DockStyle.Left;
            this.matrixItems.Dock = DockStyle.Top;
            this.matrixItems.Height = 28;
            this.panelResult.Dock = DockStyle.Fill;
            this.panelResult.TabItem = this.tabResult;
            this.panelResult.Controls.Add(this.tabControlResult);
            this.panelResult.Controls.Add(this.matrixItems);
            this.panelResult.Controls.Add(this.splitterMatrixExperts);
            this.panelResult.Controls.Add(this.panelMatrixExperts);
            this.panelResult.Controls.Add(this.splitterResultExperts);
            this.panelResult.Controls.Add(this.panelResultExperts);
            this.tabResult.AttachedControl = this.panelResult;
            this.panelGraph.Dock = DockStyle.Fill;
            this.panelGraph.TabItem = this.tabGraph;
            this.panelGraph.Controls.Add(this.graphCopy);
            this.tabGraph.AttachedControl = this.panelGraph;
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Controls.Add(this.panelResult);
            this.tabControlMain.Controls.Add(this.panelGraph);
            this.tabControlMain.Tabs.Add(this.tabResult);
            this.tabControlMain.Tabs.Add(this.tabGraph);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.barTools);
            this.Size = new Size(900, 600);
            this.ResumeLayout(false);
        }
        #endregion 控件

        #region 构造函数等调用的成员
        // 隐藏字符串(按编号)：本部分的查找，找不到表时返回 ""
        private string KIdge9LweV(int id) { return (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id); }
        private static string cTmTUEKfrsjAPRFAmKd(int id) { return (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id); }
        private void SetItemTexts() { this.InitItemTexts(); }
        private int GetOsVersionFlag() { return this.GetSystemVersionFlag(); }
        private void FillDetailList() { this.LoadMatrixDetail(); }
        private void ShowWeightsOnGraph() { this.RefreshWeightDisplay(); }
        private void FillResultGrid() { this.ShowResult(); }
        private void FillMatrixItems() { this.BuildMatrixButtons(); }
        private void FillResultExpertItems() { this.BuildResultExpertButtons(); }
        private void FillMatrixExpertItems() { this.BuildExpertButtons(); }
        private void ShowMatrix(Expert expert, long matrixId) { this.FormatJudgeMatrix(expert, matrixId); }
        private void switchMatrixClassCtrl(Expert expert, long matrixId) { this.FormatJudgeMatrix(expert, matrixId); }
        private void ShowSelectedMatrix(ButtonItem item) { this.SelectMatrix(item); }
        private bool IsExpertUsed(string name) { return this.ContainsName(name); }
        private bool IsExpertIncluded(string name) { return this.ContainsName(name); }
        private void MatrixExpertItem_Click(object sender, EventArgs e) { this.ShowMatrixOfExpert(sender as ButtonItem); }
        private void ShowMatrixOfExpert(ButtonItem item)
        {
            this.matrixExpert = item.Tag as Expert;
            this.ShowMatrix(this.matrixExpert, this.selectedMatrixId);
        }
        private void SaveExcelFile(string path) { this.ExportToExcel(path); }
        private void SaveWordFile(string path) { this.SaveDocumentFile(path); }
        private void SaveTextFile(string path) { this.ExportToTxt(path); }
        private void SavePdf(string path) { this.SavePdfFile(path); }
        private void SaveGraphImage(string path) { GlobalMethod.ExportImageFromGc(this.graphCopy, path, true, true, 100); }
        private int GetCheckedIndex(ItemPanel panel)
        {
            for (int i = 0; i < panel.Items.Count; i++)
            {
                ButtonItem item = panel.Items[i] as ButtonItem;
                if (item != null && item.Checked)
                {
                    return i;
                }
            }
            return 0;
        }
        private string DisplayStyleText0() { return Properties.Resources.CalcMethod0Text; }
        private string DisplayStyleText1() { return Properties.Resources.CalcMethod1Text; }
        private string DisplayStyleText2() { return Properties.Resources.CalcMethod2Text; }
        private string GetSelectExpertMessage() { return "GetSelectExpertMessage"; }
        private string GetNameColumnText() { return "GetNameColumnText"; }
        private string GetValueColumnText() { return "GetValueColumnText"; }
        #endregion

        #region 混淆的调用包装(指向 ExportCallHelpers 中的同名助手)
        private static bool AddDocumentTitle(object d, object t) { return DocumentAddTitle(d, t); }
        private static bool AddDocumentAuthor(object d, object t) { return DocumentAddAuthor(d, t); }
        private static bool AddDocumentSubject(object d, object t) { return DocumentAddSubject(d, t); }
        private static string SubstringOf(object s, int start, int length) { return (string)StringSubstring(s, start, length); }
        private static int ParseInt(object s) { return StringToInt32(s); }
        private static StringBuilder AppendText(StringBuilder sb, object v) { return sb.Append(v); }
        private static bool AddDocumentCreator(object d, object t) { return DocumentAddCreator(d, t); }
        private static void SetBorder(object r, int b) { RectangleSetBorder(r, b); }
        private static void SetHeaderFooterAlignment(object h, int a) { HeaderFooterSetAlignment(h, a); }
        private static void SetHeader(object d, object h) { DocumentSetHeader(d, h); }
        private static void SetFooter(object d, object f) { DocumentSetFooter(d, f); }
        private static void CloseDocument(object d) { DocumentClose(d); }
        private static void SetParagraphAlignment(object p, int a) { ParagraphSetAlignment(p, a); }
        private static bool AddToDocument(object d, object e) { return DocumentAdd(d, e); }
        private static object GetImage(object f) { return ImageGetInstance(f); }
        private static void SetImageAlignment(object i, int a) { ImageSetAlignment(i, a); }
        private static float GetWidth(object r) { return RectangleGetWidth(r); }
        private static float GetRight(object d) { return DocumentGetRight(d); }
        private static float GetLeft(object d) { return DocumentGetLeft(d); }
        private static float GetHeight(object r) { return RectangleGetHeight(r); }
        private static float GetTop(object d) { return DocumentGetTop(d); }
        private static float GetBottom(object d) { return DocumentGetBottom(d); }
        private static void ScaleImageToFit(object i, float w, float h) { ImageScaleToFit(i, w, h); }
        private static string GetControlText(object c) { return (string)ControlGetText(c); }
        private static string GetItemText(BaseItem item) { return item.Text; }
        private static bool IsItemVisible(object item) { return BaseItemGetVisible(item); }
        private static bool GetSwitchValue(SwitchButtonItem item) { return item.Value; }
        private static bool IsChecked(CheckBoxItem item) { return item.Checked; }
        private static object GetGroups(ListView lv) { return lv.Groups; }
        private static int GetGroupCount(object groups) { return ListViewGroupsGetCount(groups); }
        private static object GetGroup(object groups, int index) { return ListViewGroupsGetItem(groups, index); }
        private static object GetGroupTag(object group) { return ListViewGroupGetTag(group); }
        private static object GetGroupItems(object group) { return ListViewGroupGetItems(group); }
        private static int GetItemCount(object items) { return ListViewItemsGetCount(items); }
        private static object GetItem(object items, int index) { return ListViewItemsGetItem(items, index); }
        private static object GetSubItem(object subItems, int index) { return SubItemsGetItem(subItems, index); }
        private static object GetSubItems(object item) { return ((ListViewItem)item).SubItems; }
        private static int GetSubItemCount(object subItems) { return SubItemsGetCount(subItems); }
        private static string GetSubItemText(object subItem) { return (string)SubItemGetText(subItem); }
        private static string GetGroupHeader(object group) { return (string)ListViewGroupGetHeader(group); }
        private static void SetTableFitsPage(object t, bool v) { TableSetTableFitsPage(t, v); }
        private static void SetCellsFitPage(object t, bool v) { TableSetCellsFitPage(t, v); }
        private static void SetConvert2pdfptable(object t, bool v) { TableSetConvert2pdfptable(t, v); }
        private static void SetPadding(object t, float v) { TableSetPadding(t, v); }
        private static void SetSpacing(object t, float v) { TableSetSpacing(t, v); }
        private static void SetWidth(object t, float v) { RectangleSetWidth(t, v); }
        private static void SetBorderWidth(object t, float v) { RectangleSetBorderWidth(t, v); }
        private static void SetHorizontalAlignment(object c, int a) { CellSetHorizontalAlignment(c, a); }
        private static void AddCellText(object c, object e) { ((iTextSharp.text.Cell)c).AddElement(new iTextSharp.text.Chunk(e.ToString())); }
        private static void SetDefaultColspan(object t, int v) { TableSetDefaultColspan(t, v); }
        private static void SetDefaultHorizontalAlignment(object t, int v) { TableSetDefaultHorizontalAlignment(t, v); }
        private static void SetDefaultAlignment(object t, int v) { TableSetDefaultHorizontalAlignment(t, v); }
        private static void SetDefaultRowspan(object t, int v) { TableSetDefaultRowspan(t, v); }
        private static void AddTableCell(object t, object c) { TableAddCell(t, c); }
        private static void SetBackgroundColor(object r, object color) { RectangleSetBackgroundColor(r, color); }
        private static void OpenDocument(object d) { DocumentOpen(d); }
        private static void DeselectGraph(object g) { GraphControlDeselect(g); }
        private static void SaveGraph(object g, object f, bool a, bool b, int v) { GraphControlSaveImage(g, f, a, b, v); }
        private static string GetMessage(Exception ex) { return ex.Message; }
        private static int GetLength(StringBuilder sb) { return sb.Length; }
        private static StringBuilder RemoveText(StringBuilder sb, int start, int length) { return sb.Remove(start, length); }
        private static double AbsoluteValue(double v) { return Math.Abs(v); }
        private static double GetPairValue(TextValuePair p) { return p.Value; }
        private static double GetCiRiValue(TextValueCiRi p) { return p.Value; }
        private static int GetPairCount(List<TextValuePair> list) { return list.Count; }
        private static void AddToList(ArrayList list, object v) { list.Add(v); }
        private static void ClearList(ArrayList list) { list.Clear(); }
        private static string ConcatParts(string[] parts) { return string.Concat(parts); }
        private static string ConcatTwo(object a, object b) { return string.Concat(a, b); }
        private static string ConcatThree(object a, object b, object c) { return string.Concat(a, b, c); }
        private static string PtS69BpyoLaHJvHgsiw() { return ""; }
        private static string rNseeRptllM5S08fXJu() { return ""; }
        private static string FKOX03HUNIMScdBTL7o() { return ""; }
        private static string Lyl1vjHpGvSpo18FljR() { return ""; }
        private static string NCdLe8HQOURmdY7IUDj() { return ""; }
        private static string Q2A36bHvP4F3RwslJgU() { return ""; }
        private static string GetPairText(TextValuePair p) { return p.Text; }

        private static ArrayList GetFinalResults(JudgeMatrixs jms) { return jms.FinalResults; }
        private static int GetListCount(ArrayList list) { return list.Count; }
        private static object GetListItem(ArrayList list, int index) { return list[index]; }
        private static long GetResultShapeId(OblaNex.ResultItem item) { return item.ShapeID; }
        private object GetResultName(OblaNex.ResultItem item) { return this.ahpCtrl.GetElementName(item.ShapeID); }
        private static double GetResultValue(OblaNex.ResultItem item) { return item.Value; }
        private static object GetMatrixAt(JudgeMatrixs jms, int index) { return jms[index]; }
        private static double GetWeightToGoal(JudgeMatrix m) { return m.WeightinessToGoal; }
        private static double GetCR(JudgeMatrix m) { return m.CR; }
        private static long GetUpperShapeId(JudgeMatrix m) { return m.UpperShapeID; }
        private object GetShapeName(Doc doc, long id) { return this.ahpCtrl.GetElementName(id); }
        private static object AsName(object name) { return name; }
        private static long GetLowerShapeId(JudgeMatrix m, int index) { return m.GetLowerShapeIDByIndex(index); }
        private static int GetDimension(JudgeMatrix m) { return m.DimenseOfMatrix; }
        private static double GetMatrixValue(JudgeMatrix m, int row, int col) { return m.GetMatrixValueByIndex(row, col); }
        private static double GetWeightAt(JudgeMatrix m, int index) { return m.Weights[index]; }
        private ListViewGroup AddListGroup(string name, string header, ListRowDataType type) { return this.CheckAndInsertGroup(name, header, type); }
        private ListViewGroup InsertListrow(string name, string header, ListRowDataType type) { return this.CheckAndInsertGroup(name, header, type); }
        private ListViewGroup addRowData(string name, string header, ListRowDataType type) { return this.CheckAndInsertGroup(name, header, type); }
        private void AddLayerItems(int layer, ArrayList rows, ListViewGroup group) { this.InsertListRows(layer, rows, group); }
        private void PrepareBottomItems(ArrayList rows, ListViewGroup group) { this.ShowTargetWeightiness(rows, group); }
        private void PrepareExpertBottomItems(ArrayList rows, ListViewGroup group) { this.ShowNonZeroTargetWeightiness(rows, group); }
        private void AddMatrixRow(int index) { this.ShowJudgeMatrix(index); }
        private void AddExpertRow(int expertIndex, int number) { this.showMatrix_ResulteList(expertIndex, number); }
        private void AddExpertHeader() { this.showMatrix_ResulteList(); }
        /// <summary>群决策时各专家的判断矩阵计算结果(Expert.MatrixCalculate，由宿主 AhpCtrl.CalWeighingForSubTree 算出)；模型有判断矩阵时为 true</summary>
        private bool HasMatrixResults()
        {
            if (this.resultMatrixs.Count <= 0)
            {
                return false;
            }
            if (!this.groupDecision)
            {
                return true;
            }
            foreach (Expert expert in this.ahpDoc.Experts)
            {
                if (expert.Matrixs != null && expert.MatrixCalculate == null)
                {
                    return false;
                }
            }
            return true;
        }
        private string MZedGraphControl_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
        {
            return curve[iPt].Y.ToString(this.numberFormat);
        }
        private static void DeleteDirectory(string path) { System.IO.Directory.Delete(path, true); }

        /// <summary>各中间层的图形(按层次)：取自宿主的中间层结果，图形取自主窗口的模型图</summary>
        private ArrayList LayerShapes
        {
            get
            {
                ArrayList layers = new ArrayList();
                foreach (List<TextValuePair> lay in this.ahpCtrl.MiddleLayWeightsResult)
                {
                    ArrayList shapes = new ArrayList();
                    foreach (TextValuePair pair in lay)
                    {
                        foreach (Netron.GraphLib.Shape shape in this.mainGraph.Shapes)
                        {
                            if (shape.ShapeID == pair.ShapeID)
                            {
                                shapes.Add(shape);
                                break;
                            }
                        }
                    }
                    layers.Add(shapes);
                }
                return layers;
            }
        }
        #endregion
    }
}
