/*
 * Lets the user pick which expert's results the result grid shows, and labels the grid's groups
 * with per-layer values. BuildResultExpertButtons fills resultExpertItems with a leading button
 * whose Tag is null, then one button per used expert. Each button is wired to btnOpchange_Click,
 * which stores the chosen expert in resultExpert and calls FillResultGrid. GridGroupToggle builds
 * a group caption from its numeric Tag at event time, reading layerCIs, aggregateType,
 * resultExpert and bUXYx9qOr0. The column header handler reacts only to column 4.
 */
using AhpCtrl.Document;

using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace AhpCtrl {
    public partial class ResultDetailCtrl : SlidePanel {
        /// <summary>
        /// Managed components are released only when disposing is true, and the base SlidePanel
        /// always gets to clean up as well.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The leading button's Tag is null and every other button's Tag is an Expert, so
        /// resultExpert becomes null for the leading button before the grid is refilled.
        /// </summary>
        private void btnOpchange_Click(object sender, EventArgs l) {
            resultExpert = (sender as ButtonItem).Tag as Expert;
            FillResultGrid();
        }

        /// <summary>
        /// Clearing the items first keeps buttons from piling up when the selector is rebuilt.
        /// </summary>
        private void BuildResultExpertButtons() {
            resultExpertItems.Items.Clear();

            // The leading button's tooltip depends on whether aggregateType is one of the two
            // matrix aggregation kinds, and it is an empty string whenever cultureName is not
            // empty.
            string tooltip = null;
            if (aggregateType == AggregateType.MatrixAggregateAri || aggregateType == AggregateType.MatrixAggregateGeo) {
                if (cultureName == "")
                    tooltip = global::AhpCtrl.Document.Utility.GetResourceStr("L0642");
                else
                    tooltip = "";
            }
            else {
                if (cultureName == "")
                    tooltip = global::AhpCtrl.Document.Utility.GetResourceStr("L0647");
                else
                    tooltip = "";
            }

            {
                // The leading button's null Tag becomes a null resultExpert in btnOpchange_Click.
                var item = new ButtonItem();
                item.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0641");
                item.Tooltip = tooltip;
                item.Click += new EventHandler(this.btnOpchange_Click);
                item.AutoCheckOnClick = true;
                item.ButtonStyle = eButtonStyle.ImageAndText;
                // All buttons share the OptionGroup "ExpertOption", so with AutoCheckOnClick they
                // act as a single choice: checking one unchecks the others.
                item.OptionGroup = "ExpertOption";
                item.Symbol = "";
                if (systemVersionFlag == 0)
                    item.HotTrackingStyle = eHotTrackingStyle.Image;
                item.Tag = null;

                resultExpertItems.Items.Add(item);
            }

            // Experts for which IsExpertUsed returns false get no button.
            for (int j = 0; j < ahpDoc.Experts.Count; j++) {
                var exp = ((Expert)ahpDoc.Experts[j]);
                if (!IsExpertUsed(exp.ID))
                    continue;

                double v = 0d;
                // A weight of -1, or a set averageExpertWeight, gives an equal share. The share is
                // 1 divided by the number of enabled experts across the whole document, not only
                // the used ones. For example, 4 experts with 3 enabled gives 1/3. With no enabled
                // expert, the double division yields positive infinity rather than an exception.
                if (exp.Weight == -1d || averageExpertWeight) {
                    int count = 0;
                    for (int k = 0; k < ahpDoc.Experts.Count; k++) {
                        if (((Expert)ahpDoc.Experts[k]).Enable)
                            count++;
                    }
                    v = 1d / count;
                }
                else {
                    v = exp.Weight;
                }

                // The tooltip shows the expert ID followed by the weight in parentheses, formatted
                // with numberFormat.
                tooltip = exp.ID + "(" + v.ToString(numberFormat) + ")";

                var item = new ButtonItem();
                item.Text = exp.ID;
                item.Tooltip = tooltip;
                item.Click += new EventHandler(this.btnOpchange_Click);
                item.AutoCheckOnClick = true;
                item.ButtonStyle = eButtonStyle.ImageAndText;
                item.OptionGroup = "ExpertOption";
                item.Symbol = "";
                if (systemVersionFlag == 0)
                    item.HotTrackingStyle = eHotTrackingStyle.Image;
                // The Tag carries the Expert itself, so the click handler can take it without a
                // lookup.
                item.Tag = exp;

                resultExpertItems.Items.Add(item);
            }
        }

        /// <summary>
        /// Runs when the grid groups by a column, and only grouping on column 0 changes the
        /// caption. The group's Tag is read as a string holding a layer number.
        /// </summary>
        private void GridGroupToggle(object sender, GridColumnGroupedEventArgs e) {
            string st = (string)e.GridGroup.Tag;
            if (e.GridColumn.ColumnIndex == 0) {
                try {

                    // Convert.ToInt32 turns a null string into 0, while non-numeric text throws
                    // and falls to the outer catch.
                    int ind = Convert.ToInt32(st);
                    // Negative numbers get a fixed caption with no value, chosen by bUXYx9qOr0.
                    if (ind < 0) {
                        if (!bUXYx9qOr0)
                            e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0619");
                        else
                            e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0645");
                    }
                    else {

                        double valueIn;
                        if (!bUXYx9qOr0) {
                            try {
                                // Layer numbers are 1-based and layerCIs is 0-based, so Tag "2"
                                // reads layerCIs[1]. A number of 0, or one past the end of
                                // layerCIs, throws, and the catch below shows the label without a
                                // value.
                                valueIn = layerCIs[ind - 1];
                                // For the two result-aggregation kinds, four trailing spaces are
                                // appended only when resultExpert is null.
                                if (aggregateType == AggregateType.ResultAggregateAri || aggregateType == AggregateType.ResultAggregateGeo)
                                    e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0617") + ind + " " + global::AhpCtrl.Document.Utility.GetResourceStr("L0618") + valueIn.ToString(numberFormat) + (resultExpert == null ? "    " : "");
                                else
                                    e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0617") + ind + " " + global::AhpCtrl.Document.Utility.GetResourceStr("L0618") + valueIn.ToString(numberFormat);
                            }
                            catch (Exception) {
                                e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0617") + ind + " " + global::AhpCtrl.Document.Utility.GetResourceStr("L0618");
                            }
                        }
                        else {
                            // When bUXYx9qOr0 is set, layers 1 to 3 each have their own pair of
                            // resource texts, and any other layer uses a shared pair with the
                            // layer number inserted.
                            switch (ind) {
                                case 1: {
                                        try {
                                            valueIn = layerCIs[ind - 1];
                                            // Values up to 100000 are shown with the first text of
                                            // the pair. A larger value, or a failed read, swaps in
                                            // the second text with no number. For example, 0.05 on
                                            // layer 2 shows the L0648 text plus the formatted
                                            // value, while 250000 shows only L0649.
                                            if (valueIn <= 100000)
                                                e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0646") + valueIn.ToString(numberFormat);
                                            else
                                                e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0647");

                                        }
                                        catch (Exception) {
                                            e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0647");
                                        }
                                    }; break;
                                case 2: {
                                        try {
                                            valueIn = layerCIs[ind - 1];
                                            if (valueIn <= 100000)
                                                e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0648") + valueIn.ToString(numberFormat);
                                            else
                                                e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0649");

                                        }
                                        catch (Exception) {
                                            e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0649");
                                        }
                                    }; break;
                                case 3: {
                                        try {
                                            valueIn = layerCIs[ind - 1];
                                            if (valueIn <= 100000)
                                                e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0650") + valueIn.ToString(numberFormat);
                                            else
                                                e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0651");

                                        }
                                        catch (Exception) {
                                            e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0651");
                                        }
                                    }; break;

                                // A layer number of 0 also lands here, and its read of index -1
                                // throws, which yields the fallback caption.
                                default: {
                                        try {
                                            valueIn = layerCIs[ind - 1];
                                            if (valueIn <= 100000)
                                                e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0652") + ind + global::AhpCtrl.Document.Utility.GetResourceStr("L0653") + valueIn.ToString(numberFormat);
                                            else
                                                e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0652") + ind + global::AhpCtrl.Document.Utility.GetResourceStr("L0654");
                                        }
                                        catch (Exception) {
                                            e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0652") + ind + global::AhpCtrl.Document.Utility.GetResourceStr("L0654");
                                        }
                                    }; break;

                            }
                        }
                    }
                }
                catch (Exception) {
                    // Reached when the Tag text is not a valid integer.
                    if (!bUXYx9qOr0)
                        e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0655");
                    else
                        e.GridGroup.Text = global::AhpCtrl.Document.Utility.GetResourceStr("L0656");

                }
            }

        }

        /// <summary>
        /// A click on the header of column 4 shows an information box, and clicks on any other
        /// header are ignored here.
        /// </summary>
        private void superGridControl_ColumnHeaderClick(object sender, GridColumnHeaderClickEventArgs e) {
            if (e.GridColumn.ColumnIndex == 4)
                MessageBox.Show(this, global::AhpCtrl.Document.Utility.GetResourceStr("L0655"), global::AhpCtrl.Document.Utility.GetResourceStr("L0657"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
