using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using Netron.GraphLib.UI;
using ZedGraph;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;

namespace AhpCtrl
{
    /// <summary>
    /// 层次分析结果详细窗口：设计器代码(控件与字段)及构造函数、Load 所调用的成员
    /// </summary>
    public partial class FormResultDetail : MetroForm
    {
        #region 字段

        private Color firstRowBackColor;          // 首行背景色
        private Color otherRowBackColor;          // 其余行背景色
        private Color exportHeaderBackColor;          // 导出表格首行背景色
        private int psoPreciseLevel;            // PSO 精度
        private double eigenPrecision;         // 特征根法误差精度
        private AggregateType aggregateType;  // 群决策集结方式
        private bool averageExpertWeight;           // 专家权重相同
        private int X0Ivb6oPUG;
        private float marginTop;          // 页边距
        private float marginBottom;
        private float marginLeft;
        private float marginRight;
        private string goalText;         // 目标名称
        private string paperSize;         // 纸张
        private bool landscape;           // 横向
        private string docAuthor;         // 作者
        private string docSubject;         // 备注
        private bool fitTablesToPage;
        private int footerAlignment;            // 页脚对齐
        private int headerAlignment;            // 页眉对齐
        private string docTitle;         // 标题
        private string headerText;         // 页眉
        private bool printHeader;           // 显示页眉
        private bool printFooter;           // 显示页脚
        private int presetExportType;            // 导出类型(-1: 按下拉框)
        private string _language;
        private AhpCtrl ahpCtrl;
        private bool usePso;           // 使用 PSO
        private int weightCalcMethod;            // 权重计算方法
        private GraphControl mainGraph;   // 主窗口的模型图
        private Doc ahpDoc;
        private JudgeMatrixs resultMatrixs;
        private bool groupDecision;           // 群决策
        private ArrayList expertIds;      // 参与计算的专家
        private bool directExport;           // 直接导出
        private ImageList rowHeightImages;
        private ListViewGroup matrixGroup;

        #endregion 字段

        #region 控件

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Bar barTools;
        private ComboBoxItem comboBoxItemCA;       // 导出格式
        private ButtonItem mi_结果报告;         // 导出
        private CheckBoxItem checkBoxItemR;       // 导出模型图
        private CheckBoxItem checkBoxItemChart;       // 导出图表
        private CheckBoxItem checkBoxItemTop;       // 导出目标层
        private CheckBoxItem checkBoxItemMiddle;       // 导出中间层
        private CheckBoxItem checkBoxItemBottom;       // 导出方案层
        private CheckBoxItem showGridButton;       // 显示网格
        private ButtonItem btnZoomIn;
        private ButtonItem btnZoomOut;
        private ButtonItem btnZoom100;
        private ButtonItem btnAllShow;
        private System.Windows.Forms.Label labelConclusion;
        private System.Windows.Forms.Label labelScale;              // 标度方式
        private System.Windows.Forms.Label labelGroupDecision;              // 群决策说明
        private System.Windows.Forms.Label labelMatrixTitle;              // 矩阵标题
        private DevComponents.DotNetBar.TabControl tabControlMain;
        private TabItem tabResult;
        private TabItem tabGraph;
        private TabControlPanel panelResult;
        private TabControlPanel panelGraph;
        private DevComponents.DotNetBar.TabControl tabControlResult;
        private TabItem tabList;
        private TabItem tabMatrix;
        private TabControlPanel panelList;
        private TabControlPanel panelMatrix;
        private ListView listResult;           // 结果列表
        private ListView listMatrix;           // 判断矩阵
        private ZedGraphControl zedGraphControl;    // 权重图表
        private GraphControl graphCopy;       // 模型图副本
        private Panel panelExperts;              // 专家栏
        private Splitter splitterExperts;
        private ItemPanel expertItems;          // 专家
        private ItemPanel matrixItems;          // 判断矩阵
        private SaveFileDialog saveFileDialog;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barTools = new DevComponents.DotNetBar.Bar();
            this.comboBoxItemCA = new ComboBoxItem();
            this.mi_结果报告 = new ButtonItem();
            this.checkBoxItemR = new CheckBoxItem();
            this.checkBoxItemChart = new CheckBoxItem();
            this.checkBoxItemTop = new CheckBoxItem();
            this.checkBoxItemMiddle = new CheckBoxItem();
            this.checkBoxItemBottom = new CheckBoxItem();
            this.showGridButton = new CheckBoxItem();
            this.btnZoomIn = new ButtonItem();
            this.btnZoomOut = new ButtonItem();
            this.btnZoom100 = new ButtonItem();
            this.btnAllShow = new ButtonItem();
            this.labelConclusion = new System.Windows.Forms.Label();
            this.labelScale = new System.Windows.Forms.Label();
            this.labelGroupDecision = new System.Windows.Forms.Label();
            this.labelMatrixTitle = new System.Windows.Forms.Label();
            this.tabControlMain = new DevComponents.DotNetBar.TabControl();
            this.panelResult = new TabControlPanel();
            this.panelGraph = new TabControlPanel();
            this.tabResult = new TabItem();
            this.tabGraph = new TabItem();
            this.tabControlResult = new DevComponents.DotNetBar.TabControl();
            this.panelList = new TabControlPanel();
            this.panelMatrix = new TabControlPanel();
            this.tabList = new TabItem();
            this.tabMatrix = new TabItem();
            this.listResult = new ListView();
            this.listMatrix = new ListView();
            this.zedGraphControl = new ZedGraphControl();
            this.graphCopy = new GraphControl();
            this.panelExperts = new Panel();
            this.splitterExperts = new Splitter();
            this.expertItems = new ItemPanel();
            this.matrixItems = new ItemPanel();
            this.saveFileDialog = new SaveFileDialog();
            this.SuspendLayout();

