/*
 * Carries evaluation data into a rebuilt hierarchy and loads hierarchy diagrams and expert data
 * from EME XML files. ImportEME reads the LANVONEX_IOA root of the first file and resets the
 * document's state. It then rebuilds the shapes and connections in the given GraphControl, sets
 * D7tmhbxdpA and reads every listed file as one Expert. RestoreMatrixAndExperts copies comparison
 * values from lastMatrices and lastExperts into the current judgementMatrices and importedExperts,
 * pairing matrices by shape ID and entries by their two shape IDs. It then drops both saved sets,
 * so each saved state is copied once; SetMatricesLastMatricesAndExpertsNull clears the same shared
 * fields so a later restore copies nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using DevComponents.DotNetBar;
using Netron.GraphLib;
using Netron.GraphLib.UI;

namespace AhpCtrl.Document
{
    /// <summary>
    /// Document上的公开信息（包括Word输出的数据信息）
    /// </summary>
    public partial class Doc
    {
        /// <summary>
        /// 恢复判断矩阵和专家的矩阵
        /// </summary>
        public void RestoreMatrixAndExperts()
        {
            int i;
            long id;
            JudgementMatrix jm;
            IEnumerator it;

            //恢复所有判断矩阵
            if (judgementMatrices != null && lastMatrices != null)
            {
                //所有判断矩阵
                for (i = 0; i < judgementMatrices.Count; i++)
                {
                    // Each current matrix is keyed by the shape it belongs to; that ShapeID
                    // selects the saved matrix from lastMatrices, and a null result means nothing
                    // is copied into this matrix.
                    id = ((JudgementMatrix)judgementMatrices[i]).ShapeID;
                    jm = (JudgementMatrix)lastMatrices[id];
                    if (jm != null)
                        foreach (RelativeImportance ri1 in (ArrayList)judgementMatrices[i])
                        {
                            // Entries pair on both shape IDs in the same order, so for a current
                            // entry with ShapeID1 3 and ShapeID2 5 only a saved entry with 3 and 5
                            // matches, not one with 5 and 3; unmatched entries are left as they
                            // are.
                            foreach (RelativeImportance ri2 in (ArrayList)jm)
                                if (ri1.ShapeID1 == ri2.ShapeID1 && ri1.ShapeID2 == ri2.ShapeID2)
                                {
                                    // The saved EvaluationValue goes in through AddData, while the
                                    // certainty and the relative/absolute setting are overwritten
                                    // by plain assignment.
                                    ri1.AddData(ri2.EvaluationValue);
                                    ri1.AdvantageCertainty = ri2.AdvantageCertainty;
                                    ri1.RelativeAbsolute = ri2.RelativeAbsolute;
                                }
                        }
                }
            }

            //恢复所有的专家
            if (D7tmhbxdpA && importedExperts != null && lastExperts != null)
            {
                //遍历所有专家
                it = importedExperts.GetEnumerator();
                // Experts are restored only while D7tmhbxdpA is set, which ImportEME does, and
                // only when both the imported and the saved expert collections exist.
                while (it.MoveNext())
                {
                    Expert ot1 = (Expert)it.Current;
                    Expert foundedExpert = null;

                    //查找是否有相同的专家
                    IEnumerator it2 = this.lastExperts.GetEnumerator();
                    while (it2.MoveNext())
                    {
                        Expert ot2 = (Expert)it2.Current;
                        // Experts are paired by comparing the hash codes of their names; the first
                        // saved expert that matches ends the search, and an imported expert with
                        // no match is skipped.
                        if (ot1.ExpertName.GetHashCode().Equals(ot2.ExpertName.GetHashCode()))
                        {
                            foundedExpert = ot2;
                            break;
                        }
                    }

                    //如果找到
                    if (foundedExpert != null && ot1.JudgementMatrixes != null)
                        //逐一恢复专家上的矩阵
                        for (i = 0; i < ot1.JudgementMatrixes.Count; i++)
                        {
                            // Within a matched expert the same scheme as for the document matrices
                            // applies: the ShapeID of each imported matrix looks up the saved
                            // expert's matrix, and a null result skips it.
                            id = ((JudgementMatrix)ot1.JudgementMatrixes[i]).ShapeID;
                            jm = (JudgementMatrix)foundedExpert.JudgementMatrixes[id];
                            if (jm != null)
                            {
                                IEnumerator it3 = ((ArrayList)((JudgementMatrix)ot1.JudgementMatrixes[i])).GetEnumerator();
                                while (it3.MoveNext())
                                {
                                    RelativeImportance ri1 = (RelativeImportance)it3.Current;
                                    IEnumerator it4 = ((ArrayList)jm).GetEnumerator();
                                    while (it4.MoveNext())
                                    {
                                        RelativeImportance ri2 = (RelativeImportance)it4.Current;
                                        // Same entry pairing as above: both shape IDs must be
                                        // equal, in order, before the saved value, certainty and
                                        // relative/absolute setting are copied.
                                        if (ri1.ShapeID1 == ri2.ShapeID1 && ri1.ShapeID2 == ri2.ShapeID2)
                                        {
                                            ri1.AddData(ri2.EvaluationValue);
                                            ri1.AdvantageCertainty = ri2.AdvantageCertainty;
                                            ri1.RelativeAbsolute = ri2.RelativeAbsolute;
                                        }
                                    }
                                }
                            }
                        }
                }
            }

            //最后的判断矩阵和专家置为空
            lastMatrices = null;
            // Clearing both saved sets makes the restore one-shot: a second call finds
            // lastMatrices and lastExperts null and copies nothing until they are filled again.
            lastExperts = null;
        }

        /// <summary>
        /// 导入EME文档
        /// </summary>
        /// <param name="fileNames">文件名列表</param>
        /// <param name="graph">层次图</param>
        public void ImportEME(List<string> fileNames, GraphControl graph)
        {
            // Only the first file supplies the diagram and document settings; an empty list throws
            // here before any state is touched, and the whole list is read again below for the
            // experts.
            string fileName = fileNames[0];
            XmlDocument emeDoc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs or entities
            // referenced by the file.
            emeDoc.XmlResolver = null;
            try
            {
                emeDoc.Load(fileName);
            }
            catch (Exception e)
            {
                // A failure to load the first file propagates before the diagram is cleared, so
                // the current graph and fields stay unchanged and the message is not wrapped by
                // the outer catch.
                throw e;
            }

            //创建空图
            graph.NewDiagram(false);

            //存储数据员的数据信息初始化
            this.VZ7R0CLcg5 = false;
            // State from any previous document is reset before parsing, so a later parse failure
            // leaves these reset values and an empty diagram; the expert collections are cleared
            // only if they exist.
            this.S97Ryn6CWK = null;
            this.iOHRku4rvb = false;
            this.judgementMatrices = null;
            this.lastMatrices = null;
            if (this.importedExperts != null)
                this.importedExperts.Clear();
            if (this.lastExperts != null)
                this.lastExperts.Clear();
            this.B7xmUauAuk = -1;
            this.QbrRuil3KU = false;
            this.Sy6RlyCvaG = "";

            // Any failure in this block, including a missing element or attribute (surfacing as a
            // NullReferenceException) or a value that fails conversion, is rethrown as a new
            // Exception whose message is the original one followed by
            // DOCUMENT_CONVERT_DOCUMENT_DATA_ERROR.
            try
            {
                //EME类型
                string eme_type = emeDoc["LANVONEX_IOA"]["EMETYPE"].InnerText.Trim();
                // Only the three EME types named here are accepted; any other EMETYPE aborts the
                // import with DOCUMENT_CONVERT_NO_SUPPORT_EME_TYPE_ERROR, which the outer catch
                // then wraps.
                if (!eme_type.Equals(IOAResource.Statements.DOCUMENT_CONVERT_EME_TYPE_WAIMA) &&
                    !eme_type.Equals(IOAResource.Statements.DOCUMENT_CONVERT_EME_TYPE_CANTEEN) &&
                    !eme_type.Equals(IOAResource.Statements.DOCUMENT_CONVERT_EME_TYPE_MUTIPRIMARYSTUDENT))
                    throw new Exception(IOAResource.Statements.DOCUMENT_CONVERT_NO_SUPPORT_EME_TYPE_ERROR);
                // DecidedByWho is optional: a missing element makes the indexer return null, the
                // InnerText access throws, and the catch stores null instead.
                try
                {
                    //由何决策
                    this.Hikm5ec6Xy = emeDoc["LANVONEX_IOA"]["DecidedByWho"].InnerText.Trim();
                }
                catch (Exception) { this.Hikm5ec6Xy = null; }
                //是否最后结论
                this.QbrRuil3KU = Convert.ToBoolean(emeDoc["LANVONEX_IOA"]["IsIncludeLastConclusion"].InnerText.Trim());
                //名次决策方法
                this.Sy6RlyCvaG = emeDoc["LANVONEX_IOA"]["RankDecideMethod"].InnerText.Trim();
                //是否混合结果
                this.O7VRsvDDq3 = Convert.ToBoolean(emeDoc["LANVONEX_IOA"]["IsIncludeMixedPlan"].InnerText.Trim());
                //层次图形
                int shapeCount = 0;
                XmlNode item = null;
                // The Count attribute, not the number of child nodes, drives the loop: with Count
                // 4, children 0 to 3 are read and further children are ignored, while fewer than 4
                // children make ChildNodes return null and the attribute access fail.
                shapeCount = Convert.ToInt32(emeDoc["LANVONEX_IOA"]["Shapes"].Attributes["Count"].Value.Trim());
                PointF size = new PointF(0, 0);
                float w = 0;
                float h = 0;
                string bodyType, comment, type;
                long shapeID = -1;
                for (int i = 0; i < shapeCount; i++)
                {
                    item = emeDoc["LANVONEX_IOA"]["Shapes"].ChildNodes[i];
                    // Coordinates and sizes are parsed with Convert.ToSingle under the current
                    // culture, so the decimal separator in the file has to match it.
                    size.X = Convert.ToSingle(item.Attributes["X"].Value.Trim());
                    size.Y = Convert.ToSingle(item.Attributes["Y"].Value.Trim());
                    w = Convert.ToSingle(item.Attributes["Width"].Value.Trim());
                    h = Convert.ToSingle(item.Attributes["Height"].Value.Trim());
                    bodyType = item.Attributes["BodyType"].Value.Trim();
                    // Comment is the only optional shape attribute; a missing one becomes an empty
                    // string, while any other missing attribute aborts the import.
                    try
                    {
                        comment = item.Attributes["Comment"].Value.Trim();
                    }
                    catch (Exception)
                    {
                        comment = "";
                    }
                    type = item.Attributes["ShapeType"].Value.Trim();
                    shapeID = Convert.ToInt64(item.Attributes["ShapeID"].Value.Trim());
                    // ShapeType picks the basic shape, its text placement and its color fields; a
                    // type matching none of the four cases adds no shape.
                    switch (type)
                    {
                        case IOAResource.Statements.STR_ELL:
                            // BodyType becomes the visible text; Width, Height and ShapeID are set
                            // after creation, and Tag records the shape type string.
                            Shape s1s = graph.AddBasicShape(BasicShapeType.Ellipse, ItemsText.TopText, size);
                            s1s.ShapeColor = this.uXVmOfYte9;
                            s1s.TextColor = this.zV1mHSkvCG;
                            s1s.Font = this.shapeFont;
                            s1s.Text = bodyType;
                            s1s.ShapeComment = comment;
                            s1s.Width = w;
                            s1s.Height = h;
                            s1s.ShapeID = shapeID;
                            s1s.Tag = IOAResource.Statements.STR_ELL;
                            break;
                        case IOAResource.Statements.STR_RECT:
                            Shape r1s = graph.AddBasicShape(BasicShapeType.Rectangle, ItemsText.MiddleText, size);
                            r1s.ShapeColor = this.RnumIhF23N;
                            r1s.TextColor = this.HpVm6bvRCf;
                            r1s.Font = this.shapeFont;
                            r1s.Text = bodyType;
                            r1s.ShapeComment = comment;
                            r1s.Width = w;
                            r1s.Height = h;
                            r1s.ShapeID = shapeID;
                            r1s.Tag = IOAResource.Statements.STR_RECT;
                            break;
                        case IOAResource.Statements.STR_TRI:
                            Shape t1s = graph.AddBasicShape(BasicShapeType.Triangle, ItemsText.BottomText, size);
                            t1s.ShapeColor = this.hr4mdC6XR6;
                            t1s.TextColor = this.GZsmGtKpk6;
                            t1s.Font = this.shapeFont;
                            t1s.Text = bodyType;
                            t1s.ShapeComment = comment;
                            t1s.Width = w;
                            t1s.Height = h;
                            t1s.ShapeID = shapeID;
                            t1s.Tag = IOAResource.Statements.STR_TRI;
                            break;
                        case IOAResource.Statements.STR_MULTI:
                            // The curve text shape gets only a fill color and no text color,
                            // unlike the other three cases.
                            Shape m1s = graph.AddBasicShape(BasicShapeType.CurveTextShape, ItemsText.LabelText, size);
                            m1s.ShapeColor = this.IxRm1P6ZXT;
                            m1s.Font = this.shapeFont;
                            m1s.Text = bodyType;
                            m1s.ShapeComment = comment;
                            m1s.Width = w;
                            m1s.Height = h;
                            m1s.ShapeID = shapeID;
                            m1s.Tag = IOAResource.Statements.STR_MULTI;
                            break;
                    }
                }

                //关系图形
                int relayCount = 0;
                string node1UID = "";
                int shapeID1 = 0;
                string node2UID = "";
                int shapeID2 = 0;
                // Connections are read after all shapes exist because each one looks up its
                // endpoint shapes and connectors in the graph.
                relayCount = Convert.ToInt32(emeDoc["LANVONEX_IOA"]["Relationship"].Attributes["Count"].Value.Trim());
                for (int i = 0; i < relayCount; i++)
                {
                    item = emeDoc["LANVONEX_IOA"]["Relationship"].ChildNodes[i];
                    // ShapeID1 and ShapeID2 are used as indexes into graph.Shapes and, with the
                    // connector UIDs, find the source and target connectors; the connection is
                    // added without moving shapes and then given the document's line end.
                    shapeID1 = Convert.ToInt32(item.Attributes["ShapeID1"].Value.Trim());
                    node1UID = item.Attributes["Node1UID"].Value.Trim();
                    shapeID2 = Convert.ToInt32(item.Attributes["ShapeID2"].Value.Trim());
                    node2UID = item.Attributes["Node2UID"].Value.Trim();
                    //参数为：源，目标，是否移动位置
                    Connection c = graph.AddConnection(graph.Shapes[shapeID1].Connectors[node1UID], graph.Shapes[shapeID2].Connectors[node2UID], false);
                    //设置线的端点
                    c.LineEnd = this.connectionLineEnd;
                }
                // Update and Invalidate refresh and redraw the graph once all shapes and
                // connections are in place.
                graph.Update();
                graph.Invalidate();
                //判断矩阵
                this.importedExperts.Clear();
                // Unlike the reset above, the Clear on the line before assumes importedExperts
                // exists; setting D7tmhbxdpA lets RestoreMatrixAndExperts copy saved expert
                // matrices later.
                this.D7tmhbxdpA = true;
                //专家组
                Expert addExpert = null;
                // Every file in the list, including the first, is loaded again as its own document
                // and read into one Expert, so n files give n experts in list order.
                foreach (string fileNameItem in fileNames)
                {
                    XmlDocument expertDoc = new XmlDocument();
                    expertDoc.XmlResolver = null;
                    try
                    {
                        expertDoc.Load(fileNameItem);
                    }
                    catch (Exception e1)
                    {
                        // An expert file that fails to load shows an error box and rethrows, which
                        // stops the import, leaves the experts read so far in importedExperts, and
                        // is wrapped by the outer catch.
                        MessageBoxEx.Show(IOAResource.Statements.DOCUMENT_OPEN_EXPERT_ERROR, IOAResource.Strings.OP_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw e1;
                    }
                    addExpert = new Expert();
                    // ReadEME receives the LANVONEX_IOA root element of that expert file.
                    addExpert.ReadEME(expertDoc["LANVONEX_IOA"]);
                    this.importedExperts.Add(addExpert);
                }
                // judgementMatrices is left null after import, so RestoreMatrixAndExperts skips
                // its matrix part until the field is assigned again.
                this.judgementMatrices = null;
                return;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + IOAResource.Statements.DOCUMENT_CONVERT_DOCUMENT_DATA_ERROR);
            }
        }

        #region instance method

        /// <summary>
        /// 设置矩阵、最终矩阵集合和最后的专家集合为null
        /// </summary>
        public void SetMatricesLastMatricesAndExpertsNull()
        {
            // With these three fields null, RestoreMatrixAndExperts skips the matrix copy, and the
            // expert copy too, since lastExperts is null.
            this.lastMatrices = null;
            this.lastExperts = null;
            this.judgementMatrices = null;
        }
        #endregion
    }
}
