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

        private Color HZjvEeIHQ2;          // 首行背景色
        private Color CBNvtGAfw7;          // 其余行背景色
        private Color EEgihgJgHN;          // 导出表格首行背景色
        private int kcxvmeK4Ic;            // PSO 精度
        private double bPxvXiH346;         // 特征根法误差精度
        private AggregateType s0ivllqfmM;  // 群决策集结方式
        private bool Vu4vyBtLly;           // 专家权重相同
        private int X0Ivb6oPUG;
        private float zemv0wxVaR;          // 页边距
        private float uynvkgBrXr;
        private float Kk5vqJkmqa;
        private float vWYvzH4SBW;
        private string kK7iM6at4F;         // 标度方式
        private string XtRi4viWCD;         // 纸张
        private bool SyAiKo5QtJ;           // 横向
        private string E4oiwgZn6D;         // 导出标题
        private string aEYiPn2Y9F;         // 备注
        private bool GQiiaUPc3T;
        private int rbpiNCR5Jm;            // 页脚对齐
        private int rtniUXUD1g;            // 标题对齐
        private string ijAiZl5TxJ;         // 表格标题
        private string iuSifHdO8Z;         // 标题
        private bool eMginrf4vA;           // 显示标题
        private bool GnoiDU8YaG;           // 显示页脚
        private int AigiBbe8SZ;            // 导出类型(-1: 按下拉框)
        private string _language;
        private AhpCtrl frYi3XfFjL;
        private bool tgDvRAxSs3;           // 使用 PSO
        private int vtcvjKrfDo;            // 权重计算方法
        private GraphControl Qr8vFKZSgu;   // 主窗口的模型图
        private Doc LC5v2nGwQ7;
        private JudgeMatrixs CFUvoxdmpX;
        private bool QNjvsHr97s;           // 群决策
        private ArrayList p9FvuB33gU;      // 参与计算的专家
        private bool n1ti5Elav9;           // 直接导出
        private ImageList dSlvpL1qHn;
        private ListViewGroup I23i78CC5j;

        #endregion 字段

        #region 控件

        private System.ComponentModel.IContainer c7miOs0K85;
        private DevComponents.DotNetBar.Bar barTools;
        private ComboBoxItem nfpSqprwq6;       // 导出格式
        private ButtonItem nrpS0Ow1nf;         // 导出
        private CheckBoxItem SVfSz4KpGW;       // 导出模型图
        private CheckBoxItem CHmVhtc1rk;       // 导出图表
        private CheckBoxItem nNhF723sgM;       // 导出目标层
        private CheckBoxItem RwYFOqkxBJ;       // 导出中间层
        private CheckBoxItem GobFI9ivNF;       // 导出方案层
        private CheckBoxItem xJiSb8DRBi;       // 显示网格
        private ButtonItem btnZoomIn;
        private ButtonItem btnZoomOut;
        private ButtonItem btnZoom100;
        private ButtonItem btnAllShow;
        private System.Windows.Forms.Label G6tiAd8bOA;
        private System.Windows.Forms.Label KBliWeXXtu;              // 标度方式
        private System.Windows.Forms.Label v7SSk0tHdv;              // 群决策说明
        private System.Windows.Forms.Label f7QSKd5N7n;              // 矩阵标题
        private DevComponents.DotNetBar.TabControl VV3S2TxGbT;
        private TabItem tabResult;
        private TabItem tabGraph;
        private TabControlPanel panelResult;
        private TabControlPanel panelGraph;
        private DevComponents.DotNetBar.TabControl F8kilXRFKY;
        private TabItem tabList;
        private TabItem tabMatrix;
        private TabControlPanel panelList;
        private TabControlPanel panelMatrix;
        private ListView dLZiIZEYs7;           // 结果列表
        private ListView h6ZSP0MZWZ;           // 判断矩阵
        private ZedGraphControl i6jSR5WS15;    // 权重图表
        private GraphControl lZrSX7X4VL;       // 模型图副本
        private Panel e7GSikQg2g;              // 专家栏
        private Splitter Vc1Swr3x5C;
        private ItemPanel AtTSSXe1cA;          // 专家
        private ItemPanel gZ1SVSLYXm;          // 判断矩阵
        private SaveFileDialog K8KiJKCP2J;

        private void rwGvVlXrjF()
        {
            this.c7miOs0K85 = new System.ComponentModel.Container();
            this.barTools = new DevComponents.DotNetBar.Bar();
            this.nfpSqprwq6 = new ComboBoxItem();
            this.nrpS0Ow1nf = new ButtonItem();
            this.SVfSz4KpGW = new CheckBoxItem();
            this.CHmVhtc1rk = new CheckBoxItem();
            this.nNhF723sgM = new CheckBoxItem();
            this.RwYFOqkxBJ = new CheckBoxItem();
            this.GobFI9ivNF = new CheckBoxItem();
            this.xJiSb8DRBi = new CheckBoxItem();
            this.btnZoomIn = new ButtonItem();
            this.btnZoomOut = new ButtonItem();
            this.btnZoom100 = new ButtonItem();
            this.btnAllShow = new ButtonItem();
            this.G6tiAd8bOA = new System.Windows.Forms.Label();
            this.KBliWeXXtu = new System.Windows.Forms.Label();
            this.v7SSk0tHdv = new System.Windows.Forms.Label();
            this.f7QSKd5N7n = new System.Windows.Forms.Label();
            this.VV3S2TxGbT = new DevComponents.DotNetBar.TabControl();
            this.panelResult = new TabControlPanel();
            this.panelGraph = new TabControlPanel();
            this.tabResult = new TabItem();
            this.tabGraph = new TabItem();
            this.F8kilXRFKY = new DevComponents.DotNetBar.TabControl();
            this.panelList = new TabControlPanel();
            this.panelMatrix = new TabControlPanel();
            this.tabList = new TabItem();
            this.tabMatrix = new TabItem();
            this.dLZiIZEYs7 = new ListView();
            this.h6ZSP0MZWZ = new ListView();
            this.i6jSR5WS15 = new ZedGraphControl();
            this.lZrSX7X4VL = new GraphControl();
            this.e7GSikQg2g = new Panel();
            this.Vc1Swr3x5C = new Splitter();
            this.AtTSSXe1cA = new ItemPanel();
            this.gZ1SVSLYXm = new ItemPanel();
            this.K8KiJKCP2J = new SaveFileDialog();
            this.SuspendLayout();

            // 工具栏：导出格式、导出选项、模型图缩放
            this.nfpSqprwq6.Name = "comboBoxItemCA";
            this.nfpSqprwq6.Items.AddRange(new object[] { "Excel", "PDF", "HTML", "TXT", "RTF" });
            this.nfpSqprwq6.SelectedIndexChanged += new EventHandler(this.comboBoxItemCA_SelectedIndexChanged);
            this.nrpS0Ow1nf.Name = "mi_结果报告";
            this.nrpS0Ow1nf.Text = "导出";
            this.nrpS0Ow1nf.Click += new EventHandler(this.mi_结果报告_Click);
            this.SVfSz4KpGW.Name = "checkBoxItemR";
            this.SVfSz4KpGW.Text = "模型图";
            this.SVfSz4KpGW.Checked = true;
            this.SVfSz4KpGW.CheckedChanged += new CheckBoxChangeEventHandler(this.checkBoxItemR_CheckedChanged);
            this.CHmVhtc1rk.Name = "checkBoxItemChart";
            this.CHmVhtc1rk.Text = "图表";
            this.CHmVhtc1rk.Checked = true;
            this.nNhF723sgM.Name = "checkBoxItemTop";
            this.nNhF723sgM.Text = "目标层";
            this.nNhF723sgM.Checked = true;
            this.RwYFOqkxBJ.Name = "checkBoxItemMiddle";
            this.RwYFOqkxBJ.Text = "中间层";
            this.RwYFOqkxBJ.Checked = true;
            this.GobFI9ivNF.Name = "checkBoxItemBottom";
            this.GobFI9ivNF.Text = "方案层";
            this.GobFI9ivNF.Checked = true;
            this.xJiSb8DRBi.Name = "showGridButton";
            this.xJiSb8DRBi.Text = "网格";
            this.xJiSb8DRBi.CheckedChanged += new CheckBoxChangeEventHandler(this.showGridButton_Click);
            this.btnZoomIn.Text = "+";
            this.btnZoomIn.Click += new EventHandler(this.zoomInButton_Click);
            this.btnZoomOut.Text = "-";
            this.btnZoomOut.Click += new EventHandler(this.zoomOutButton_Click);
            this.btnZoom100.Text = "100%";
            this.btnZoom100.Click += new EventHandler(this.zoom100_Click);
            this.btnAllShow.Text = "*";
            this.btnAllShow.Click += new EventHandler(this.RecoAllHide_Click);
            this.barTools.Dock = DockStyle.Top;
            this.barTools.Items.AddRange(new BaseItem[] { this.nfpSqprwq6, this.nrpS0Ow1nf, this.SVfSz4KpGW, this.CHmVhtc1rk,
                this.nNhF723sgM, this.RwYFOqkxBJ, this.GobFI9ivNF, this.xJiSb8DRBi,
                this.btnZoomIn, this.btnZoomOut, this.btnZoom100, this.btnAllShow });

            this.G6tiAd8bOA.Dock = DockStyle.Top;
            this.G6tiAd8bOA.AutoSize = true;
            this.KBliWeXXtu.Dock = DockStyle.Top;
            this.KBliWeXXtu.AutoSize = true;
            this.v7SSk0tHdv.Dock = DockStyle.Top;
            this.v7SSk0tHdv.AutoSize = true;
            this.f7QSKd5N7n.Dock = DockStyle.Top;
            this.f7QSKd5N7n.AutoSize = true;

            // 结果列表与判断矩阵
            this.dLZiIZEYs7.Dock = DockStyle.Fill;
            this.dLZiIZEYs7.View = View.Details;
            this.dLZiIZEYs7.FullRowSelect = true;
            this.dLZiIZEYs7.GridLines = true;
            this.h6ZSP0MZWZ.Dock = DockStyle.Top;
            this.h6ZSP0MZWZ.Height = 160;
            this.h6ZSP0MZWZ.View = View.Details;
            this.h6ZSP0MZWZ.GridLines = true;
            this.i6jSR5WS15.Location = new Point(0, 200);
            this.i6jSR5WS15.Size = new Size(600, 300);
            this.i6jSR5WS15.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.i6jSR5WS15.Name = "zedGraphControl";
            this.lZrSX7X4VL.Dock = DockStyle.Fill;
            this.lZrSX7X4VL.Name = "graphControl";

            this.panelList.Dock = DockStyle.Fill;
            this.panelList.TabItem = this.tabList;
            this.panelList.Controls.Add(this.dLZiIZEYs7);
            this.tabList.Text = "结果";
            this.tabList.AttachedControl = this.panelList;
            this.panelMatrix.Dock = DockStyle.Fill;
            this.panelMatrix.TabItem = this.tabMatrix;
            this.panelMatrix.Controls.Add(this.i6jSR5WS15);
            this.panelMatrix.Controls.Add(this.h6ZSP0MZWZ);
            this.panelMatrix.Controls.Add(this.f7QSKd5N7n);
            this.tabMatrix.Text = "判断矩阵";
            this.tabMatrix.AttachedControl = this.panelMatrix;
            this.F8kilXRFKY.Dock = DockStyle.Fill;
            this.F8kilXRFKY.Controls.Add(this.panelList);
            this.F8kilXRFKY.Controls.Add(this.panelMatrix);
            this.F8kilXRFKY.Tabs.Add(this.tabList);
            this.F8kilXRFKY.Tabs.Add(this.tabMatrix);

            // 专家栏与判断矩阵选择
            this.AtTSSXe1cA.Dock = DockStyle.Fill;
            this.AtTSSXe1cA.LayoutOrientation = eOrientation.Vertical;
            this.e7GSikQg2g.Dock = DockStyle.Left;
            this.e7GSikQg2g.Width = 200;
            this.e7GSikQg2g.Controls.Add(this.AtTSSXe1cA);
            this.Vc1Swr3x5C.Dock = DockStyle.Left;
            this.gZ1SVSLYXm.Dock = DockStyle.Top;
            this.gZ1SVSLYXm.Height = 28;

            this.panelResult.Dock = DockStyle.Fill;
            this.panelResult.TabItem = this.tabResult;
            this.panelResult.Controls.Add(this.F8kilXRFKY);
            this.panelResult.Controls.Add(this.gZ1SVSLYXm);
            this.panelResult.Controls.Add(this.Vc1Swr3x5C);
            this.panelResult.Controls.Add(this.e7GSikQg2g);
            this.panelResult.Controls.Add(this.v7SSk0tHdv);
            this.panelResult.Controls.Add(this.KBliWeXXtu);
            this.panelResult.Controls.Add(this.G6tiAd8bOA);
            this.tabResult.Text = "计算结果";
            this.tabResult.AttachedControl = this.panelResult;
            this.panelGraph.Dock = DockStyle.Fill;
            this.panelGraph.TabItem = this.tabGraph;
            this.panelGraph.Controls.Add(this.lZrSX7X4VL);
            this.tabGraph.Text = "模型图";
            this.tabGraph.AttachedControl = this.panelGraph;
            this.VV3S2TxGbT.Dock = DockStyle.Fill;
            this.VV3S2TxGbT.Controls.Add(this.panelResult);
            this.VV3S2TxGbT.Controls.Add(this.panelGraph);
            this.VV3S2TxGbT.Tabs.Add(this.tabResult);
            this.VV3S2TxGbT.Tabs.Add(this.tabGraph);

            this.K8KiJKCP2J.RestoreDirectory = true;

            this.ClientSize = new Size(900, 620);
            this.Controls.Add(this.VV3S2TxGbT);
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
