/*
 * Fills a list view group with the weights of the nodes in one layer: one row per judgement matrix
 * whose upper shape is in that layer, showing the shape's text and the matrix's weight to the
 * goal. A header row is written first. For group decisions without matrix aggregation, an enabled
 * expert must exist or the method stops. The collected pairs are optionally sorted, then each is
 * written as a row. groupDataList serves as a reused cell buffer for every row.
 */
using AhpCtrl.CalRelative;
using AhpCtrl.Document;
using Netron.GraphLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace AhpCtrl
{
    /// <summary>
    /// 判断矩阵聚合结果明细控件
    /// </summary>
    public partial class ResultDetailCtrl : SlidePanel
    {
        /// <summary>
        /// 将指定层次中各节点的结果写入列表
        /// </summary>
        private void InsertListRows(int expertMatrixList, ArrayList groupDataList, ListViewGroup listViewGroup)
        {
            JudgeMatrix judgeMatrix = null;
            TextValuePair textValuePair = null;
            List<TextValuePair> matrixValueList = null;
            IEnumerator enumerator;
            int index;
            Expert expert;

            // Cleared before each row because InsertListRow receives the same list for every row.
            groupDataList.Clear();
            groupDataList.Add(GetNameColumnText());
            groupDataList.Add(GetValueColumnText());
            // The header is inserted before the expert check, so it stays in the group even when
            // the method returns early.
            InsertListRow(groupDataList, listViewGroup, true, ListRowDataType.MiddleItem);

            matrixValueList = new List<TextValuePair>(this.resultMatrixs.JudgementMatrixs.Count);

            // The expert check runs only in group-decision mode when the aggregation type is
            // neither of the two matrix aggregation types.
            if (this.groupDecision
                && this.aggregateType != AggregateType.MatrixAggregateAri
                && this.aggregateType != AggregateType.MatrixAggregateGeo)
            {
                expert = null;
                enumerator = this.ahpDoc.Experts.GetEnumerator();
                try
                {
                    // Stops at the first expert whose Enable is true; any one enabled expert is
                    // enough.
                    while (enumerator.MoveNext())
                    {
                        Expert expert2 = (Expert)enumerator.Current;
                        if (expert2.Enable)
                        {
                            expert = expert2;
                            break;
                        }
                    }
                }
                finally
                {
                    // Disposes the enumerator when it supports IDisposable, as a foreach loop
                    // would.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                if (expert == null)
                {
                    // With no enabled expert, an error box is shown and no value rows are added.
                    MessageBoxEx.Show(this, GetSelectExpertMessage(), cTmTUEKfrsjAPRFAmKd(1524), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            // Scans the shapes of layer expertMatrixList for each matrix; each shape whose UID
            // equals the matrix's UpperShapeID adds a pair, and a matrix with no match adds
            // nothing.
            for (int num = 0; num < this.resultMatrixs.JudgementMatrixs.Count; num++)
            {
                judgeMatrix = (JudgeMatrix)this.resultMatrixs[num];
                enumerator = ((ArrayList)this.LayerShapes[expertMatrixList]).GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        Shape shape = (Shape)enumerator.Current;
                        if (shape.UID == judgeMatrix.UpperShapeID)
                        {
                            textValuePair = new TextValuePair(shape.UID, shape.Text, judgeMatrix.WeightinessToGoal);
                            matrixValueList.Add(textValuePair);
                        }
                    }
                }
                finally
                {
                    IDisposable disposable2 = enumerator as IDisposable;
                    if (disposable2 != null)
                    {
                        disposable2.Dispose();
                    }
                }
            }

            // Unsorted, rows keep the order of resultMatrixs.
            if (this.switchSort.Value)
            {
                matrixValueList.Sort(new Comparison<TextValuePair>(CompareTextValuePair));
            }

            for (index = 0; index < matrixValueList.Count; index++)
            {
                groupDataList.Clear();
                groupDataList.Add(matrixValueList[index].Text);
                // A value within 1e-5 of -1 is a marker: -0.999995 shows the fixed text, while
                // -0.99 is formatted with numberFormat.
                if (Math.Abs(matrixValueList[index].Value + 1d) < 1e-05)
                {
                    groupDataList.Add(cTmTUEKfrsjAPRFAmKd(51938));
                }
                else
                {
                    groupDataList.Add(matrixValueList[index].Value.ToString(this.numberFormat));
                }
                // Value rows pass false where the header passed true.
                InsertListRow(groupDataList, listViewGroup, false, ListRowDataType.MiddleItem);
            }
        }
    }
}
