/*
 * Fills the result-detail list view with one consistency figure per hierarchy layer, then with
 * either per-expert rows (group decision) or per-matrix rows, and handles the panel's export,
 * format, zoom and grid controls. LoadMatrixDetail clears listResult, sets the scale and
 * weight-title labels, and adds a bottom group whose items a helper collects into the list arry.
 * It then adds one middle group per LayerShapes entry, and every AddLayerItems call receives that
 * same arry. Both branches compute the layer figure the same way and differ only in the
 * bottom-item helper, the title text and the final rows. The zoom handlers move graphCopy.Zoom in
 * fixed steps within rough bounds.
 */
using System;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;
using System.Collections;
using AhpCtrl.CalRelative;
using DevComponents.DotNetBar.Controls;
using AhpCtrl.Document;
namespace AhpCtrl
{
    //结果详细
    public partial class ResultDetailCtrl : SlidePanel
    {
        private void LoadMatrixDetail()
        {
            //清除Griview中已经显示的文档内容
            listResult.Groups.Clear();
            listResult.Items.Clear();

            ListViewGroup lvg = null;

            ArrayList arry;
            JudgeMatrix jm;
            ScaleType scaleType;
            double faJZ;
            double jZ;
            double GEMatrixWeight;
            string rowName;

            if (groupDecision)
            {
                // expertIndex starts at 0, so if no expert is enabled the scale type comes from
                // the first expert; that expert needs at least one MatrixCalculate entry.
                int expertIndex = 0;
                for (int i = 0; i < ahpDoc.Experts.Count; i++)
                {
                    if (((Expert)ahpDoc.Experts[i]).Enable)
                    {
                        expertIndex = i;
                        break;
                    }
                }

                scaleType = ((Expert)ahpDoc.Experts[expertIndex]).MatrixCalculate[0].MatrixScaleType;
                // E0585 selects "scaleText01" and Normal19 selects "scaleText19"; any other scale
                // type falls through to "scaleText".
                if (scaleType == ScaleType.E0585)
                    labelScale.Text = "scaleText01";
                else if (scaleType != ScaleType.Normal19)
                    labelScale.Text = "scaleText";
                else
                    labelScale.Text = "scaleText19";

                // The title is rebuilt from scratch here, so text from an earlier load does not
                // carry over; an unlisted aggregateType still gets DefaultAggregateText.
                labelWeightTitle.Text = ResultText.WeightPrefix + "weightTitle";
                labelWeightTitle.Text = labelWeightTitle.Text + ResultText.ExpertWeightSuffix;
                switch (aggregateType)
                {
                    case AggregateType.ResultAggregateGeo:
                        labelWeightTitle.Text = labelWeightTitle.Text + ResultText.ResultGeoText;
                        break;
                    case AggregateType.ResultAggregateAri:
                        labelWeightTitle.Text = labelWeightTitle.Text + ResultText.ResultAriText;
                        break;
                    case AggregateType.MatrixAggregateGeo:
                        labelWeightTitle.Text = labelWeightTitle.Text + ResultText.MatrixGeoText;
                        break;
                    case AggregateType.MatrixAggregateAri:
                        labelWeightTitle.Text = labelWeightTitle.Text + ResultText.MatrixAriText;
                        break;
                    default:
                        labelWeightTitle.Text = labelWeightTitle.Text + ResultText.DefaultAggregateText;
                        break;
                }
                labelWeightTitle.Visible = true;

                arry = new ArrayList(16);
                jm = null;
                lvg = null;
                lvg = addRowData("bottomGroup", string.Empty, ListRowDataType.BottomItem);
                // PrepareExpertBottomItems fills arry, and the same list is passed to each layer's
                // AddLayerItems below.
                PrepareExpertBottomItems(arry, lvg);

                for (int k = 0; k < this.LayerShapes.Count; k++)
                {
                    jZ = 0;
                    faJZ = 0;
                    GEMatrixWeight = 0;
                    // For each judge matrix whose UpperShapeID matches a shape in layer k, CI and
                    // RI are summed, each weighted by WeightinessToGoal. Example: CI 0.02 and
                    // 0.05, RI 0.58 and 0.9, weights 0.6 and 0.4 give jZ = 0.032 and faJZ = 0.708,
                    // so the layer figure is about 0.045.
                    for (int i = 0; i < resultMatrixs.JudgementMatrixs.Count; i++)
                    {
                        jm = (JudgeMatrix)resultMatrixs[i];
                        foreach (Netron.GraphLib.Shape shape in (ArrayList)this.LayerShapes[k])
                        {
                            // The break after a match keeps a matrix from being counted more than
                            // once per layer, even if several shapes share its ID.
                            if (shape.ShapeID == jm.UpperShapeID)
                            {
                                // A NaN CI is overwritten with 0 on the matrix object itself, so
                                // the change persists after this method returns.
                                if (double.IsNaN(jm.CI)) jm.CI = 0;
                                jZ += jm.CI * jm.WeightinessToGoal;
                                faJZ += jm.RI * jm.WeightinessToGoal;
                                break;
                            }
                        }
                    }

                    // This threshold avoids dividing by a near-zero RI total. A layer whose
                    // matched matrices all have RI 0, or which matches no matrix at all, shows 0.
                    if (Math.Abs(faJZ) < 0.000001)
                        GEMatrixWeight = 0;
                    else
                        GEMatrixWeight = jZ / faJZ;

                    rowName = ResultText.LayerPrefix + (k + 1) + ResultText.LayerSeparator + ResultText.WeightSeparator + GEMatrixWeight.ToString(numberFormat);
                    // "weightSuffix" is appended for every aggregate type except the two
                    // matrix-aggregation ones.
                    if (aggregateType != AggregateType.MatrixAggregateAri && aggregateType != AggregateType.MatrixAggregateGeo)
                        rowName += "weightSuffix";

                    lvg = addRowData("layer" + k.ToString(), rowName, ListRowDataType.MiddleItem);
                    AddLayerItems(k, arry, lvg);
                }

                AddExpertHeader();
                // number counts only the experts that pass IsExpertIncluded, so row numbers run 1,
                // 2, 3… even when list indexes j are skipped.
                int number = 0;
                for (int j = 0; j < ahpDoc.Experts.Count; j++)
                {
                    if (IsExpertIncluded(((Expert)ahpDoc.Experts[j]).ID))
                    {
                        number++;
                        AddExpertRow(j, number);
                    }
                }
            }
            else
            {
                // Here the scale type comes from the first result matrix, so resultMatrixs must
                // not be empty.
                scaleType = ((JudgeMatrix)resultMatrixs[0]).MatrixScaleType;
                if (scaleType == ScaleType.E0585)
                    labelScale.Text = "scaleText01";
                else if (scaleType != ScaleType.Normal19)
                    labelScale.Text = "scaleText";
                else
                    labelScale.Text = "scaleText19";

                // The loop stops at the first expert whose Weight is not -1. If every weight is
                // -1, n ends equal to Count and the weight title stays hidden.
                int n;
                for (n = 0; n < ahpDoc.Experts.Count; n++)
                {
                    if (((Expert)ahpDoc.Experts[n]).Weight != -1d) break;
                }
                labelWeightTitle.Visible = n < ahpDoc.Experts.Count;

                arry = new ArrayList(16);
                jm = null;
                lvg = null;
                lvg = addRowData("bottomGroup", string.Empty, ListRowDataType.BottomItem);
                PrepareBottomItems(arry, lvg);

                for (int k = 0; k < this.LayerShapes.Count; k++)
                {
                    jZ = 0;
                    faJZ = 0;
                    GEMatrixWeight = 0;
                    for (int i = 0; i < resultMatrixs.JudgementMatrixs.Count; i++)
                    {
                        jm = (JudgeMatrix)resultMatrixs[i];
                        foreach (Netron.GraphLib.Shape shape in (ArrayList)this.LayerShapes[k])
                        {
                            if (shape.ShapeID == jm.UpperShapeID)
                            {
                                if (double.IsNaN(jm.CI)) jm.CI = 0;
                                jZ += jm.CI * jm.WeightinessToGoal;
                                faJZ += jm.RI * jm.WeightinessToGoal;
                                break;
                            }
                        }
                    }

                    if (Math.Abs(faJZ) < 0.000001)
                        GEMatrixWeight = 0;
                    else
                        GEMatrixWeight = jZ / faJZ;

                    rowName = ResultText.LayerPrefix + (k + 1) + ResultText.LayerSeparator + ResultText.WeightSeparator + GEMatrixWeight.ToString(numberFormat);

                    lvg = addRowData("layer" + k.ToString(), rowName, ListRowDataType.MiddleItem);
                    AddLayerItems(k, arry, lvg);
                }

                // Each result matrix gets its own row, in list order.
                for (int i = 0; i < resultMatrixs.Count; i++)
                {
                    AddMatrixRow(i);
                }
            }
        }

