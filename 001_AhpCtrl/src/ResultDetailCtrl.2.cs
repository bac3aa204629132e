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
            lDVYoCY5uJ.Groups.Clear();
            lDVYoCY5uJ.Items.Clear();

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
                if (scaleType == ScaleType.E0585)
                    PFogMJSsJs.Text = "scaleText01";
                else if (scaleType != ScaleType.Normal19)
                    PFogMJSsJs.Text = "scaleText";
                else
                    PFogMJSsJs.Text = "scaleText19";

                oy0LGdBPJa.Text = ResultText.WeightPrefix + "weightTitle";
                oy0LGdBPJa.Text = oy0LGdBPJa.Text + ResultText.ExpertWeightSuffix;
                switch (aggregateType)
                {
                    case AggregateType.ResultAggregateGeo:
                        oy0LGdBPJa.Text = oy0LGdBPJa.Text + ResultText.ResultGeoText;
                        break;
                    case AggregateType.ResultAggregateAri:
                        oy0LGdBPJa.Text = oy0LGdBPJa.Text + ResultText.ResultAriText;
                        break;
                    case AggregateType.MatrixAggregateGeo:
                        oy0LGdBPJa.Text = oy0LGdBPJa.Text + ResultText.MatrixGeoText;
                        break;
                    case AggregateType.MatrixAggregateAri:
                        oy0LGdBPJa.Text = oy0LGdBPJa.Text + ResultText.MatrixAriText;
                        break;
                    default:
                        oy0LGdBPJa.Text = oy0LGdBPJa.Text + ResultText.DefaultAggregateText;
                        break;
                }
                oy0LGdBPJa.Visible = true;

                arry = new ArrayList(16);
                jm = null;
                lvg = null;
                lvg = addRowData("bottomGroup", string.Empty, ListRowDataType.BottomItem);
                PrepareExpertBottomItems(arry, lvg);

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
                    if (aggregateType != AggregateType.MatrixAggregateAri && aggregateType != AggregateType.MatrixAggregateGeo)
                        rowName += "weightSuffix";

                    lvg = addRowData("layer" + k.ToString(), rowName, ListRowDataType.MiddleItem);
                    AddLayerItems(k, arry, lvg);
                }

                AddExpertHeader();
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
                scaleType = ((JudgeMatrix)resultMatrixs[0]).MatrixScaleType;
                if (scaleType == ScaleType.E0585)
                    PFogMJSsJs.Text = "scaleText01";
                else if (scaleType != ScaleType.Normal19)
                    PFogMJSsJs.Text = "scaleText";
                else
                    PFogMJSsJs.Text = "scaleText19";

                int n;
                for (n = 0; n < ahpDoc.Experts.Count; n++)
                {
                    if (((Expert)ahpDoc.Experts[n]).Weight != -1d) break;
                }
                oy0LGdBPJa.Visible = n < ahpDoc.Experts.Count;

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

                for (int i = 0; i < resultMatrixs.Count; i++)
                {
                    AddMatrixRow(i);
                }
            }
        }

        void mtxExport_Click(object sender, EventArgs e)
        {
            string title;
            if (_language == "-1")
                title = "exportTitleEn";
            else
                title = "exportTitle";
            string caption = ResultText.ExportCaption;

            if (LimitCheck.IsLimited(this, -1, -1, -1, title, caption, ahpCtrl.RegisterState)) return;
            ExportMatrix();
        }

        void cmbRule_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (QCVLcX2HwE.SelectedIndex != 3)
            {
                hivLQXivZM.Enabled = true;
                ENXLL1UjYk.Enabled = true;
            }
            else
            {
                hivLQXivZM.Enabled = false;
                ENXLL1UjYk.Enabled = false;
            }
        }

        void tooltip_resizeup_Click(object sender, EventArgs e)
        {
            if (this.IO3L7Zkj45.Zoom < 3f)
                this.IO3L7Zkj45.Zoom = this.IO3L7Zkj45.Zoom + 0.2f;
        }

        void tooltip_resizedown_Click(object sender, EventArgs e)
        {
            if (this.IO3L7Zkj45.Zoom > 0.3f)
                this.IO3L7Zkj45.Zoom = this.IO3L7Zkj45.Zoom - 0.1f;
        }

        void tooltip_resizereset_Click(object sender, EventArgs e)
        {
            this.IO3L7Zkj45.Zoom = 1f;
        }

        void showGridButton_Click(object sender, EventArgs e)
        {
            this.IO3L7Zkj45.ShowGrid = this.wEiLHQc1uV.Checked;
        }

        void hherCheckBox_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (hivLQXivZM.Checked)
                ENXLL1UjYk.Enabled = true;
            else
                ENXLL1UjYk.Enabled = false;
        }
    }
}
