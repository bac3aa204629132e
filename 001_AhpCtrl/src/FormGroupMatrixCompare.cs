/*
 * Shows a decision document's group pairwise comparisons and lets the user pick a shape, toggle
 * status labels and raise events to whoever hosts the form. The constructor keeps the document and
 * its experts list; Load sets up the grid, builds the shape menu, fills the global grid and then
 * clicks the first shape. A shape click reads the pairwise entries under that shape from the first
 * expert's matrices, rebuilds one tab per pair and reports the chosen shape id. Status label
 * changes and the refresh button all end by redrawing the graph.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using AhpCtrl.Document;

namespace AhpCtrl
{
	/// <summary> 涅盘组权序关系确定 </summary>
	public partial class FormGroupMatrixCompare : DevComponents.DotNetBar.Metro.MetroForm
	{
		/// <summary>  磁性状态改变事件 </summary>
		[Browsable(true), Description("Occurs when the magnetic state is changed."), Category("Document")]
		public event MagneticStateChanged OnMagneticStateChanged;
		/// <summary>  磁性状态改变事件的处理程序 </summary>
		/// <param name="magnetics">是否启用磁化</param>
		internal void OnMagneticStateChange(System.Boolean magnetics)
		{
			// With no subscribers nothing happens; otherwise the flag is wrapped in event args and
			// sent with this form as sender.
			if (OnMagneticStateChanged != null)
				OnMagneticStateChanged(this, new MagneticStateChangedEventArgs(magnetics));
		}
		/// <summary>  专家评判矩阵网格选中类别改变事件 </summary>
		[Browsable(true), Description("Occurs when the expert grid selected row is changed."), Category("Document")]
		public event ExpertGridRowSelectChanged OnExpertGridRowSelectChanged;
		/// <summary>  专家评判矩阵网格选中类别改变事件的处理程序 </summary>
		/// <param name="groupNumber">组号编号</param>
		/// <param name="shape">方案名称</param>
		internal void OnExpertGridRowSelectChange(System.Int64 groupNumber, System.String shape)
		{
			// The group number and shape name are passed through unchanged in the event args.
			if (OnExpertGridRowSelectChanged != null)
				OnExpertGridRowSelectChanged(this, new ExpertGridRowSelectChangedEventArgs(groupNumber, shape));
		}
		/// <summary>  决策文档 </summary>
		private global::AhpCtrl.Document.Doc mDocument;
		/// <summary>  专家列表 </summary>
		private ArrayList mExperts;
		/// <summary>  可以使用的存储矩阵单元格的数据列表 </summary>
		private List<ExceptDataOfMatrixItem> mExceptList;
		/// <summary>  光标在工具栏处的起始位置 </summary>
		private int iX;
		/// <summary>  光标在工具栏处的起始位置 </summary>
		private int iY;
		/// <summary>  工具栏起始的水平位置 </summary>
		private int subFormStartX;
		/// <summary>  工具栏起始的水平位置 </summary>
		private int subFormStartY;
		private int groupWidth;
		/// <summary>  canvasForm窗体是否激活 </summary>
		private bool isDown = false;
		/// <summary>  参数编辑时设置的前景色 </summary>
		private Color savedBackColor;
		/// <summary>  是否自动刷新 </summary>
		private bool autoRefresh = true;
		/// <summary>  是否忽略修改 </summary>
		private bool ignore = false;

		/// <summary>
		/// Of these child controls, the handlers below read or rebuild superGridControl,
		/// superTabControl, itemPanel1, itemPanelStatus and switchButtonItemMagnetics.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.ButtonItem btnHelp;
		private DevComponents.DotNetBar.Bar barSource;
		private DevComponents.DotNetBar.ButtonItem btnRefreshAll;
		private DevComponents.DotNetBar.SwitchButtonItem switchButtonItemMagnetics;
		private DevComponents.DotNetBar.ButtonItem itemIntensityRelative;
		private DevComponents.DotNetBar.ItemPanel itemPanel1;
		private DevComponents.DotNetBar.ItemPanel itemPanelStatus;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelControl;
		private DevComponents.DotNetBar.ButtonX btnCompareAllShape;
		private DevComponents.DotNetBar.ButtonX btnShowBlurInconsist;
		private DevComponents.DotNetBar.PanelEx panelExExpert;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter3;
		private DevComponents.DotNetBar.PanelEx panelExExpert1;
		private DevComponents.DotNetBar.PanelEx panelExStaple;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
		private DevComponents.DotNetBar.PanelEx panelExBlur;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter2;
		private DevComponents.DotNetBar.PanelEx panelEx2;
		private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControl;
		private DevComponents.DotNetBar.SuperTabControl superTabControl;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
		private DevComponents.DotNetBar.SuperTabItem superTabItem1;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel10;
		private DevComponents.DotNetBar.SuperTabItem superTabItem2;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel11;
		private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel12;
		private DevComponents.Editors.DoubleInput doubleInputIngoreRange;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSolidFactor;
		private DevComponents.DotNetBar.LabelX superLabel2;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXNotIgnore;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXReset;
		private ZedGraph.ZedGraphControl zedGraphControl;
		private DevComponents.DotNetBar.SwitchButtonItem switchButtonItem1;
		private DevComponents.DotNetBar.LabelItem labelItemIgnore;
		private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnId;
		private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnShape;
		private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnLmax;
		private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnCI;
		private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnRI;
		private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumnCR;

		/// <summary>  获取是否自动刷新 </summary>
		public bool AutoRefresh { get { return autoRefresh; } }

		
		/// <summary>
		/// 初始化一个FormGroupMatrixCompare新实例
		/// </summary>
		public FormGroupMatrixCompare( global::AhpCtrl.Document.Doc doc )
		{
			// Both control setup calls run while mDocument and mExperts are still null, so neither
			// can read the document.
			InitializeComponent();
			InitializeControls();
			mDocument = doc;
			// A null document leaves mExperts null, which makes itemShape_Click return at once and
			// leaves the tabs empty.
			if( doc != null )
			{
				mExperts = doc.Experts;
			}
			else
				mExperts = null;
		}

		/// <summary> 窗体加载时初始化方案列表和表格 </summary>
		private void FormGroupMatrixCompare_Load(object sender, EventArgs e)
		{
			// The primary grid is made read-only with row indices shown before the grid and the
			// menu are filled.
			GridPanel panel = superGridControl.PrimaryGrid;
			panel.ReadOnly = true;
			panel.ShowRowGridIndex = true;
			FormGroupMatrixCompareBase();
			CreateItemMenu();
			InitGlobalGrid();
			((ButtonItem)itemPanel1.Items[0]).Checked = true;
			itemShape_Click(itemPanel1.Items[0], new EventArgs());
		}

		/// <summary>
		/// The tooltip doubles as the toggle state: the default tooltip switches to the selected
		/// symbol and tooltip, and any other tooltip value returns to the default pair.
		/// </summary>
		private void labelItemGlobalXiShu_Click(object sender, EventArgs e)
		{
			LabelItem labelItem = (LabelItem)sender;
			if (labelItem.Tooltip == "[tooltip-default]")
			{
				labelItem.Symbol = "[symbol-selected]";
				labelItem.Tooltip = "[tooltip-selected]";
			}
			else
			{
				labelItem.Symbol = "[symbol-default]";
				labelItem.Tooltip = "[tooltip-default]";
			}
			DrawGraph();
		}

		/// <summary>
		/// Restores the colour saved on MouseEnter; one field is shared by all labels, so it relies
		/// on enter and leave arriving in pairs.
		/// </summary>
		private void labelItemGlobalXiShu_MouseLeave(object sender, EventArgs e)
		{
			((LabelItem)sender).BackColor = savedBackColor;
		}

		private void labelItemGlobalXiShu_MouseEnter(object sender, EventArgs e)
		{
			// The saved colour is reapplied with alpha 36, giving a mostly transparent highlight
			// of the same hue.
			savedBackColor = ((LabelItem)sender).BackColor;
			((LabelItem)sender).BackColor = Color.FromArgb(36, savedBackColor);
		}

		/// <summary> 方案按钮点击, 为该方案的每一对比较建立选项卡 </summary>
		private void itemShape_Click(object sender, EventArgs e)
		{
			// The pair list comes from the first expert only; a null or empty expert list leaves
			// the current tabs as they are.
			if (mExperts == null || mExperts.Count == 0)
				return;
			// The unboxing cast throws if the Tag is not a boxed long.
			long shapeId = (long)((ButtonItem)sender).Tag;
			IEnumerable relatives = ((Expert)mExperts[0]).Matrixs.GetMatrixByUpperShapeID(shapeId).RelativeMatrix;
			SuspendLayout();
			// ignore is true only while the existing tabs are being cleared.
			ignore = true;
			superTabControl.Tabs.Clear();
			ignore = false;
			foreach (RelativeImportance relative in relatives)
			{
				// For shapes named A and B the text is A, then the separator, then B; it is used
				// as the tab text and in both control names.
				string text = GetShapeName(relative.ShapeID1) + "[separator]" + GetShapeName(relative.ShapeID2);
				SuperTabControlPanel tabPanel = new SuperTabControlPanel();
				SuperTabItem tabItem = new SuperTabItem();
				// The tab keeps its RelativeImportance so a selected tab can be traced back to its
				// pair.
				tabItem.Tag = relative;
				tabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
				tabPanel.Location = new Point(0, 26);
				tabPanel.Name = "[panel-prefix]" + text;
				tabPanel.Size = new Size(336, 0);
				tabPanel.TabIndex = 1;
				// Panel and tab are linked both ways, and the panel is added to Controls before
				// the tab joins Tabs.
				tabPanel.TabItem = tabItem;
				superTabControl.Controls.Add(tabPanel);
				tabItem.AttachedControl = tabPanel;
				tabItem.GlobalItem = false;
				tabItem.Name = "[tab-prefix]" + text;
				tabItem.Text = text;
				superTabControl.Tabs.Add(tabItem);
				tabItem.Refresh();
			}
			ResumeLayout();
			// When the shape has no pairs, no tab is selected.
			if (superTabControl.Tabs.Count > 0)
				superTabControl.SelectedTab = superTabControl.Tabs[0] as SuperTabItem;
			superTabControl.Refresh();
			// The shape id is reported only after the tabs have been rebuilt.
			l_SelectedIDChanged(shapeId);
		}

		private void itemMagnetics_Click( object sender, EventArgs e )
		{
			// Passes the switch's current value, so the event reflects the state after the click.
			OnMagneticStateChange(switchButtonItemMagnetics.Value);
		}

		/// <summary> 恢复所有状态标签 </summary>
		private void buttonResetStatus_Click(object sender, EventArgs e)
		{
			// The foreach cast throws if any item in the status panel is not a LabelItem.
			foreach (LabelItem labelItem in itemPanelStatus.Items)
			{
				labelItem.Symbol = "[symbol-default]";
				labelItem.Tooltip = "[tooltip-default]";
			}
			DrawGraph();
		}

		/// <summary> 选中所有状态标签 </summary>
		private void buttonSelectAllStatus_Click(object sender, EventArgs e)
		{
			// Applies the same symbol and tooltip that a single toggle uses for the selected
			// state, then redraws once for all labels.
			foreach (LabelItem labelItem in itemPanelStatus.Items)
			{
				labelItem.Symbol = "[symbol-selected]";
				labelItem.Tooltip = "[tooltip-selected]";
			}
			DrawGraph();
		}

		private void itemRefreshAll_Click(object sender, EventArgs e)
		{
			// The global grid is rebuilt before the graph is redrawn.
			InitGlobalGrid();
			DrawGraph();
		}
    }
}
