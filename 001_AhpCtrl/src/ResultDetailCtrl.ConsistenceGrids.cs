/*
 * Fills the result panel's consistency and synthesis grids and rates the consistency of judgement
 * matrices. Both grid builders read the shapes of middleLay's layout and the experts of its
 * RelativeDoc. They nest group rows under red header rows and end with a GridAddNewRow. The matrix
 * methods add a per-matrix value from a ResultRand table to ConsistenceRecheckTimes and compare
 * the sum with CheckConsistence_White and CheckConsistence_Grey. FixMatrixWithRandRecheck adjusts
 * and rechecks a matrix while that sum reaches White, then writes its CR into the shape's
 * SuperGridLayout; ShowCreditResultOfMatrix appends text to strR1 or strR2 and adds the shape's
 * layout to, or removes it from, the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;

using ZedGraph;

using Common;
using FuzzyComprehensiveEvaluation;

using DallaTix.EngineeringManagement.SystemAdministrationFunction.BelongAreaInterface;
using DallaTix.EngineeringManagement.SystemAdministrationFunction.UserInterface;
using DallaTix.EngineeringManagement.SystemAdministrationFunction.LoginAreaInterface;

using Netron.GraphLib;

using AhpCtrl.CalRelative;
using AhpCtrl.ExpertAddDel;
using AhpCtrl.Print;
using AhpCtrl.Document;
using System.Diagnostics;

namespace AhpCtrl
{
    /// <summary>
    /// 用于显示评价结果
    /// </summary>
    public partial class ResultDetailCtrl : SlidePanel
    {
        /// <summary>
        /// Builds a three-level tree: the total header, then one row per factor shape other than
        /// the goal, then one row per enabled expert under each factor.
        /// </summary>
        public void InitGridForConsistence(SuperGridControl gridConsistence)
        {
            gridConsistence.PrimaryGrid.ColumnHeader.RowHeight = 30;
            gridConsistence.PrimaryGrid.RowHeaderWidth = 100;

            DevComponents.DotNetBar.SuperGrid.GridGroupRow GroupRow = new GridGroupRow();

            GroupRow.Cells.Add(new GridCell(ResultDetail.TotalGroupHeader, Color.Red));
            GroupRow.Cells[0].CellStyles.Default.Alignment = Element.StyleAlignment.Near;
            gridConsistence.PrimaryGrid.Rows.Add(GroupRow);

            ArrayList list_Shape = middleLay.GetAllShapeInLayout();

            foreach (Netron.GraphLib.Shape s in list_Shape)
            {
                // Shapes whose ID is at or above this threshold get no row in this grid.
                if (s.ShapeID < 9000000001)//是评价因素，否则是指标
                {
                    // The goal shape is skipped on purpose; it has no row of its own.
                    if (s.ShapeID == middleLay.RelativeDoc.GoalShapeID)
                    {
                        ;
                    }
                    else
                    {
                        GridGroupRow gridLower = new GridGroupRow();
                        // The row's DataItem pairs the ID and text of the level below this shape.
                        gridLower.DataItem = new XmlSerializeData(
                            middleLay.RelativeDoc.GetLowerIDByShapeID(s.ShapeID),
                            middleLay.RelativeDoc.GetLowerTextByShapeID(s.ShapeID)
                            );
                        gridLower.Cells.Add(new GridCell(middleLay.RelativeDoc.GetTextByShapeID(s.ShapeID)));
                        gridLower.Cells[0].CellStyles.Default.Alignment = Element.StyleAlignment.Near;

                        GroupRow.Rows.Add(gridLower);
                        //Shape为因素
                        String strID = middleLay.RelativeDoc.GetIDByShapeID(s.ShapeID);

                        // Experts with Enable false are left out, so a factor with no enabled
                        // expert keeps its own row but has no children.
                        foreach (Expert e in middleLay.RelativeDoc.Experts)
                        {
                            if (e.Enable == true)
                            {
                                GridGroupRow expertrow = new GridGroupRow();
                                expertrow.Cells.Add(new GridCell(e.MatrixCalculate.GetMatrixNameByID(strID)));
                                expertrow.Cells[0].CellStyles.Default.Alignment = Element.StyleAlignment.Near;
                                // Each expert row carries that expert's calculation entry for this
                                // shape as its DataItem.
                                expertrow.DataItem = e.MatrixCalculate.Shapes[s.ShapeID];
                                gridLower.Rows.Add(expertrow);
                            }
                        }
                    }
                }
            }

            // The add-new row goes after the whole tree, at the bottom of the primary grid.
            gridConsistence.PrimaryGrid.Rows.Add(new GridAddNewRow());
        }

        /// <summary>
        /// Builds two groups: the first has one row per enabled expert, and the second has one row
        /// per shape in the layout. Unlike InitGridForConsistence, no shape is filtered out here,
        /// so the goal shape and shapes above the ID threshold also get rows.
        /// </summary>
        public void InitGridForSynthesis(SuperGridControl gridSynthesis)
        {
            gridSynthesis.PrimaryGrid.ColumnHeader.RowHeight = 30;
            gridSynthesis.PrimaryGrid.RowHeaderWidth = 100;

            DevComponents.DotNetBar.SuperGrid.GridGroupRow GroupRowPre = new GridGroupRow();

            GroupRowPre.Cells.Add(new GridCell(ResultDetail.MiddleGroupHeaderPre, Color.Red));
            GroupRowPre.Cells[0].CellStyles.Default.Alignment = Element.StyleAlignment.Near;
            gridSynthesis.PrimaryGrid.Rows.Add(GroupRowPre);

            foreach (Expert e in middleLay.RelativeDoc.Experts)
            {
                if (e.Enable == true)
                {
                    GridGroupRow expertrow = new GridGroupRow();
                    // The cell shows the expert's LambdaMax, keeps the expert's MatrixCalculate in
                    // Tag, and is edited through a button labelled with the expert's name.
                    expertrow.Cells.Add(new GridCell(e.MatrixCalculate.LambdaMax.ToString()));
                    expertrow.Cells[0].CellStyles.Default.Alignment = Element.StyleAlignment.Near;
                    expertrow.Cells[0].Tag = e.MatrixCalculate;
                    ButtonItem bi = new ButtonItem();
                    bi.Text = e.Name;
                    expertrow.Cells[0].CellStyles.Default.EditorType = typeof(GridButtonXEditControl);
                    expertrow.Cells[0].CellStyles.Default.EditorParams = new object[] { bi };
                    GroupRowPre.Rows.Add(expertrow);
                }
            }

            DevComponents.DotNetBar.SuperGrid.GridGroupRow GroupRowPost = new GridGroupRow();

            GroupRowPost.Cells.Add(new GridCell(ResultDetail.MiddleGroupHeaderPost, Color.Red));
            GroupRowPost.Cells[0].CellStyles.Default.Alignment = Element.StyleAlignment.Near;
            gridSynthesis.PrimaryGrid.Rows.Add(GroupRowPost);

            ArrayList list_Shape = middleLay.GetAllShapeInLayout();

            foreach (Netron.GraphLib.Shape s in list_Shape)
            {
                GridGroupRow row = new GridGroupRow();
                row.Cells.Add(new GridCell(middleLay.RelativeDoc.GetTextByShapeID(s.ShapeID)));
                row.Cells[0].CellStyles.Default.Alignment = Element.StyleAlignment.Near;
                // Tag and, further down, DataItem both receive the result of
                // GetExpertCalByShapeID, which is looked up twice for the same shape.
                row.Cells[0].Tag = middleLay.RelativeDoc.GetExpertCalByShapeID(s.ShapeID);

                GridGroupRow gridLow_1 = new GridGroupRow();
                // The child row has three cells: the combined-consistency label, the text "CR" and
                // an empty third cell.
                gridLow_1.Cells.Add(new GridCell(ResultDetail.CombinConsistence));
                gridLow_1.Cells[0].CellStyles.Default.Alignment = Element.StyleAlignment.Near;
                gridLow_1.Cells.Add(new GridCell("CR"));
                gridLow_1.Cells[1].CellStyles.Default.Alignment = Element.StyleAlignment.Near;
                gridLow_1.Cells.Add(new GridCell(""));
                row.DataItem = middleLay.RelativeDoc.GetExpertCalByShapeID(s.ShapeID);

                row.Rows.Add(gridLow_1);

                GroupRowPost.Rows.Add(row);
            }

            gridSynthesis.PrimaryGrid.Rows.Add(new GridAddNewRow());
        }

        /// <summary>
        /// 载入特征值分析报告草案
        /// </summary>
        /// <param name="strBuilder"></param>
        public void InitRichTextBoxForConsistence(StringBuilder strBuilder)
        {
            return;
        }

        /// <summary>
        /// 载入综合一致性分析简报草案
        /// </summary>
        /// <param name="textBoxExpertConsistence"></param>
        public void InitRichTextBoxForConsistence(RichTextBoxEx textBoxExpertConsistence)
        {
            // All the work is done by GetAllExpertConsistenceText, which fills the given text box.
            GetAllExpertConsistenceText(textBoxExpertConsistence);
            return;
        }

        /// <summary>
        /// 获得一个矩阵的列总和
        /// </summary>
        /// <param name="jmtx">判断矩阵</param>
        /// <param name="col">列号</param>
        /// <returns>列总和</returns>
        public double GetColSum(JudgeMatrix jmtx, int col)
        {
            double tempSum = 0;
            // Adds the entries of column col over rows 0 to MatrixUpperDimension - 1. For example,
            // a column holding 1, 3 and 0.5 gives 4.5, and a dimension of 0 gives 0.
            for (int i = 0; i < jmtx.MatrixUpperDimension; i++)
            {
                tempSum += jmtx.GetMatrixValueByIndex(i, col);
            }
            return tempSum;
        }

        /// <summary>
        /// 显示计算权重的分析草案
        /// </summary>
        public String ShowCalWeightsAnalysis(List<String> strList, List<double> dblSumProduct, List<double> weights, double lambdaMax)
        {
            // The text is built in this order: two header lines, the strList items, the bracketed
            // sum products, the bracketed weights and lambdaMax, each on its own line.
            String strResult = "";

            strResult = strResult + ResultDetail.FirstLine1 + "\r\n";
            strResult = strResult + ResultDetail.FirstLine2 + "\r\n";

            for (int i = 0; i < strList.Count; i++ )
            {
                // The items are joined with no separator, so any spacing or punctuation has to be
                // inside the strings themselves.
                strResult = strResult + strList[i];
            }

            strResult = strResult + "\r\n";


            for (int i = 0; i < dblSumProduct.Count; i++)
            {
                if (i == 0)
                {
                    // The first value opens the bracket. A list of 0.5, 0.3 and 0.2 gives
                    // "(0.5,0.3,0.2)", a single value 1 gives "(1)", and an empty list writes
                    // nothing before the line break.
                    strResult = strResult + "(" + dblSumProduct[i].ToString() + (dblSumProduct.Count == 1 ? ")" : ",");
                }
                else if (i == dblSumProduct.Count - 1)
                {
                    strResult = strResult + dblSumProduct[i].ToString() + ")";
                }
                else
                {
                    strResult = strResult + dblSumProduct[i].ToString() + ",";
                }
            }

            strResult = strResult + "\r\n";


            // The weights use the same bracket format as the sum products; ToString follows the
            // current culture.
            for (int i = 0; i < weights.Count; i++)
            {
                if (i == 0)
                {
                    strResult = strResult + "(" + weights[i].ToString() + (weights.Count == 1 ? ")" : ",");
                }
                else if (i == weights.Count - 1)
                {
                    strResult = strResult + weights[i].ToString() + ")";
                }
                else
                {
                    strResult = strResult + weights[i].ToString() + ",";
                }
            }

            strResult = strResult + "\r\n" + lambdaMax.ToString() + "\r\n";

            // Wrapping the text in a StringBuilder and reading it back returns the same text.
            StringBuilder strBuilder = new StringBuilder(strResult);

            return strBuilder.ToString();
        }

        /// <summary>
        /// 进行对recheck的风险判别。如果发生小风险，或大风险，则进行修复，否则不修复
        /// </summary>
        /// <param name="s"></param>
        /// <param name="jmtx"></param>
        /// <param name="warning"></param>
        /// <param name="danger"></param>
        public void FixMatrixWithRandRecheck(Netron.GraphLib.Shape s, Document.JudgementMatrix jmtx, String warning, String danger)
        {
            int r, recheck;

            // Only the 1-9 and 1-7 scales are handled; any other scale returns without adjusting
            // the matrix or writing to the grid.
            if (jmtx.MatrixScaleType == ScaleType.Standard_1_9 || jmtx.MatrixScaleType == ScaleType.Standard_1_7)
            {
                // The ResultRand table that matches the scale is indexed by MatrixsCount as a
                // long, and the value is taken as an int.
                r = (int)((ResultRand)(jmtx.MatrixScaleType == ScaleType.Standard_1_7 ? ResultRand.Rand_1_7 : ResultRand.Rand_1_9)[(long)jmtx.MatrixsCount]);
                recheck = jmtx.ConsistenceRecheckTimes;
                // For example, with r = 2 and recheck = 1, the sum 3 is compared with
                // CheckConsistence_White, and AdjustMatrix runs when the sum is equal or greater.
                if (r + recheck >= CheckConsistence_White)
                {
                    //如果叠代次数大于maxrecheck，进行修复
                    if (jmtx.AdjustMatrix() == false)
                    {
                        // A failed adjustment throws a message built from warning, r and danger,
                        // and the grid row is not written.
                        throw new Exception(ResultDetail.Consistence + warning + r.ToString() + ", " + ResultDetail.Consistence + ";" + danger);
                    }
                    else
                    {
                        Debug.Assert(jmtx.ConsistenceRecheckTimes <= CheckConsistence_White);
                        // The recursion reads ConsistenceRecheckTimes again, and it ends only when
                        // the sum drops below White or an adjustment fails. Each level writes the
                        // grid row while the calls unwind. Debug.Assert checks the count in debug
                        // builds only.
                        FixMatrixWithRandRecheck(s, jmtx, warning, danger);
                    }
                }
                else
                {
                    Debug.Assert(jmtx.ConsistenceRecheckTimes <= CheckConsistence_White);
                }

                ((SuperGridLayout)GetGraphByShape(s)).SuperGridTree.SetCellValue(
                    new GridCell(ResultDetail.Consistence, Color.Red),
                    new GridCell(jmtx.CR.ToString() + "(" + ResultDetail.RandValue + ":" + r.ToString() + ")"),
                    new GridCell(jmtx.ConsistenceRecheckTimes.ToString()));
            }
        }

        /// <summary>
        /// 对判断矩阵给出可信度说明
        /// </summary>
        /// <param name="s"></param>
        /// <param name="jmtx"></param>
        /// <param name="strText"></param>
        public void ShowCreditResultOfMatrix(Netron.GraphLib.Shape s, Document.JudgementMatrix jmtx, String strText)
        {
            // Matrices of dimension 2 or less are judged only by CheckConsistenceCR1, and a
            // failure goes to strR1, not strR2.
            if (jmtx.MatrixUpperDimension <= 2)
            {
                if (!jmtx.CheckConsistenceCR1(jmtx))
                {
                    strR1 += strText;
                    (GetGraphByShape(s) as SuperGridLayout).DeleteFromGrid();
                }
                else
                {
                    (GetGraphByShape(s) as SuperGridLayout).AddIntoGrid();
                }
            }
            else
            {
                if (jmtx.MatrixScaleType == ScaleType.Standard_1_9)
                {
                    // Bands: a sum below White keeps the shape in the grid, a sum from White up to
                    // but not including Grey goes to strR1, and a sum at or above Grey goes to
                    // strR2. For example, idx 2 plus one recheck gives 3 for these comparisons.
                    int idx = (int)ResultRand.Rand_1_9[(long)jmtx.MatrixsCount];
                    if ((jmtx.ConsistenceRecheckTimes + idx) < CheckConsistence_White)
                    {
                        (GetGraphByShape(s) as SuperGridLayout).AddIntoGrid();
                    }
                    else if ((jmtx.ConsistenceRecheckTimes + idx) < CheckConsistence_Grey)
                    {
                        strR1 += strText;
                        (GetGraphByShape(s) as SuperGridLayout).DeleteFromGrid();
                    }
                    else
                    {
                        strR2 += strText;
                        (GetGraphByShape(s) as SuperGridLayout).DeleteFromGrid();
                    }
                }
                else if (jmtx.MatrixScaleType == ScaleType.Standard_1_7)
                {
                    // Same banding as the 1-9 scale, but using the 1-7 table.
                    int idx = (int)ResultRand.Rand_1_7[(long)jmtx.MatrixsCount];
                    if ((jmtx.ConsistenceRecheckTimes + idx) < CheckConsistence_White)
                    {
                        (GetGraphByShape(s) as SuperGridLayout).AddIntoGrid();
                    }
                    else if ((jmtx.ConsistenceRecheckTimes + idx) < CheckConsistence_Grey)
                    {
                        strR1 += strText;
                        (GetGraphByShape(s) as SuperGridLayout).DeleteFromGrid();
                    }
                    else
                    {
                        strR2 += strText;
                        (GetGraphByShape(s) as SuperGridLayout).DeleteFromGrid();
                    }
                }
                else
                {
                    // Other scales skip the tables and use CR below 0.1 alone. A failure removes
                    // the shape from the grid and goes to strR2.
                    if (jmtx.CR < 0.1)
                    {
                        (GetGraphByShape(s) as SuperGridLayout).AddIntoGrid();
                    }
                    else
                    {
                        (GetGraphByShape(s) as SuperGridLayout).DeleteFromGrid();
                        // strText is appended with no separator, so it must carry its own spacing
                        // or line break.
                        strR2 += strText;
                    }
                }
            }
        }
    }
}
