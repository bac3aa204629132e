/*
 * Sets the display texts of the result panel's toolbar items, switches and four grid columns
 * according to cultureName, and handles the toolbar and tab events that redraw the results. The
 * checkbox, fraction-switch and refresh handlers share one redraw sequence: clear listResult's
 * items and groups, then call ShowWeightsOnGraph and FillResultGrid. The checkbox and switch
 * handlers first re-show the selected matrix when selectedMatrixId is positive. The tab handler
 * only changes which switches are visible and then relays out the toolbar. The fraction switch
 * also updates the shared showDecimals field before its redraw runs.
 */
using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using AhpCtrl.Document;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// The branch is chosen only by whether cultureName equals "-1"; that value sets bUXYx9qOr0
        /// to false, and any other value, null included since the equality test is then false, sets
        /// it to true. Both branches then assign texts, tooltips, switch on/off labels and the four
        /// columns' header and data-property names.
        /// </summary>
        private void InitItemTexts()
        {
            string cKey = cultureName;
            if (cKey == "-1")
            {
                bUXYx9qOr0 = false;
                this.checkExportModel.Text = "";
                this.checkExportModel.Tooltip = "";
                this.checkExportChart.Text = "";
                this.checkExportChart.Tooltip = "";
                this.checkExportTop.Text = "";
                this.checkExportTop.Tooltip = "";
                this.checkExportMiddle.Text = "";
                this.checkExportMiddle.Tooltip = "";
                this.checkExportBottom.Text = "";
                this.checkExportBottom.Tooltip = "";
                this.buttonExport.Text = "";
                this.buttonExport.Tooltip = "";
                this.XPjL3dlx7u.Text = "";
                this.VZLgGn7N55.Text = "";
                this.g8KgH9x5y3.Text = "";
                this.buttonZoomIn.Text = "";
                this.buttonZoomIn.Tooltip = "";
                this.buttonZoomOut.Text = "";
                this.buttonZoomOut.Tooltip = "";
                this.buttonRefresh.Text = "";
                this.buttonRefresh.Tooltip = "";
                this.checkShowGrid.Text = "";
                this.checkShowGrid.Tooltip = "";
                this.mssAbTR0yv.Text = "";
                this.switchFraction.OnText = "";
                this.switchFraction.OffText = "";
                this.switchFraction.Tooltip = "";
                this.frtAEhqcKx.Text = "";
                this.jLHAqHGcQS.HeaderText = "";
                this.IsKAzAx0gI.HeaderText = "";
                this.p9HWMLNRN5.HeaderText = "";
                this.CefWKBJ0Md.HeaderText = "";
                // The DataPropertyName assignments set which member of the bound data each column
                // reads, so they affect the grid's contents and not just its labels.
                this.jLHAqHGcQS.DataPropertyName = "";
                this.IsKAzAx0gI.DataPropertyName = "";
                this.p9HWMLNRN5.DataPropertyName = "";
                this.CefWKBJ0Md.DataPropertyName = "";
                this.switchSort.OnText = "";
                this.switchSort.OffText = "";
                this.switchSort.Tooltip = "";
            }
            else
            {
                bUXYx9qOr0 = true;
                this.checkExportModel.Text = "";
                this.checkExportModel.Tooltip = "";
                this.checkExportChart.Text = "";
                this.checkExportChart.Tooltip = "";
                this.checkExportTop.Text = "";
                this.checkExportTop.Tooltip = "";
                this.checkExportMiddle.Text = "";
                this.checkExportMiddle.Tooltip = "";
                this.checkExportBottom.Text = "";
                this.checkExportBottom.Tooltip = "";
                this.buttonExport.Text = "";
                this.buttonExport.Tooltip = "";
                this.XPjL3dlx7u.Text = "";
                this.VZLgGn7N55.Text = "";
                this.g8KgH9x5y3.Text = "";
                this.buttonZoomIn.Text = "";
                this.buttonZoomIn.Tooltip = "";
                this.buttonZoomOut.Text = "";
                this.buttonZoomOut.Tooltip = "";
                this.buttonRefresh.Text = "";
                this.buttonRefresh.Tooltip = "";
                this.checkShowGrid.Text = "";
                this.checkShowGrid.Tooltip = "";
                this.mssAbTR0yv.Text = "";
                this.switchFraction.OnText = "";
                this.switchFraction.OffText = "";
                this.switchFraction.Tooltip = "";
                this.frtAEhqcKx.Text = "";
                this.jLHAqHGcQS.HeaderText = "";
                this.IsKAzAx0gI.HeaderText = "";
                this.p9HWMLNRN5.HeaderText = "";
                this.CefWKBJ0Md.HeaderText = "";
                this.jLHAqHGcQS.DataPropertyName = "";
                this.IsKAzAx0gI.DataPropertyName = "";
                this.p9HWMLNRN5.DataPropertyName = "";
                this.CefWKBJ0Md.DataPropertyName = "";
                this.switchSort.OnText = "";
                this.switchSort.OffText = "";
                this.switchSort.Tooltip = "";
            }
        }

        /// <summary>
        /// SelectedTabIndex &lt;= 0 covers both the first tab and the no-selection value -1, so in
        /// either case nothing is redrawn.
        /// </summary>
        private void checkBoxItem_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (this.tabControlResult.SelectedTabIndex <= 0)
            {
                return;
            }
            // Only a positive id counts as a selected matrix, so 0 or a negative value skips the
            // matrix redisplay.
            if (selectedMatrixId > 0)
            {
                ShowMatrix(matrixExpert, selectedMatrixId);
            }
            // Both items and groups are cleared so the list starts empty before the graph and grid
            // are rebuilt.
            this.listResult.Items.Clear();
            this.listResult.Groups.Clear();
            ShowWeightsOnGraph();
            FillResultGrid();
        }

        /// <summary>
        /// Index 0 hides both switches and index 1 shows only the fraction switch. Any other index,
        /// including -1, shows both.
        /// </summary>
        private void tabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (this.tabControlResult.SelectedTabIndex == 0)
            {
                this.switchFraction.Visible = false;
                this.switchSort.Visible = false;
            }
            else if (this.tabControlResult.SelectedTabIndex == 1)
            {
                this.switchFraction.Visible = true;
                this.switchSort.Visible = false;
            }
            else
            {
                this.switchFraction.Visible = true;
                this.switchSort.Visible = true;
            }
            // RecalcLayout runs after the visibility changes so the toolbar re-arranges around the
            // items that are now shown or hidden.
            this.barTools.RecalcLayout();
        }

        private void switchButtonItem_ValueChanged(object sender, EventArgs e)
        {
            // The mapping is inverted: a true switch value sets showDecimals to false, and false
            // sets it to true. The field is updated before the redraw calls below run.
            if (this.switchFraction.Value)
            {
                showDecimals = false;
            }
            else
            {
                showDecimals = true;
            }
            if (selectedMatrixId > 0)
            {
                ShowMatrix(matrixExpert, selectedMatrixId);
            }
            this.listResult.Items.Clear();
            this.listResult.Groups.Clear();
            ShowWeightsOnGraph();
            FillResultGrid();
        }

        /// <summary>
        /// Unlike the other handlers, refresh does not check the selected tab or re-show the
        /// matrix; it only clears the list and rebuilds the graph and grid.
        /// </summary>
        private void refreshItem_Click(object sender, EventArgs e)
        {
            this.listResult.Items.Clear();
            this.listResult.Groups.Clear();
            ShowWeightsOnGraph();
            FillResultGrid();
        }
    }
}
