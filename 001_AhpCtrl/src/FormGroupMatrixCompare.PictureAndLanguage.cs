/*
 * Draws a bar chart comparing every expert's judgement for one pair of elements in the group
 * judgement matrix, and sets the form's captions for the current UI language. When the selection
 * changes, the handler reads the pair from the selected tab's Tag and walks the expert labels in
 * the status panel. It builds three parallel lists of values, label text and colours, and passes
 * them to DrawPicture, which rebuilds the ZedGraph pane from scratch. GetRI and GetRIText are
 * separate helpers for mapping between a numeric ratio, an integer scale code and display text.
 */
using AhpCtrl.Document;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace AhpCtrl
{
    public partial class FormGroupMatrixCompare : MetroForm
    {
        /// <summary>
        /// Rebuilds the chart for the element pair on the selected tab, using each expert's matrix
        /// under the upper shape selectedID.
        /// </summary>
        private void l_SelectedIDChanged(long selectedID)
        {
            // Returns without redrawing when no tab is selected or the tab carries no Tag, so the
            // previous chart stays on screen.
            if (superTabControl.SelectedTab == null)
                return;
            if (superTabControl.SelectedTab.Tag == null)
                return;
            // The tab's Tag supplies the two compared shape IDs, which are used both for each
            // expert's relative text and for the chart's name arguments.
            RelativeImportance item = superTabControl.SelectedTab.Tag as RelativeImportance;
            long id1 = item.ShapeID1;
            long id2;
            id2 = item.ShapeID2;
            // Index i in all three lists refers to the same expert, in the order of
            // itemPanelStatus.Items; DrawPicture relies on them having equal length.
            List<double> LstResult = new List<double>();
            List<string> LstName = new List<string>();
            List<Color> LstColor = new List<Color>();
            foreach (LabelItem labelItem in itemPanelStatus.Items)
            {
                // The panel's title label holds no Expert in its Tag, so it is skipped by name.
                if (labelItem.Name == "labelItemTitle")
                    continue;
                Expert expert = labelItem.Tag as Expert;
                JudgementMatrix judgementMatrix = expert.Matrixs.GetMatrixByUpperShapeID(selectedID);
                double d = GetCompareValue(selectedID, item, expert);
                string text = null;
                // A value within DoubleMinToIgnore of the invalid sentinel means the expert gave
                // no usable judgement. It is drawn as a zero-height bar, and the relative text is
                // left null.
                if (Math.Abs(d - GroupMatrixItemValue.InvalidateDoubleValue) < GroupMatrixItemValue.DoubleMinToIgnore)
                    d = 0d;
                else
                    text = judgementMatrix.GetRelativeNoType(id1, id2) + ";";
                LstResult.Add(d);
                // With text null, string concatenation treats it as empty, so an expert with ID 3
                // and no judgement gets the label "3:".
                LstName.Add(expert.ID + ":" + text);
                LstColor.Add(labelItem.ForeColor);
            }
            // Shape IDs are turned into display names here; DrawPicture receives names, not IDs.
            DrawPicture(this.GetShapeName(selectedID), this.GetShapeName(id1), this.GetShapeName(id2), LstResult, LstName, LstColor);
        }

        /// <summary>
        /// Trims the text, parses it as a double and maps it to an integer scale. Ratios below 0.75
        /// map to negative codes from -2 to -9, the range 0.75 to 1.5 maps to 1, and larger ratios
        /// map to codes 2 to 9. For example, 1/8 = 0.125 falls in [0.118, 0.133) and gives -8,
        /// while 3.2 falls in [2.5, 3.5) and gives 3. Because NaN fails every comparison, a NaN
        /// parse falls through to the final else and returns 1.
        /// </summary>
        private int GetRI(string pName)
        {
            double value = Common.CommonStaticCalc.Str2Double(pName.Trim());
            // The thresholds sit between neighbouring reciprocals: 0.118 lies between 1/9 and 1/8,
            // and 0.133 lies between 1/8 and 1/7.
            if (value < 0.118)
                return -9;
            else if (value < 0.133)
                return -8;
            else if (value < 0.155)
                return -7;
            else if (value < 0.19)
                return -6;
            else if (value < 0.225)
                return -5;
            else if (value < 0.29)
                return -4;
            else if (value < 0.41)
                return -3;
            else if (value < 0.75)
                return -2;
            else if (value < 1.5)
                return 1;
            else if (value < 2.5)
                return 2;
            else if (value < 3.5)
                return 3;
            else if (value < 4.5)
                return 4;
            else if (value < 5.5)
                return 5;
            else if (value < 6.5)
                return 6;
            else if (value < 7.5)
                return 7;
            else if (value < 8.5)
                return 8;
            else if (value >= 8.5)
                return 9;
            else
                return 1;
        }

        /// <summary>
        /// Codes 1 to 9 give the fractions "1/9" up to "1", codes -2 to -9 give the whole numbers
        /// "2" to "9", and any other code gives "1".
        /// </summary>
        private String GetRIText(int pId)
        {
            switch (pId)
            {
                case 1:
                    return "1/9";
                case 2:
                    return "1/8";
                case 3:
                    return "1/7";
                case 4:
                    return "1/6";
                case 5:
                    return "1/5";
                case 6:
                    return "1/4";
                case 7:
                    return "1/3";
                case 8:
                    return "1/2";
                case 9:
                    return "1";
                case -2:
                    return "2";
                case -3:
                    return "3";
                case -4:
                    return "4";
                case -5:
                    return "5";
                case -6:
                    return "6";
                case -7:
                    return "7";
                case -8:
                    return "8";
                case -9:
                    return "9";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// 用图形描述群判断矩阵
        /// </summary>
        private void DrawPicture(string pDocumentName, String pObjectiveName, String pCriteriaPairName, List<double> pLstResult, List<String> pLstName, List<Color> pLstColor)
        {
            GraphPane pane = zedGraphControl.GraphPane;

            zedGraphControl.IsShowPointValues = true;
            // Removing each handler before adding it keeps a single subscription, even though this
            // method runs on every selection change.
            zedGraphControl.PointValueEvent -= new ZedGraphControl.PointValueHandler(OverfillText);
            zedGraphControl.PointValueEvent += new ZedGraphControl.PointValueHandler(OverfillText);
            zedGraphControl.ContextMenuBuilder -= new ZedGraphControl.ContextMenuBuilderEventHandler(SetContextMenu);
            zedGraphControl.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(SetContextMenu);

            // Fills the plot area with a white-to-light-gray gradient at a 45-degree angle.
            pane.Chart.Fill = new Fill(Color.White, Color.LightGray, 45.0f);

            // Zoom is reset before the curves are cleared, so a zoom left over from an earlier
            // chart does not carry into the new one.
            zedGraphControl.ZoomOutAll(pane);
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();

            // The Y range is fixed at -8 to 8 rather than fitted to the data, so charts for
            // different pairs share one scale.
            pane.YAxis.Scale.Max = 8.0;
            pane.YAxis.Scale.Min = -8.0;
            pane.YAxis.Scale.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;
            pane.Title.Text = "";
            pane.XAxis.Title.Text = null;
            pane.YAxis.Title.Text = null;

            BarItem curve;
            double val;

            // Each expert gets a separate BarItem holding a single Y value, so each bar can take
            // that expert's label colour. The label text is stored in the bar's Tag.
            for (int i = 0; i < pLstResult.Count; i++)
            {
                val = pLstResult[i];
                Double[] y = new Double[] { val };
                curve = pane.AddBar(null, null, y, pLstColor[i]);
                curve.Tag = pLstName[i];
                // The colour-white-colour gradient gives each bar a lighter band through its
                // middle.
                curve.Bar.Fill = new ZedGraph.Fill(pLstColor[i], Color.White, pLstColor[i]);

            }

            // A text axis spaces the bars at evenly indexed positions rather than by numeric X
            // values.
            pane.XAxis.Type = AxisType.Text;

            // Calculate the Axis Scale Ranges
            zedGraphControl.AxisChange();
            // AxisChange recomputes the layout and Invalidate asks the control to repaint with the
            // new bars.
            zedGraphControl.Invalidate();
        }

        private void ApplyLanguage()
        {
            string language = Thread.CurrentThread.CurrentUICulture.Name;
            // Only the exact culture name "en-US" gets English captions; every other culture,
            // including other English ones such as "en-GB", falls into the Chinese branch.
            if (language == "en-US")
            {
                gridColumnId.HeaderText = "No.";
                gridColumnId.ToolTip = "No.";
                gridColumnShape.HeaderText = "Expert";
                gridColumnShape.ToolTip = "Expert";
                gridColumnLmax.HeaderText = "Weight";
                gridColumnLmax.ToolTip = "Weight";
                gridColumnCI.HeaderText = "Judgement";
                gridColumnCI.ToolTip = "Judgement value";
                gridColumnRI.HeaderText = "Scale";
                gridColumnRI.ToolTip = "Scale value";
                gridColumnCR.HeaderText = "Deviation";
                gridColumnCR.ToolTip = "Deviation from group";
                switchButtonItemMagnetics.OffText = "Value";
                switchButtonItemMagnetics.OnText = "Scale";
                switchButtonItemMagnetics.Tooltip = "Show scale";
                switchButtonItem1.OffText = "Hide";
                switchButtonItem1.OnText = "Show";
                switchButtonItem1.Tooltip = "Show legend";
                panelExBlur.Text = "Export";
                btnHelp.Text = "Print";
                btnHelp.Tooltip = "Print chart";
                btnCompareAllShape.Text = "Previous";
                btnShowBlurInconsist.Text = "Next";
                checkBoxXNotIgnore.Text = "Bar chart";
                checkBoxXReset.Text = "Line chart";
                superLabel2.Text = "Chart type:";
                checkBoxXSolidFactor.Text = "Table";
                btnRefreshAll.Text = "Chart";
                itemIntensityRelative.Text = "Details";
                this.Text = "Group judgement matrix comparison";
            }
            else
            {
                gridColumnId.HeaderText = "序号";
                gridColumnId.ToolTip = "序号";
                gridColumnShape.HeaderText = "专家";
                gridColumnShape.ToolTip = "专家";
                gridColumnLmax.HeaderText = "权重";
                gridColumnLmax.ToolTip = "权重";
                gridColumnCI.HeaderText = "判断值";
                gridColumnCI.ToolTip = "判断矩阵值";
                gridColumnRI.HeaderText = "标度";
                gridColumnRI.ToolTip = "标度值";
                gridColumnCR.HeaderText = "偏差";
                gridColumnCR.ToolTip = "与群体的偏差";
                switchButtonItemMagnetics.OffText = "数值";
                switchButtonItemMagnetics.OnText = "标度";
                switchButtonItemMagnetics.Tooltip = "显示标度";
                switchButtonItem1.OffText = "隐藏";
                switchButtonItem1.OnText = "显示";
                switchButtonItem1.Tooltip = "显示图例";
                panelExBlur.Text = "导出";
                btnHelp.Text = "打印";
                btnHelp.Tooltip = "打印图表";
                btnCompareAllShape.Text = "上一个";
                btnShowBlurInconsist.Text = "下一个";
                checkBoxXNotIgnore.Text = "柱状图";
                checkBoxXReset.Text = "折线图";
                superLabel2.Text = "图表类型：";
                checkBoxXSolidFactor.Text = "表格";
                btnRefreshAll.Text = "图表";
                itemIntensityRelative.Text = "详细";
                this.Text = "群判断矩阵比较";
            }
        }
    }
}
