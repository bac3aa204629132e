/*
 * Rebuilds the result detail view after checking that a document and matrix results exist: it
 * refills the detail list, calculation-method label, graph weights, result grid, and the matrix
 * and expert lists, then shows the first matrix. The checked matrix and expert positions and the
 * active tab are read before any Fill call runs. They are reapplied at the end, so the user's
 * selection survives the refresh when tab 1 is active.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using Netron.GraphLib;
using OblaNex;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Tree;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : SlidePanel
    {
        private void OnRefreshDetail(object sender, EventArgs e)
        {
            // Saved now so the same tab and list positions can be restored after the lists are
            // refilled.
            int nSelTab = tabControlResult.SelectedTabIndex;
            int nRightIndex = GetCheckedIndex(matrixItems);
            int nLeftIndex = 0;
            if (groupDecision)
            {
                nLeftIndex = GetCheckedIndex(matrixExpertItems);
            }

            // Combo index 0 gives 2 decimal places and index 3 gives 5; this is set even when a
            // later check returns early.
            decimalPlaces = comboDecimalPlaces.SelectedIndex + 2;
            numberFormat = string.Concat("", decimalPlaces.ToString());

            if (ahpDoc == null)
            {
                return;
            }
            if (resultMatrixs == null)
            {
                return;
            }

            comboExportFormat.SelectedIndex = 0;
            if (!HasMatrixResults())
            {
                // Stops before any list or grid is filled when there are no matrix results.
                MessageBox.Show(this, "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            FillDetailList();
            labelCalcMethod.Visible = true;
            // Only 0 and 1 are matched; any other method value uses the third text.
            switch (weightCalcMethod)
            {
                case 0:
                    labelCalcMethod.Text = DisplayStyleText0();
                    break;
                case 1:
                    labelCalcMethod.Text = DisplayStyleText1();
                    break;
                default:
                    labelCalcMethod.Text = DisplayStyleText2();
                    break;
            }

            ShowWeightsOnGraph();
            FillResultGrid();
            // The expert panel is 200 wide only for group decisions and collapsed otherwise.
            if (groupDecision)
            {
                panelMatrixExperts.Width = 200;
                splitterMatrixExperts.Expanded = true;
            }
            else
            {
                panelMatrixExperts.Width = 0;
                splitterMatrixExperts.Expanded = false;
            }

            FillMatrixItems();
            if (groupDecision)
            {
                FillResultExpertItems();
                FillMatrixExpertItems();
                if (resultExpertItems.Items.Count > 0)
                {
                    resultExpert = (resultExpertItems.Items[0] as ButtonItem).Tag as Document.Expert;
                    (resultExpertItems.Items[0] as ButtonItem).Checked = true;
                }
                if (matrixExpertItems.Items.Count > 0)
                {
                    matrixExpert = (matrixExpertItems.Items[0] as ButtonItem).Tag as Document.Expert;
                    (matrixExpertItems.Items[0] as ButtonItem).Checked = true;
                }
            }

            if (matrixItems.Items.Count > 0)
            {
                (matrixItems.Items[0] as ButtonItem).Checked = true;
                // Stays null when the expert list is empty, as in a non-group decision.
                Document.Expert expert = null;
                if (matrixExpertItems.Items.Count > 0)
                {
                    expert = (matrixExpertItems.Items[0] as ButtonItem).Tag as Document.Expert;
                }
                // The Tag must hold a boxed long, or the cast throws.
                selectedMatrixId = (long)(matrixItems.Items[0] as ButtonItem).Tag;
                ShowMatrix(expert, (long)(matrixItems.Items[0] as ButtonItem).Tag);
            }

            // Setting 0 first makes the final assignment a real change whenever nSelTab is not 0.
            tabControlResult.SelectedTabIndex = 0;
            tabControlResult.SelectedTabIndex = nSelTab;
            if (nSelTab != 1)
            {
                return;
            }

            // The index was saved before the refill, so it is range-checked against the new list.
            if (groupDecision && nLeftIndex < matrixExpertItems.Items.Count)
            {
                ButtonItem left = matrixExpertItems.Items[nLeftIndex] as ButtonItem;
                left.Checked = true;
                ShowMatrixOfExpert(left);
            }
            if (nRightIndex < matrixItems.Items.Count)
            {
                ButtonItem right = matrixItems.Items[nRightIndex] as ButtonItem;
                right.Checked = true;
                ShowSelectedMatrix(right);
            }
        }
    }
}
