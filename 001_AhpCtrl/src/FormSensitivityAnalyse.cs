/*
 * Lets a user explore how the weights of an element's children change its results. The constructor
 * walks a clone of the control's element tree and lists the elements that qualify. Selecting a
 * list item runs ShowElement, which computes the subtree and fills four displays: the
 * child-weights slider, the results slider, the element combo and the performance chart. Moving
 * the weights slider runs RecalculateWeights, which repeats the calculation with the slider values
 * as override weights and then updates the results slider, the chart and the change line. The
 * constructor stores the form in the static instance only after the list has been filled.
 */
using AhpCtrl.CalRelative;
using OblaNex;
using Common;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using DevComponents.Editors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
namespace AhpCtrl
{
	public partial class FormSensitivityAnalyse : MetroForm
	{
		private AhpCtrl ahpControl;
		private Thread workerThread;
		private static FormSensitivityAnalyse instance;
		private static bool isCalculating;
		private string currentElementName;
		private List<string> curveNames;
		private List<List<PointD>> curvePoints;
		private double currentValue;
		private int currentIndex;
		private IContainer components;
		private PanelEx panelEx1;
		private ExpandableSplitter expandableSplitter1;
		private PanelEx panelEx2;
		private ExpandableSplitter expandableSplitter2;
		private PanelEx panelEx3;
		private PanelEx panelEx4;
		private ExpandableSplitter expandableSplitter3;
		private ExpandableSplitter expandableSplitter4;
		private PanelEx panelEx5;
		private ListViewEx listViewElements;
		private ColumnHeader columnHeaderElement;
		private MultiSlider2 multiSliderResult;
		private PanelEx panelEx6;
		private MultiSlider2 multiSliderWeights;
		private LabelX labelX1;
		private LabelX labelElementName;
		private LabelX labelX2;
		private PerformanceGraphic performanceGraphic;
		private ComboBoxEx comboElement;
		private ChangeGraphic changeGraphic;
		private ComboBoxEx comboChartType;
		private ComboItem comboItem1;
		private ComboItem comboItem2;
		private ComboItem comboItem3;
		private LabelX labelX3;
		private LabelX labelX4;
		private PanelEx panelProgress;
		private ProgressBarX progressBar1;
		private LabelX labelX5;
		private LabelX labelX6;
		private ProgressBarX progressBar2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FormSensitivityAnalyse(AhpCtrl ahpCtrl)
		{
			// Controls must exist before the list, combo and graphics below are touched.
			this.InitializeComponent();
			// With a null control, only the error box is shown: ahpControl stays null, the list
			// stays empty and instance is not set.
			if (ahpCtrl != null)
			{
				this.ahpControl = ahpCtrl;
				this.InitGraphics();
				TreeView treeView = ahpCtrl.ElementTreeView;
				if (treeView == null)
				{
					MessageBox.Show(this, DecryptString(119568), DecryptString(1538), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// The recursion works on a clone of the first root node. The clone carries the Tag
				// IDs and BackColor values that FillElementList reads.
				TreeNode rootNode = (TreeNode)treeView.Nodes[0].Clone();
				this.FillElementList(rootNode);
				this.comboChartType.SelectedIndex = 0;
				instance = this;
			}
			else
			{
				MessageBox.Show(this, DecryptString(119568), DecryptString(1538), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Selecting the first item raises ItemSelectionChanged, so the form opens showing that
		/// element.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FormSensitivityAnalyse_Load(object sender, EventArgs e)
		{
			if (this.listViewElements.Items == null)
			{
				return;
			}
			if (this.listViewElements.Items.Count <= 0)
			{
				return;
			}
			if (this.listViewElements.Items[0] == null)
			{
				return;
			}
			this.listViewElements.Items[0].Selected = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void listViewElements_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			// The Tag holds the long ID stored by FillElementList. ListView raises this event on
			// deselection as well, so the handler runs for both.
			long elementID = (long)e.Item.Tag;
			string text = (string)this.ahpControl.GetElementName(elementID);
			// The title comes from a format string that takes the element name as its argument.
			this.Text = string.Format(DecryptString(119592), text);
			this.labelElementName.Text = text;
			this.ShowElement(elementID);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void multiSliderWeights_ValueChanged(object sender, MultiSlider2.ValueChangedEventArgs e)
		{
			// Uses the first selected item, so a selection must exist when the slider fires.
			long iD = (long)this.listViewElements.SelectedItems[0].Tag;
			this.RecalculateWeights(iD, e.Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void comboElement_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Returns without recalculating if the selected item is missing or is not a ComboItem
			// with a long Tag, because then the cast throws.
			try
			{
				long selectedID = (long)((ComboItem)this.comboElement.SelectedItem).Tag;
			}
			catch (Exception)
			{
				return;
			}
			// Line restoring is switched off while the recalculation runs. It is then switched
			// back on and the line is put back at the last moved value.
			this.changeGraphic.IsRestoreMovedLine = false;
			this.btnCalSensitivity_Click(null, null);
			this.changeGraphic.IsRestoreMovedLine = true;
			this.changeGraphic.MoveChangedLine(this.changeGraphic.MovedValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RecalculateWeights(long ElementID, List<ZSliderItem2> Weights)
		{
			// Each slider item becomes an ID/weight pair that is passed to the calculation as an
			// override.
			List<ShapeIDWeightPair> list = new List<ShapeIDWeightPair>(Weights.Count);
			ShapeIDWeightPair item = null;
			for (int i = 0; i < Weights.Count; i++)
			{
				item = new ShapeIDWeightPair(Weights[i].ID, Weights[i].Value);
				list.Add(item);
			}
			// Unlike ShowElement, this call passes ElementID a second time together with the
			// override pairs, so the results reflect the slider positions.
			JudgeMatrixs judgeMatrixs = this.ahpControl.CalWeighingForSubTree(ElementID, false, false, true, ElementID, list, false);
			if (judgeMatrixs == null)
			{
				throw new Exception(DecryptString(119626));
			}
			List<ZSliderItem2> list2 = new List<ZSliderItem2>(judgeMatrixs.FinalResults.Count);
			ZSliderItem2 item2 = null;
			ResultItem resultItem = null;
			for (int j = 0; j < judgeMatrixs.FinalResults.Count; j++)
			{
				resultItem = (ResultItem)judgeMatrixs.FinalResults[j];
				item2 = new ZSliderItem2(resultItem.ShapeID, resultItem.Value, resultItem.Text);
				list2.Add(item2);
			}
			this.multiSliderResult.ReInitCtrl(list2, null, false);
			// The chart receives copies holding only the ID and value, with no text.
			List<ResultItem> list3 = new List<ResultItem>(judgeMatrixs.FinalResults.Count);
			for (int k = 0; k < judgeMatrixs.FinalResults.Count; k++)
			{
				resultItem = new ResultItem(((ResultItem)judgeMatrixs.FinalResults[k]).ShapeID, ((ResultItem)judgeMatrixs.FinalResults[k]).Value);
				list3.Add(resultItem);
			}
			this.performanceGraphic.SetWeightOfGoal(list3);
			// Finds the weight of the element chosen in the combo. For example, if combo item ID 7
			// has weight 0.3 in Weights, the line moves to 0.3. If the ID is absent, it moves to
			// -1.
			long iD = (long)((ComboItem)this.comboElement.SelectedItem).Tag;
			double value = -1.0;
			foreach (ZSliderItem2 current in Weights)
			{
				if (current.ID == iD)
				{
					value = current.Value;
					break;
				}
			}
			this.changeGraphic.MoveChangedLine(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ShowElement(long ElementID)
		{
			long elementID = 0L;
			// A plain calculation, with -1 and null meaning no override weights.
			JudgeMatrixs judgeMatrixs = this.ahpControl.CalWeighingForSubTree(ElementID, false, false, false, -1L, null, false);
			if (judgeMatrixs == null)
			{
				throw new Exception(DecryptString(119626));
			}
			JudgeMatrix judgeMatrix = judgeMatrixs.GetMatrixByShapeID(ElementID);
			// One slider item for each child, giving its ID, its weight and its text.
			List<ZSliderItem2> list = new List<ZSliderItem2>(judgeMatrix.LowerShapeCount);
			ZSliderItem2 zSliderItem = null;
			for (int i = 0; i < judgeMatrix.LowerShapeCount; i++)
			{
				elementID = judgeMatrix.GetLowerShapeIDByIndex(i);
				zSliderItem = new ZSliderItem2(elementID, judgeMatrix.GetWeightinessScaleByShapeID(elementID), (string)this.ahpControl.GetElementText(elementID));
				list.Add(zSliderItem);
			}
			// Two colours are passed, Empty then Red, and only this slider gets the true flag.
			List<Color> colors = new List<Color>(1);
			colors.Add(Color.Empty);
			colors.Add(Color.Red);
			this.multiSliderWeights.ReInitCtrl(list, colors, true);
			// The same list is reused, first for the results slider and then for the combo.
			list.Clear();
			ResultItem resultItem = null;
			for (int j = 0; j < judgeMatrixs.FinalResults.Count; j++)
			{
				resultItem = (ResultItem)judgeMatrixs.FinalResults[j];
				zSliderItem = new ZSliderItem2(resultItem.ShapeID, resultItem.Value, resultItem.Text);
				list.Add(zSliderItem);
			}
			this.multiSliderResult.ReInitCtrl(list, null, false);
			list.Clear();
			for (int k = 0; k < judgeMatrix.LowerShapeCount; k++)
			{
				elementID = judgeMatrix.GetLowerShapeIDByIndex(k);
				zSliderItem = new ZSliderItem2(elementID, judgeMatrix.GetWeightinessScaleByShapeID(elementID), (string)this.ahpControl.GetElementText(elementID));
				list.Add(zSliderItem);
			}
			// Items are sorted by ZSliderItem2's own ordering and then added in reverse, so the
			// last sorted item becomes index 0.
			list.Sort();
			this.comboElement.Items.Clear();
			// The combo's Tag records which parent element its items belong to.
			this.comboElement.Tag = ElementID;
			ComboItem comboItem = null;
			for (int l = list.Count - 1; l >= 0; l--)
			{
				comboItem = new ComboItem();
				comboItem.Text = list[l].LabelText;
				comboItem.Tag = list[l].ID;
				this.comboElement.Items.Add(comboItem);
			}
			// After Clear, setting index 0 is a change. It raises
			// comboElement_SelectedIndexChanged and so a recalculation.
			this.comboElement.SelectedIndex = 0;
			List<string> list2 = new List<string>(judgeMatrix.LowerShapeCount);
			List<List<ResultItem>> list3 = new List<List<ResultItem>>(judgeMatrix.LowerShapeCount);
			List<ResultItem> list4 = new List<ResultItem>(judgeMatrixs.FinalResults.Count);
			List<ResultItem> list5 = null;
			string text = null;
			JudgeMatrixs subMatrixs = null;
			// Each child gets its own subtree calculation. Its results become one series for the
			// chart, and its name becomes a label.
			for (int m = 0; m < judgeMatrix.LowerShapeCount; m++)
			{
				elementID = judgeMatrix.GetLowerShapeIDByIndex(m);
				text = (string)this.ahpControl.Diagram.GetShapeText(elementID);
				list2.Add(text);
				subMatrixs = this.ahpControl.CalWeighingForSubTree(elementID, false, false, false, -1L, null, false);
				list5 = new List<ResultItem>(subMatrixs.FinalResults.Count);
				for (int n = 0; n < subMatrixs.FinalResults.Count; n++)
				{
					resultItem = new ResultItem(((ResultItem)subMatrixs.FinalResults[n]).ShapeID, ((ResultItem)subMatrixs.FinalResults[n]).Value);
					list5.Add(resultItem);
				}
				list3.Add(list5);
			}
			// Unlike the child series, the overall results keep their text.
			for (int num = 0; num < judgeMatrixs.FinalResults.Count; num++)
			{
				resultItem = new ResultItem(((ResultItem)judgeMatrixs.FinalResults[num]).ShapeID, ((ResultItem)judgeMatrixs.FinalResults[num]).Value);
				resultItem.Text = ((ResultItem)judgeMatrixs.FinalResults[num]).Text;
				list4.Add(resultItem);
			}
			this.performanceGraphic.ReDraw(ElementID, (string)this.ahpControl.Diagram.GetShapeText(ElementID), list2, list3, list4);
		}

		/// <summary>
		/// Adds every element whose CanBeChangedElement returns false. A node coloured as repeated
		/// or bottom is skipped together with its whole subtree, because the method returns before
		/// recursing. It always returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private TreeNode FillElementList(TreeNode tn)
		{
			long num = 0L;
			if (tn == null)
			{
				return null;
			}
			if (TreeNodeColor.RepeatedNodeColor.Equals(tn.BackColor))
			{
				return null;
			}
			if (TreeNodeColor.BottomNodeColor.Equals(tn.BackColor))
			{
				return null;
			}
			num = (long)tn.Tag;
			if (!this.ahpControl.CanBeChangedElement(num))
			{
				// The item's Tag keeps the ID so the selection handler can read it back.
				this.listViewElements.Items.Add(this.ahpControl.GetElementName(num)).Tag = num;
			}
			foreach (TreeNode tn2 in tn.Nodes)
			{
				this.FillElementList(tn2);
			}
			return null;
		}
	}
}
