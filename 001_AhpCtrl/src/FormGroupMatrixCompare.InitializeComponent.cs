using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

namespace AhpCtrl
{
    // The form's designer code (InitializeComponent, InitializeControls) is not in the repository:
    // written from the fields FormGroupMatrixCompare.cs declares and the handlers the other pieces hold.
    public partial class FormGroupMatrixCompare : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary> 距离一致性过远、完整性、一致性异常的数量 </summary>
        private int bigDiffCount;
        private int invalidCount;
        private int incompatibleCount;
        /// <summary> 异常比较的数量 </summary>
        private int exceptItemCount;
        /// <summary> 子表格的专家行数 </summary>
        private int expertRowCount;
        /// <summary> 是否显示详细 </summary>
        private bool showDetail;

        /// <summary> 元素名称 (文档不保存元素文本, 以其编号表示) </summary>
        private string GetShapeName(long shapeID)
        {
            return shapeID.ToString();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.barSource = new Bar();
            this.btnRefreshAll = new ButtonItem();
            this.switchButtonItemMagnetics = new SwitchButtonItem();
            this.switchButtonItem1 = new SwitchButtonItem();
            this.itemIntensityRelative = new ButtonItem();
            this.btnHelp = new ButtonItem();
            this.labelItemIgnore = new LabelItem();
            this.itemPanel1 = new ItemPanel();
            this.itemPanelStatus = new ItemPanel();
            this.tableLayoutPanelControl = new TableLayoutPanel();
            this.btnCompareAllShape = new ButtonX();
            this.btnShowBlurInconsist = new ButtonX();
            this.panelExExpert = new PanelEx();
            this.panelExExpert1 = new PanelEx();
            this.panelExStaple = new PanelEx();
            this.panelExBlur = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.expandableSplitter1 = new ExpandableSplitter();
            this.expandableSplitter2 = new ExpandableSplitter();
            this.expandableSplitter3 = new ExpandableSplitter();
            this.superGridControl = new SuperGridControl();
            this.superTabControl = new SuperTabControl();
            this.superTabControlPanel1 = new SuperTabControlPanel();
            this.superTabControlPanel9 = new SuperTabControlPanel();
            this.superTabControlPanel10 = new SuperTabControlPanel();
            this.superTabControlPanel11 = new SuperTabControlPanel();
            this.superTabControlPanel12 = new SuperTabControlPanel();
            this.superTabItem1 = new SuperTabItem();
            this.superTabItem2 = new SuperTabItem();
            this.doubleInputIngoreRange = new DevComponents.Editors.DoubleInput();
            this.checkBoxXSolidFactor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXNotIgnore = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXReset = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superLabel2 = new LabelX();
            this.zedGraphControl = new ZedGraph.ZedGraphControl();
            this.gridColumnId = new GridColumn();
            this.gridColumnShape = new GridColumn();
            this.gridColumnLmax = new GridColumn();
            this.gridColumnCI = new GridColumn();
            this.gridColumnRI = new GridColumn();
            this.gridColumnCR = new GridColumn();
            this.SuspendLayout();
            // 
            // barSource
            // 
            this.barSource.Dock = DockStyle.Top;
            this.barSource.Name = "barSource";
            this.barSource.Items.AddRange(new BaseItem[] { this.btnRefreshAll, this.switchButtonItemMagnetics, this.switchButtonItem1, this.btnHelp });
            this.btnRefreshAll.Name = "btnRefreshAll";
            this.btnRefreshAll.Text = "刷新";
            this.btnRefreshAll.Click += new EventHandler(this.itemRefreshAll_Click);
            this.switchButtonItemMagnetics.Name = "switchButtonItemMagnetics";
            this.switchButtonItemMagnetics.ValueChanged += new EventHandler(this.itemMagnetics_Click);
            this.switchButtonItem1.Name = "switchButtonItem1";
            this.switchButtonItem1.ValueChanged += new EventHandler(this.bntShowDetail_Click);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Text = "帮助";
            this.btnHelp.Click += new EventHandler(this.ButtonItem3_Click);
            // 
            // itemPanel1: 判断矩阵
            // 
            this.itemPanel1.Dock = DockStyle.Left;
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Width = 160;
            this.itemPanel1.LayoutOrientation = eOrientation.Vertical;
            // 
            // itemPanelStatus: 专家
            // 
            this.itemPanelStatus.Dock = DockStyle.Top;
            this.itemPanelStatus.Name = "itemPanelStatus";
            this.itemPanelStatus.Height = 30;
            // 
            // panelEx2: 异常选项
            // 
            this.panelEx2.Dock = DockStyle.Top;
            this.panelEx2.Height = 32;
            this.panelEx2.Name = "panelEx2";
            this.checkBoxXSolidFactor.Checked = true;
            this.checkBoxXSolidFactor.Text = "距离一致性过远";
            this.checkBoxXSolidFactor.Location = new Point(4, 4);
            this.checkBoxXSolidFactor.Size = new Size(220, 24);
            this.checkBoxXSolidFactor.Name = "checkBoxXSolidFactor";
            this.doubleInputIngoreRange.Location = new Point(228, 4);
            this.doubleInputIngoreRange.Size = new Size(60, 24);
            this.doubleInputIngoreRange.Value = 4;
            this.doubleInputIngoreRange.Name = "doubleInputIngoreRange";
            this.checkBoxXNotIgnore.Checked = true;
            this.checkBoxXNotIgnore.Text = "完整性";
            this.checkBoxXNotIgnore.Location = new Point(296, 4);
            this.checkBoxXNotIgnore.Size = new Size(100, 24);
            this.checkBoxXNotIgnore.Name = "checkBoxXNotIgnore";
            this.checkBoxXReset.Checked = true;
            this.checkBoxXReset.Text = "一致性";
            this.checkBoxXReset.Location = new Point(400, 4);
            this.checkBoxXReset.Size = new Size(100, 24);
            this.checkBoxXReset.Name = "checkBoxXReset";
            this.superLabel2.Location = new Point(504, 4);
            this.superLabel2.Size = new Size(220, 24);
            this.superLabel2.Name = "superLabel2";
            this.panelEx2.Controls.Add(this.checkBoxXSolidFactor);
            this.panelEx2.Controls.Add(this.doubleInputIngoreRange);
            this.panelEx2.Controls.Add(this.checkBoxXNotIgnore);
            this.panelEx2.Controls.Add(this.checkBoxXReset);
            this.panelEx2.Controls.Add(this.superLabel2);
            // 
            // superTabControl: 比较对
            // 
            this.superTabControl.Dock = DockStyle.Top;
            this.superTabControl.Height = 30;
            this.superTabControl.Name = "superTabControl";
            this.superTabControl.SelectedTabChanged += new EventHandler<SuperTabStripSelectedTabChangedEventArgs>(this.superTabStrip1_SelectedTabChanged);
            // 
            // zedGraphControl: 各专家的判断值
            // 
            this.zedGraphControl.Dock = DockStyle.Fill;
            this.zedGraphControl.Name = "zedGraphControl";
            // 
            // superGridControl: 异常的比较
            // 
            this.superGridControl.Dock = DockStyle.Bottom;
            this.superGridControl.Height = 220;
            this.superGridControl.Name = "superGridControl";
            this.superGridControl.AfterExpand += new EventHandler<GridAfterExpandEventArgs>(this.SuperGridControl1_AfterExpand);
            // 
            // panelExBlur
            // 
            this.panelExBlur.Dock = DockStyle.Fill;
            this.panelExBlur.Name = "panelExBlur";
            this.panelExBlur.Controls.Add(this.zedGraphControl);
            this.panelExBlur.Controls.Add(this.superTabControl);
            this.panelExBlur.Controls.Add(this.itemPanelStatus);
            // 
            // FormGroupMatrixCompare
            // 
            this.ClientSize = new Size(980, 640);
            this.Controls.Add(this.panelExBlur);
            this.Controls.Add(this.superGridControl);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.itemPanel1);
            this.Controls.Add(this.barSource);
            this.Name = "FormGroupMatrixCompare";
            this.Text = "群判断矩阵比较";
            this.Load += new EventHandler(this.FormGroupMatrixCompare_Load);
            this.ResumeLayout(false);
        }

        /// <summary> 异常比较表格的列 (原因、比较对、判断矩阵、最大差值、平均值、标准差) </summary>
        private void InitializeControls()
        {
            GridColumn[] columns = { gridColumnId, gridColumnShape, gridColumnLmax, gridColumnCI, gridColumnRI, gridColumnCR };
            string[] headers = { "原因", "比较", "判断矩阵", "最大差值", "平均值", "标准差" };
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Name = "gridColumn" + i.ToString();
                columns[i].HeaderText = headers[i];
                columns[i].Width = 120;
                superGridControl.PrimaryGrid.Columns.Add(columns[i]);
            }
            superGridControl.PrimaryGrid.MultiSelect = false;
            superGridControl.PrimaryGrid.SelectionGranularity = SelectionGranularity.Row;
        }
    }
}