            // 工具栏：导出格式、导出选项、模型图缩放
            this.comboBoxItemCA.Name = "comboBoxItemCA";
            this.comboBoxItemCA.Items.AddRange(new object[] { "Excel", "PDF", "HTML", "TXT", "RTF" });
            this.comboBoxItemCA.SelectedIndexChanged += new EventHandler(this.comboBoxItemCA_SelectedIndexChanged);
            this.mi_结果报告.Name = "mi_结果报告";
            this.mi_结果报告.Text = "导出";
            this.mi_结果报告.Click += new EventHandler(this.mi_结果报告_Click);
            this.checkBoxItemR.Name = "checkBoxItemR";
            this.checkBoxItemR.Text = "模型图";
            this.checkBoxItemR.Checked = true;
            this.checkBoxItemR.CheckedChanged += new CheckBoxChangeEventHandler(this.checkBoxItemR_CheckedChanged);
            this.checkBoxItemChart.Name = "checkBoxItemChart";
            this.checkBoxItemChart.Text = "图表";
            this.checkBoxItemChart.Checked = true;
            this.checkBoxItemTop.Name = "checkBoxItemTop";
            this.checkBoxItemTop.Text = "目标层";
            this.checkBoxItemTop.Checked = true;
            this.checkBoxItemMiddle.Name = "checkBoxItemMiddle";
            this.checkBoxItemMiddle.Text = "中间层";
            this.checkBoxItemMiddle.Checked = true;
            this.checkBoxItemBottom.Name = "checkBoxItemBottom";
            this.checkBoxItemBottom.Text = "方案层";
            this.checkBoxItemBottom.Checked = true;
            this.showGridButton.Name = "showGridButton";
            this.showGridButton.Text = "网格";
            this.showGridButton.CheckedChanged += new CheckBoxChangeEventHandler(this.showGridButton_Click);
            this.btnZoomIn.Text = "+";
            this.btnZoomIn.Click += new EventHandler(this.zoomInButton_Click);
            this.btnZoomOut.Text = "-";
            this.btnZoomOut.Click += new EventHandler(this.zoomOutButton_Click);
            this.btnZoom100.Text = "100%";
            this.btnZoom100.Click += new EventHandler(this.zoom100_Click);
            this.btnAllShow.Text = "*";
            this.btnAllShow.Click += new EventHandler(this.RecoAllHide_Click);
            this.barTools.Dock = DockStyle.Top;
            this.barTools.Items.AddRange(new BaseItem[] { this.comboBoxItemCA, this.mi_结果报告, this.checkBoxItemR, this.checkBoxItemChart,
                this.checkBoxItemTop, this.checkBoxItemMiddle, this.checkBoxItemBottom, this.showGridButton,
                this.btnZoomIn, this.btnZoomOut, this.btnZoom100, this.btnAllShow });

