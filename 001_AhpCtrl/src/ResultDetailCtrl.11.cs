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

            GridPanel gridPanel = (GridPanel)sa7A0YhA0i.PrimaryGrid;
            gridPanel.SelectionGranularity = SelectionGranularity.Row;
            gridPanel.Rows.Clear();

            int evenCounter = 0;
            int rowIndex;

            JudgeMatrixs judgeMatrixs = sTTYMOYrUG;

            if (qauYZ6WfsU)
            {
                if (tLaYV6hkQb != null)
                {
                    judgeMatrixs = tLaYV6hkQb.GetJudgeMatrixs();
                }
            }

            List<TextValuePair> order = new List<TextValuePair>(judgeMatrixs.Of.Count);
            for (int itemIndex = 0; itemIndex < judgeMatrixs.Of.Count; itemIndex++)
            {
                ResultItem item = (ResultItem)judgeMatrixs.Of[itemIndex];
                if (item.Code != 0)
                {
                    TextValuePair pair = new TextValuePair(item.Code, item.Name, item.Weight);
                    order.Add(pair);
                }
            }
            if (VIXWh0UsK1.Value)
            {
                order.Sort(CompareTextValuePair);
            }

            //show
            foreach (TextValuePair pair in order)
            {
                rowIndex = -1;
                GridRow gridRow = new GridRow(rowIndex, pair.Text, pair.Value.ToString(di0rkBeFXD), "", "");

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

            e9HYSxJ425 = new List<double>(kgjrzCVcH8.NetronShapeList.Count);
            for (int listIndex = 0; listIndex < kgjrzCVcH8.NetronShapeList.Count; listIndex++)
            {
                double sumWi = 0;
                double sumWiCi = 0;
                evenCounter = 0;

                List<TextValueCiRi> ticrs = new List<TextValueCiRi>(judgeMatrixs.Of.Count);
                for (int matrixIndex = 0; matrixIndex < judgeMatrixs.Count; matrixIndex++)
                {
                    JudgeMatrix judgeMatrix = (JudgeMatrix)judgeMatrixs[matrixIndex];

                    foreach (Shape shape in (ArrayList)kgjrzCVcH8.NetronShapeList[listIndex])
                    {
                        if (shape.NodeID == judgeMatrix.Nodeid)
                        {
                            if (double.IsNaN(judgeMatrix.AHPWeight))
                            {
                                judgeMatrix.AHPWeight = 0;
                            }
                            TextValueCiRi ticr = new TextValueCiRi(shape.NodeID, (string)shape.Text, judgeMatrix.FormerWisdomResult, judgeMatrix.AHPWeight, judgeMatrix.Ci, judgeMatrix.Ri);
                            ticrs.Add(ticr);
                            sumWi += judgeMatrix.AHPWeight * judgeMatrix.FormerWisdomResult;
                            sumWiCi += judgeMatrix.Ci * judgeMatrix.FormerWisdomResult;
                            break;

                        }
                    }
                }

                double matrixCI = 0;
                if (Math.Abs(sumWi) >= 0.000001 && Math.Abs(sumWiCi) >= 0.000001)
                {
                    matrixCI = sumWi / sumWiCi;
                }
                e9HYSxJ425.Add(matrixCI);

                if (VIXWh0UsK1.Value)
                {
                    ticrs.Sort(CompareTextValueCiRi);
                }

                foreach (TextValueCiRi ticr in ticrs)
                {
                    rowIndex = listIndex + 1;
                    GridRow gridRow = new GridRow(rowIndex, ticr.Text, ticr.FormerWisdomResult.ToString(di0rkBeFXD), ticr.AHPWeight.ToString(di0rkBeFXD), ticr.Ci.ToString(di0rkBeFXD) + "/" + ticr.Ri.ToString());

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
