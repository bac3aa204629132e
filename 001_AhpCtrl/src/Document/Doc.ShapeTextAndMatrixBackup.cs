/*
 * Looks up a shape's text or remark by ID across the criteria levels, alternatives and grouped
 * alternatives. It also snapshots the judgement matrices and expert list so that pairwise
 * judgements can be copied back later. SaveMatrixAndExperts fills judgementMatrixsCE and
 * lstExpertRT, and RestoreMatrixAndExperts_old reads them, copies matching judgements into the
 * live data and then clears them. Save must run before restore; a restore with no fresh snapshot
 * finds both fields null and copies nothing.
 */
using System;
using System.Windows.Forms;
using Model;
using System.Collections;
using Netron.GraphLib;
using System.Drawing.Imaging;

namespace AhpCtrl.Document
{
    public partial class Doc
    {
        /// <summary>
        /// Searches itemLevels, then alternatives, then each inner list of alternativeGroups, and
        /// returns the UserData string of the first shape whose ShapeID matches. A duplicate ID in
        /// a later list is never reached, and the result is null when nothing matches. An element
        /// that is not a Shape throws InvalidCastException.
        /// </summary>
        public string GetTextByShapeID(long shapeID)
        {
            for (int i = 0; i < itemLevels.Count; i++)
            {
                if (((Shape)itemLevels[i]).ShapeID == shapeID)
                {
                    return (string)((Shape)itemLevels[i]).UserData;
                }
            }
            for (int i = 0; i < alternatives.Count; i++)
            {
                if (((Shape)alternatives[i]).ShapeID == shapeID)
                {
                    return (string)((Shape)alternatives[i]).UserData;
                }
            }
            for (int i = 0; i < alternativeGroups.Count; i++)
            {
                for (int j = 0; j < ((ArrayList)alternativeGroups[i]).Count; j++)
                {
                    if (((Shape)((ArrayList)alternativeGroups[i])[j]).ShapeID == shapeID)
                    {
                        return (string)((Shape)((ArrayList)alternativeGroups[i])[j]).UserData;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Uses the same search order and first-match rule as GetTextByShapeID but returns the
        /// shape's Remarks, or null if the ID is not found.
        /// </summary>
        public string GetCommentByShapeID(long shapeID)
        {
            for (int i = 0; i < itemLevels.Count; i++)
            {
                if (((Shape)itemLevels[i]).ShapeID == shapeID)
                {
                    return (string)((Shape)itemLevels[i]).Remarks;
                }
            }
            for (int i = 0; i < alternatives.Count; i++)
            {
                if (((Shape)alternatives[i]).ShapeID == shapeID)
                {
                    return (string)((Shape)alternatives[i]).Remarks;
                }
            }
            for (int i = 0; i < alternativeGroups.Count; i++)
            {
                for (int j = 0; j < ((ArrayList)alternativeGroups[i]).Count; j++)
                {
                    if (((Shape)((ArrayList)alternativeGroups[i])[j]).ShapeID == shapeID)
                    {
                        return (string)((Shape)((ArrayList)alternativeGroups[i])[j]).Remarks;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// The matrix snapshot is taken on every call, but the expert list is copied only when
        /// needRestoreMatrixAndExperts is set. Otherwise lstExpertRT keeps its earlier value.
        /// </summary>
        public void SaveMatrixAndExperts()
        {
            if (judgementMatrixs == null)
            {
                judgementMatrixsCE = null;
            }
            else
            {
                judgementMatrixsCE = (JudgementMatrixs)judgementMatrixs.Clone();
            }
            if (needRestoreMatrixAndExperts == false)
            {
                return;
            }
            if (lstExpertCE == null)
            {
                lstExpertRT = null;
                return;
            }
            else
            {
                // The new list holds the same Expert references as lstExpertCE, not new Expert
                // instances.
                lstExpertRT = new ArrayList(lstExpertCE.Count);
            }
            foreach (Expert expert in lstExpertCE)
            {
                lstExpertRT.Add(expert);
            }
        }

        /// <summary>
        /// Copies Degree, ShowDegree and Reason from the snapshot into the live matrices. Matrices
        /// are matched by shape ID and entries by the ordered pair (ShapeID1, ShapeID2).
        /// </summary>
        public void RestoreMatrixAndExperts_old()
        {
            if (judgementMatrixs != null && judgementMatrixsCE != null)
            {
                for (int i = 0; i < judgementMatrixsCE.Count; i++)
                {
                    // A snapshot matrix whose ID is no longer live is skipped, and live-only
                    // entries keep their values. For example, a saved entry for pair (3,7) updates
                    // the live (3,7) entry but never (7,3).
                    long shapeID = judgementMatrixsCE.GetMatrixID(i);
                    JudgementMatrix judgementMatrix = (JudgementMatrix)judgementMatrixs[shapeID];
                    if (judgementMatrix != null)
                    {
                        foreach (RelativeImportance ri in judgementMatrix.GetRelativeImportanceArray())
                        {
                            foreach (RelativeImportance ri_rt in judgementMatrixsCE.GetJudgementMatrix(i).GetRelativeImportanceArray())
                            {
                                if (ri.ShapeID1 == ri_rt.ShapeID1 && ri.ShapeID2 == ri_rt.ShapeID2)
                                {
                                    ri.Degree = ri_rt.Degree;
                                    ri.ShowDegree = ri_rt.ShowDegree;
                                    ri.Reason = ri_rt.Reason;
                                }
                            }
                        }
                    }
                }
            }
            // Experts are paired by equal CD using the first match in lstExpertRT. An expert with
            // no match or with null EvalMatrixs is skipped.
            if (needRestoreMatrixAndExperts && lstExpertCE != null && lstExpertRT != null)
            {
                foreach (Expert expert in lstExpertCE)
                {
                    Expert target = null;
                    foreach (Expert expert_rt in lstExpertRT)
                    {
                        if (expert.CD == expert_rt.CD)
                        {
                            target = expert_rt;
                            break;
                        }
                    }
                    if (target != null && expert.EvalMatrixs != null)
                    {
                        for (int i = 0; i < target.EvalMatrixs.Count; i++)
                        {
                            // Walks the saved expert's matrices and looks up each one by ID in the
                            // current expert's EvalMatrixs.
                            long shapeID = target.EvalMatrixs.GetMatrixID(i);
                            JudgementMatrix judgementMatrix = (JudgementMatrix)expert.EvalMatrixs[shapeID];
                            if (judgementMatrix != null)
                            {
                                foreach (RelativeImportance ri in judgementMatrix.GetRelativeImportanceArray())
                                {
                                    foreach (RelativeImportance ri_rt in target.EvalMatrixs.GetJudgementMatrix(i).GetRelativeImportanceArray())
                                    {
                                        if (ri.ShapeID1 == ri_rt.ShapeID1 && ri.ShapeID2 == ri_rt.ShapeID2)
                                        {
                                            ri.Degree = ri_rt.Degree;
                                            ri.ShowDegree = ri_rt.ShowDegree;
                                            ri.Reason = ri_rt.Reason;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Clearing the snapshot means each save serves only one restore.
            judgementMatrixsCE = null;
            lstExpertRT = null;
        }
    }
}