            this.labelConclusion.Dock = DockStyle.Top;
            this.labelConclusion.AutoSize = true;
            this.labelScale.Dock = DockStyle.Top;
            this.labelScale.AutoSize = true;
            this.labelGroupDecision.Dock = DockStyle.Top;
            this.labelGroupDecision.AutoSize = true;
            this.labelMatrixTitle.Dock = DockStyle.Top;
            this.labelMatrixTitle.AutoSize = true;

            // 结果列表与判断矩阵
            this.listResult.Dock = DockStyle.Fill;
            this.listResult.View = View.Details;
            this.listResult.FullRowSelect = true;
            this.listResult.GridLines = true;
            this.listMatrix.Dock = DockStyle.Top;
            this.listMatrix.Height = 160;
            this.listMatrix.View = View.Details;
            this.listMatrix.GridLines = true;
            this.zedGraphControl.Location = new Point(0, 200);
            this.zedGraphControl.Size = new Size(600, 300);
            this.zedGraphControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.zedGraphControl.Name = "zedGraphControl";
            this.graphCopy.Dock = DockStyle.Fill;
            this.graphCopy.Name = "graphControl";

            this.panelList.Dock = DockStyle.Fill;
            this.panelList.TabItem = this.tabList;
            this.panelList.Controls.Add(this.listResult);
            this.tabList.Text = "结果";
            this.tabList.AttachedControl = this.panelList;
            this.panelMatrix.Dock = DockStyle.Fill;
            this.panelMatrix.TabItem = this.tabMatrix;
            this.panelMatrix.Controls.Add(this.zedGraphControl);
            this.panelMatrix.Controls.Add(this.listMatrix);
            this.panelMatrix.Controls.Add(this.labelMatrixTitle);
            this.tabMatrix.Text = "判断矩阵";
            this.tabMatrix.AttachedControl = this.panelMatrix;
            this.tabControlResult.Dock = DockStyle.Fill;
            this.tabControlResult.Controls.Add(this.panelList);
            this.tabControlResult.Controls.Add(this.panelMatrix);
            this.tabControlResult.Tabs.Add(this.tabList);
            this.tabControlResult.Tabs.Add(this.tabMatrix);

            // 专家栏与判断矩阵选择
            this.expertItems.Dock = DockStyle.Fill;
            this.expertItems.LayoutOrientation = eOrientation.Vertical;
            this.panelExperts.Dock = DockStyle.Left;
            this.panelExperts.Width = 200;
            this.panelExperts.Controls.Add(this.expertItems);
            this.splitterExperts.Dock = DockStyle.Left;
            this.matrixItems.Dock = DockStyle.Top;
            this.matrixItems.Height = 28;

            this.panelResult.Dock = DockStyle.Fill;
            this.panelResult.TabItem = this.tabResult;
            this.panelResult.Controls.Add(this.tabControlResult);
            this.panelResult.Controls.Add(this.matrixItems);
            this.panelResult.Controls.Add(this.splitterExperts);
            this.panelResult.Controls.Add(this.panelExperts);
            this.panelResult.Controls.Add(this.labelGroupDecision);
            this.panelResult.Controls.Add(this.labelScale);
            this.panelResult.Controls.Add(this.labelConclusion);
            this.tabResult.Text = "计算结果";
            this.tabResult.AttachedControl = this.panelResult;
            this.panelGraph.Dock = DockStyle.Fill;
            this.panelGraph.TabItem = this.tabGraph;
            this.panelGraph.Controls.Add(this.graphCopy);
            this.tabGraph.Text = "模型图";
            this.tabGraph.AttachedControl = this.panelGraph;
            this.tabControlMain.Dock = DockStyle.Fill;
            this.tabControlMain.Controls.Add(this.panelResult);
            this.tabControlMain.Controls.Add(this.panelGraph);
            this.tabControlMain.Tabs.Add(this.tabResult);
            this.tabControlMain.Tabs.Add(this.tabGraph);

            this.saveFileDialog.RestoreDirectory = true;

            this.ClientSize = new Size(900, 620);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.barTools);
            this.Name = "FormResultDetail";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormResultDetail";
            this.Load += new EventHandler(this.FormResultDetail_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 控件
    }
}
