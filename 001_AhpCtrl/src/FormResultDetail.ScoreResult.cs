/*
 * Shows the scoring result for this form on the tree graph. OutputResult copies the shapes and
 * connections of m_GraphControl into m_TreeGraphControl. CreateScoreResult then writes numbers
 * into the text of the tree shapes whose Id matches a matrix or result item. These are either the
 * matrix weights and result values held in m_pMatrixs, or per-matrix weights averaged over the
 * experts whose IsAllCR check passes. ExpertButton_Click passes the clicked expert and the Id of
 * the checked panel button to SelectItem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using System.Windows.Forms;
using Netron.GraphLib;
using AhpCtrl.Document;
using AhpCtrl.CalRelative;
using Utils;
using OblaNex;
using AhpCtrl.Layout;
using AhpCtrl.Review;
using GeoMatrixGenerator;
using DevComponents.DotNetBar.SuperGrid;
using Netron.GraphLib.Attributes;

namespace AhpCtrl
{
    /// <summary>
    /// 子准则层次结果详细
    /// </summary>
    public partial class FormResultDetail : MetroForm
    {
        /// <summary>
        /// The sender must be a ButtonItem whose Tag holds an Expert; a Tag of another type reaches
        /// SelectItem as null.
        /// </summary>
        private void ExpertButton_Click(object sender, EventArgs e)
        {
            // Stays -1 when no button in itemPanel1 is checked. Only the first checked button
            // counts.
            long id = -1;
            for (int i = 0; i < itemPanel1.Items.Count; i++)
            {
                ButtonItem btn = itemPanel1.Items[i] as ButtonItem;
                if (btn != null && btn.Checked)
                {
                    // The Tag of a checked button must be a boxed long, or this unboxing cast
                    // throws.
                    id = (long)btn.Tag;
                    break;
                }
            }

            SelectItem((sender as ButtonItem).Tag as Expert, id);
        }

        /// <summary>
        /// 排序结果输出
        /// </summary>
        private bool OutputResult()
        {
            try
            {
                // Fills the tree graph that CreateScoreResult later labels by shape Id.
                m_Doc.CopyGraphicShapesAndConns(m_GraphControl, m_TreeGraphControl, false);

                // Hidden only when the copy succeeds.
                labelItem3.Visible = false;
                return true;
            }
            catch (System.Exception)
            {
                // Any exception from the copy is swallowed and reported only through the false
                // return, so labelItem3 keeps its state.
                return false;
            }
        }

        /// <summary>
        /// 各率属性规则排序
        /// </summary>
        private void CreateScoreResult()
        {
            JudgeMatrix matrix = null;

            // Values stored in m_pMatrixs are shown directly in this branch, and no expert
            // averaging is done.
            if (!m_IsFromLoad
                || m_Type == AggregateType.MatrixAggregateAri
                || m_Type == AggregateType.MatrixAggregateGeo)
            {
                // Shapes whose Id matches no matrix keep their text.
                for (int i = 0; i < m_pMatrixs.Items.Count; i++)
                {
                    matrix = (JudgeMatrix)m_pMatrixs[i];
                    IEnumerator shapes = m_TreeGraphControl.Shapes.GetEnumerator();
                    while (shapes.MoveNext())
                    {
                        Shape shape = (Shape)shapes.Current;
                        if (shape.Id != matrix.Id)
                        {
                            continue;
                        }

                        double weight = matrix.Weight;
                        // Four decimals, so a weight of 0.25 shows as "0.2500".
                        shape.Text = weight.ToString("0.0000");
                    }
                }

                // This runs after the weight loop, so a shape whose Id matches both a matrix and a
                // result item ends up showing the result value.
                for (int j = 0; j < m_pMatrixs.Results.Count; j++)
                {
                    IEnumerator itr = m_TreeGraphControl.Shapes.GetEnumerator();
                    while (itr.MoveNext())
                    {
                        Shape shape = (Shape)itr.Current;
                        if (((OblaNex.ResultItem)m_pMatrixs.Results[j]).ID != shape.Id)
                        {
                            continue;
                        }

                        double value = ((OblaNex.ResultItem)m_pMatrixs.Results[j]).Value;
                        shape.Text = value.ToString("0.0000");
                    }
                }
                return;
            }

            // The first expert that passes IsAllCR supplies the matrix order and Ids used below.
            Expert validExpert = null;
            IEnumerator allExperts = m_Doc.Experts.GetEnumerator();
            while (allExperts.MoveNext())
            {
                Expert expert = (Expert)allExperts.Current;
                if (!expert.IsAllCR())
                {
                    continue;
                }

                validExpert = expert;
                break;
            }

            // With no passing expert, a message box is shown and no shape is changed.
            if (validExpert == null)
            {
                MessageBox.Show(this, "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            for (int k = 0; k < validExpert.Matrixs.Items.Count; k++)
            {
                matrix = (JudgeMatrix)validExpert.Matrixs[k];
                IEnumerator shapes = m_TreeGraphControl.Shapes.GetEnumerator();
                while (shapes.MoveNext())
                {
                    Shape shape = (Shape)shapes.Current;
                    if (shape.Id == matrix.Id)
                    {
                        // For matrix index k, Weight is averaged across every passing expert.
                        // Example: weights 0.2 and 0.4 give 0.3000.
                        double Sum = 0.0;
                        int count = 0;
                        IEnumerator experts = m_Doc.Experts.GetEnumerator();
                        while (experts.MoveNext())
                        {
                            Expert expert = (Expert)experts.Current;
                            if (!expert.IsAllCR())
                            {
                                continue;
                            }

                            count++;
                            // Indexing by k assumes each passing expert's Matrixs lists matrices
                            // in the same order as validExpert.
                            Sum += ((JudgeMatrix)expert.Matrixs[k]).Weight;
                        }

                        // count includes validExpert whenever its IsAllCR result is the same as in
                        // the search above.
                        double aver = Sum / count;
                        shape.Text = aver.ToString("0.0000");
                    }
                }
            }

            // Result Ids come from validExpert, values come from m_pMatrixs at the same index j.
            for (int j = 0; j < m_pMatrixs.Results.Count; j++)
            {
                IEnumerator itr = m_TreeGraphControl.Shapes.GetEnumerator();
                while (itr.MoveNext())
                {
                    Shape shape = (Shape)itr.Current;
                    if (((OblaNex.ResultItem)validExpert.Matrixs.Results[j]).ID != shape.Id)
                    {
                        continue;
                    }

                    double value = ((OblaNex.ResultItem)m_pMatrixs.Results[j]).Value;
                    shape.Text = value.ToString("0.0000");
                }
            }
        }
    }
}
