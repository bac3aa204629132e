/*
 * Fills the result grid with a final ranking followed by per-layer consistency rows, and stores
 * one aggregate value per layer in layerCIs. It first picks a matrix set, either the group
 * expert's calculated matrices or resultMatrixs. It then lists FinalResults as the ranking rows.
 * Next, for each layer in LayerShapes, it matches judgement matrices to that layer's shapes
 * through UpperShapeID. Both blocks sort only when switchSort is on, and both stripe their rows
 * alternately.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;
using Netron.GraphLib;
using DevComponents.DotNetBar;
using OblaNex;
using AhpCtrl.CalRelative;
using AhpCtrl.Document;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        private void ShowResult()
        {

            GridPanel gridPanel = (GridPanel)gridResult.PrimaryGrid;
            gridPanel.SelectionGranularity = SelectionGranularity.Row;
            // The grid is emptied first, so each call rebuilds every row rather than appending to
            // earlier output.
            gridPanel.Rows.Clear();

            int evenCounter = 0;
            int rowIndex;

            JudgeMatrixs judgeMatrixs = resultMatrixs;

            // resultMatrixs stays in use when group decision is off, or when it is on but
            // resultExpert is null.
            if (groupDecision)
            {
                if (resultExpert != null)
                {
                    judgeMatrixs = resultExpert.MatrixCalculate;
                }
            }

            List<TextValuePair> order = new List<TextValuePair>(judgeMatrixs.FinalResults.Count);
            for (int itemIndex = 0; itemIndex < judgeMatrixs.FinalResults.Count; itemIndex++)
            {
                ResultItem item = (ResultItem)judgeMatrixs.FinalResults[itemIndex];
                // Items whose ShapeID is 0 are left out of the ranking entirely.
                if (item.ShapeID != 0)
                {
                    TextValuePair pair = new TextValuePair(item.ShapeID, item.Text, item.Value);
                    order.Add(pair);
                }
            }
            if (switchSort.Value)
            {
                order.Sort(CompareTextValuePair);
            }

            //show
            foreach (TextValuePair pair in order)
            {
                rowIndex = -1;
                GridRow gridRow = new GridRow(rowIndex, pair.Text, pair.Value.ToString(numberFormat), "", "");

                // Selected and mouse-over backgrounds get the same colour as the default, so the
                // stripe pattern does not change when a row is selected or hovered.
                if (evenCounter % 2 == 0)
                {
                    gridRow.CellStyles.Default.Background = new Background(Color.FromArgb(253, 249, 223));
                    gridRow.CellStyles.Selected.Background = new Background(Color.FromArgb(253, 249, 223));
                    gridRow.CellStyles.SelectedMouseOver.Background = new Background(Color.FromArgb(253, 249, 223));
                }
                else
                {
                    gridRow.CellStyles.Default.Background = new Background(Color.White);
                    gridRow.CellStyles.Selected.Background = new Background(Color.White);
                    gridRow.CellStyles.SelectedMouseOver.Background = new Background(Color.White);
                }

                gridPanel.Rows.Add(gridRow);
                evenCounter++;
            }

            // layerCIs is replaced, not appended to, and gets exactly one entry per layer in
            // LayerShapes order, including layers that end up with 0.
            layerCIs = new List<double>(this.LayerShapes.Count);
            for (int listIndex = 0; listIndex < this.LayerShapes.Count; listIndex++)
            {
                double sumWi = 0;
                double sumWiCi = 0;
                // The stripe counter restarts per layer, so each layer's rows begin with a tinted
                // row.
                evenCounter = 0;

                List<TextValueCiRi> ticrs = new List<TextValueCiRi>(judgeMatrixs.FinalResults.Count);
                for (int matrixIndex = 0; matrixIndex < judgeMatrixs.Count; matrixIndex++)
                {
                    JudgeMatrix judgeMatrix = (JudgeMatrix)judgeMatrixs[matrixIndex];

                    // Each LayerShapes entry is cast to ArrayList and must hold Shape objects.
                    foreach (Shape shape in (ArrayList)this.LayerShapes[listIndex])
                    {
                        if (shape.NodeID == judgeMatrix.UpperShapeID)
                        {
                            // A matrix whose CR is NaN has its CI forced to 0 on the shared matrix
                            // object, so that value also changes for any later reader.
                            if (double.IsNaN(judgeMatrix.CR))
                            {
                                judgeMatrix.CI = 0;
                            }
                            TextValueCiRi ticr = new TextValueCiRi(shape.NodeID, (string)shape.Text, judgeMatrix.WeightinessToGoal, judgeMatrix.CI, judgeMatrix.RI, 0);
                            ticrs.Add(ticr);
                            sumWi += judgeMatrix.CR * judgeMatrix.WeightinessToGoal;
                            sumWiCi += judgeMatrix.CI * judgeMatrix.WeightinessToGoal;
                            // The break stops the shape search after the first match, so a matrix
                            // adds at most one row and one pair of terms per layer.
                            break;

                        }
                    }
                }

                double matrixCI = 0;
                // Both sums must be at least 0.000001 in magnitude, which avoids dividing by a
                // near-zero value. For example, sumWi 0.02 and sumWiCi 0.5 give 0.04, while a
                // layer with no matching matrices keeps 0.
                if (Math.Abs(sumWi) >= 0.000001 && Math.Abs(sumWiCi) >= 0.000001)
                {
                    matrixCI = sumWi / sumWiCi;
                }
                layerCIs.Add(matrixCI);

                if (switchSort.Value)
                {
                    ticrs.Sort(CompareTextValueCiRi);
                }

                foreach (TextValueCiRi ticr in ticrs)
                {
                    // Layer rows pass their 1-based layer number here, where the ranking rows pass
                    // -1.
                    rowIndex = listIndex + 1;
                    // The third column is computed as Ci divided by Ri, and the last column shows
                    // Ci with numberFormat next to Ri unformatted, for example "0.0500/0.9".
                    GridRow gridRow = new GridRow(rowIndex, ticr.Text, ticr.Value.ToString(numberFormat), (ticr.Ci / ticr.Ri).ToString(numberFormat), ticr.Ci.ToString(numberFormat) + "/" + ticr.Ri.ToString());

                    if (evenCounter % 2 == 0)
                    {
                        gridRow.CellStyles.Default.Background = new Background(Color.FromArgb(253, 249, 223));
                        gridRow.CellStyles.Selected.Background = new Background(Color.FromArgb(253, 249, 223));
                        gridRow.CellStyles.SelectedMouseOver.Background = new Background(Color.FromArgb(253, 249, 223));
                    }
                    else
                    {
                        gridRow.CellStyles.Default.Background = new Background(Color.White);
                        gridRow.CellStyles.Selected.Background = new Background(Color.White);
                        gridRow.CellStyles.SelectedMouseOver.Background = new Background(Color.White);
                    }

                    gridPanel.Rows.Add(gridRow);
                    evenCounter++;
                }
            }
        }
    }
}