        void mtxExport_Click(object sender, EventArgs e)
        {
            string title;
            // A _language value of "-1" selects the English title key.
            if (_language == "-1")
                title = "exportTitleEn";
            else
                title = "exportTitle";
            string caption = ResultText.ExportCaption;

            // When IsLimited returns true, the export is skipped entirely.
            if (LimitCheck.IsLimited(this, -1, -1, -1, title, caption, ahpCtrl.RegisterState)) return;
            ExportMatrix();
        }

        void cmbRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Format index 3 disables both the model and chart checkboxes; every other index
            // enables both, whatever the model checkbox's state.
            if (comboExportFormat.SelectedIndex != 3)
            {
                checkExportModel.Enabled = true;
                checkExportChart.Enabled = true;
            }
            else
            {
                checkExportModel.Enabled = false;
                checkExportChart.Enabled = false;
            }
        }

        void tooltip_resizeup_Click(object sender, EventArgs e)
        {
            // The step is 0.2 up to a starting zoom below 3, so the zoom can reach about 3.2 (for
            // example 3.0 minus a rounding error → 3.2).
            if (this.graphCopy.Zoom < 3f)
                this.graphCopy.Zoom = this.graphCopy.Zoom + 0.2f;
        }

        void tooltip_resizedown_Click(object sender, EventArgs e)
        {
            // The step is 0.1 down from a zoom above 0.3, so the zoom can fall to about 0.2 (for
            // example 0.35 → 0.25).
            if (this.graphCopy.Zoom > 0.3f)
                this.graphCopy.Zoom = this.graphCopy.Zoom - 0.1f;
        }

        void tooltip_resizereset_Click(object sender, EventArgs e)
        {
            this.graphCopy.Zoom = 1f;
        }

        void showGridButton_Click(object sender, EventArgs e)
        {
            // The grid visibility simply mirrors checkShowGrid at the moment of the click.
            this.graphCopy.ShowGrid = this.checkShowGrid.Checked;
        }

        void checkExportModel_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // Exporting the chart can be chosen only while exporting the model is checked.
            if (checkExportModel.Checked)
                checkExportChart.Enabled = true;
            else
                checkExportChart.Enabled = false;
        }
    }
}
