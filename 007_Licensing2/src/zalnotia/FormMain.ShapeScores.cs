/*
 * Scores the shapes of an evaluation diagram and rebuilds a diagram from XML text. FindShapeScore
 * and ComputeMatrixScore read scores already gathered in a list, and ComputeMatrixScore combines
 * them with the weights in evaluationModel.Matrices. EvaluateShapeRecursive walks down the
 * hierarchy that evaluationModel reports and adds each score it computes to the shared areaScores
 * list, so later lookups find it there. LoadGraphFromXml starts a new diagram, adds a shape for
 * each shape node in document order, then links shapes by their index in the graph, so the shapes
 * must be added before any connection is made.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using System.Xml;
using FuzzyComprehensiveEvaluation.Model;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
namespace zalnotia
{
    public partial class FormMain : MetroAppForm
    {
        /// <summary>
        /// Linear search that returns the first matching score; -1 means no entry, so a stored
        /// score of -1 looks the same as a missing one.
        /// </summary>
        private double FindShapeScore(long id, List<EvaScore> scores)  //计算图形分数
        {

            foreach (EvaScore es in scores)
            {
                if (es.ShapeID == id)
                    return es.Score;
            }
            return -1;
        }
        private double ComputeMatrixScore(long id, List<EvaScore> scores)  //采用三级指标的权重计算得分值
        {
            // score builds up the weighted sum, count counts the matched lower IDs, and flag stays
            // -1 unless every lower ID finds a score.
            double score = 0;
            double flag = -1;
            int count = 0;
            foreach (AhpMatrixResult mr in evaluationModel.Matrices)
            {
                // Only the first matrix whose UpperId equals id is used, because the break below
                // ends the search after it.
                if (id == mr.UpperId)
                {
                    for (int i = 0; i < mr.LowerIds.Length; i++)
                    {
                        foreach (EvaScore es in scores)
                        {
                            if (mr.LowerIds[i] == es.ShapeID)
                            {
                                // Example: LowerIds {5,6}, LowerWeights {0.4,0.6}, scores 5→80 and
                                // 6→90 give 0.4*80 + 0.6*90 = 86, and count is 2.
                                score += mr.LowerWeights[i] * es.Score;
                                count++;
                            }
                        }
                    }
                    // If shape 6 had no score, count would be 1, not 2, and the method would
                    // return -1 even though score holds 32; a duplicate entry in scores also
                    // raises count past Length and gives -1.
                    if (mr.LowerIds.Length == count)
                    {
                        flag = score;

                    }
                    break;
                }
            }
            return flag;
        }


        private double EvaluateShapeRecursive(long areaId, List<EvaScore> areaScores)  //取得evascore
        {
            EvaScore es;
            // A score already in the list is returned as-is, so given or earlier computed scores
            // stop the recursion.
            foreach (EvaScore s in areaScores)
            {
                if (s.ShapeID == areaId)
                {
                    return s.Score;
                }
            }
            long[] lowerID = evaluationModel.GetLowerShapesByID(areaId);     //如果面积下面有题项，就到层次分析法里取权值
            double[] scoreByShape = new double[lowerID.Length];
            double[] weightByShape = new double[lowerID.Length];
            for (int i = 0; i < lowerID.Length; i++)
            {
                // Each child is scored by the same method first, so scores fill in from the lowest
                // level upward.
                scoreByShape[i] = this.EvaluateShapeRecursive(lowerID[i], areaScores);
                es = new EvaScore(lowerID[i], scoreByShape[i]);
                // Keeps a single entry per shape ID, since the recursive call may already have
                // added this child.
                if (!areaScores.Exists(x => x.ShapeID == es.ShapeID))
                    areaScores.Add(es);
                // The weight comes from the model for each child on its own, not from a matrix
                // row.
                weightByShape[i] = evaluationModel.GetItemWeightByID(lowerID[i]);
            }
            double sum = 0;
            double sumWeigth = 0;
            for (int i = 0; i < scoreByShape.Length; i++)
            {
                sum += scoreByShape[i] * weightByShape[i];
                sumWeigth += weightByShape[i];
            }

            // Dividing by the sum of weights means the weights need not add up to 1. Example:
            // children 80 and 60 with weights 0.3 and 0.1 give (24 + 6) / 0.4 = 75. With no
            // children, or weights summing to zero, double arithmetic gives NaN, which is stored
            // and returned.
            double score = sum / sumWeigth;

            es = new EvaScore(areaId, score);
            // The parent's result is cached so that later calls for this area return at the lookup
            // above.
            areaScores.Add(es);
            return score;
        }

        private void LoadGraphFromXml(string xml, GraphControl graph)
        {
            Color rectColor = MakeColorFromArgb(217, 150, 148);
            Color ellipseColor = MakeColorFromArgb(118, 146, 60);
            Color ovalColor = MakeColorFromArgb(56, 96, 146);
            Color labelColor = GetLightYellowColor();
            Color rectTextColor = MakeColorFromArgb(0, 0, 0);
            Color ellipseTextColor = MakeColorFromArgb(0, 0, 0);
            Color ovalTextColor = MakeColorFromArgb(0, 0, 0);

            // One font object is shared by every shape created below.
            Font labelFont = new Font(LookupText(8950), 10.5f);
            XmlDocument xmldoc = new XmlDocument();
            try
            {
                LoadXmlText(xmldoc, xml);
            }
            catch (Exception ex)
            {
                // A load failure is reported to the user and then rethrown, so no diagram is
                // started.
                ShowMessage(LookupText(8966), LookupText(752), MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw ex;
            }
            // A new diagram is started only after the XML has loaded.
            CreateNewDiagram(graph, false);

            try
            {
                int i = 0;
                XmlNode node = null;
                // The shapes node sits two levels below the document, under the same parent as the
                // connections node read later.
                object shapesNode = GetChildNodeByName(GetChildNodeByName(xmldoc, LookupText(9022)), LookupText(9046));
                // The loop count comes from this attribute rather than from the number of child
                // nodes, so the two must agree.
                int nodeNum = ParseInt(TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(shapesNode), LookupText(9062)))));
                PointF pf = new PointF(0, 0);
                float width = 0, height = 0;
                string label = "";
                string comment = "";
                string type = "";
                long id = -1;
                for (i = 0; i < nodeNum; i++)
                {
                    node = (XmlNode)GetXmlNodeListItem(GetXmlNodeChildNodes(shapesNode), i);
                    pf.X = ParseFloatText(TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9086)))));
                    pf.Y = ParseFloatText(TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9108)))));
                    width = ParseFloatText(TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9130)))));
                    height = ParseFloatText(TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9144)))));
                    label = (string)TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9160))));
                    // The comment attribute is optional: any failure while reading it leaves an
                    // empty comment.
                    try
                    {
                        comment = (string)TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9172))));
                    }
                    catch (Exception)
                    {
                        comment = "";
                    }
                    type = (string)TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9190))));
                    id = ParseLongText(TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9200)))));
                    // The type text selects the shape kind, fill color, text color and tag; a node
                    // matching none of the four types gets no shape.
                    if (AreStringsEqual(type, LookupText(9208)))
                    {
                        object g = AddBasicShapeToGraph(graph, BasicShapeType.SimpleRectangle, GetTopText(), pf);
                        SetShapeColor(g, rectColor);
                        SetEntityTextColor(g, rectTextColor);
                        SetShapeFont(g, labelFont);
                        SetEntityText(g, label);
                        SetEntityShapeComment(g, comment);
                        SetShapeWidth(g, width);
                        SetShapeHeight(g, height);
                        SetShapeId(g, id);
                        SetEntityTag(g, LookupText(9208));
                    }
                    else if (AreStringsEqual(type, LookupText(9218)))
                    {
                        object g = AddBasicShapeToGraph(graph, BasicShapeType.SimpleEllipse, GetMiddleText(), pf);
                        SetShapeColor(g, ellipseColor);
                        SetEntityTextColor(g, ellipseTextColor);
                        SetShapeFont(g, labelFont);
                        SetEntityText(g, label);
                        SetEntityShapeComment(g, comment);
                        SetShapeWidth(g, width);
                        SetShapeHeight(g, height);
                        SetShapeId(g, id);
                        SetEntityTag(g, LookupText(9218));
                    }
                    else if (AreStringsEqual(type, LookupText(9228)))
                    {
                        object g = AddBasicShapeToGraph(graph, BasicShapeType.OvalShape, GetBottomText(), pf);
                        SetShapeColor(g, ovalColor);
                        SetEntityTextColor(g, ovalTextColor);
                        SetShapeFont(g, labelFont);
                        SetEntityText(g, label);
                        SetEntityShapeComment(g, comment);
                        SetShapeWidth(g, width);
                        SetShapeHeight(g, height);
                        SetShapeId(g, id);
                        SetEntityTag(g, LookupText(9228));
                    }
                    else if (AreStringsEqual(type, LookupText(8552)))
                    {
                        // Text labels get a fill color and font but no separate text color, unlike
                        // the other three kinds.
                        object g = AddBasicShapeToGraph(graph, BasicShapeType.TextLabel, GetLabelText(), pf);
                        SetShapeColor(g, labelColor);
                        SetShapeFont(g, labelFont);
                        SetEntityText(g, label);
                        SetEntityShapeComment(g, comment);
                        SetShapeWidth(g, width);
                        SetShapeHeight(g, height);
                        SetShapeId(g, id);
                        SetEntityTag(g, LookupText(8552));
                    }
                }
                int pathNum = 0;
                int fromIndex = 0;
                string fromCap = "";
                int toIndex = 0;
                string toCap = "";
                object connectionsNode = GetChildNodeByName(GetChildNodeByName(xmldoc, LookupText(9022)), LookupText(9244));
                // The connection count is read from an attribute in the same way as the shape
                // count.
                pathNum = ParseInt(TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(connectionsNode), LookupText(9270)))));
                for (i = 0; i < pathNum; i++)
                {
                    node = (XmlNode)GetXmlNodeListItem(GetXmlNodeChildNodes(connectionsNode), i);

                    fromIndex = ParseInt(TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9306)))));
                    fromCap = (string)TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9356))));
                    toIndex = ParseInt(TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9376)))));
                    toCap = (string)TrimString(GetXmlNodeValue(GetXmlAttributeByName(GetXmlNodeAttributes(node), LookupText(9422))));

                    // Endpoints are found by position in the graph's shape list plus connector
                    // name, so the indices in the XML must match the order in which shapes were
                    // added above.
                    object fromConnector = GetConnectorByName(GetShapeConnectors(GetShapeAt(GetGraphShapes(graph), fromIndex)), fromCap);
                    object toConnector = GetConnectorByName(GetShapeConnectors(GetShapeAt(GetGraphShapes(graph), toIndex)), toCap);
                    // Every connection gets the same LeftFilledArrow end.
                    SetConnectionLineEnd(AddConnectionBetween(graph, fromConnector, toConnector, false), ConnectionEnd.LeftFilledArrow);
                }

                //刷新
                UpdateControl(graph);
                // Redraws the control once after all shapes and connections exist.
                InvalidateControl(graph);
            }
            catch (Exception e)
            {
                // Any parse or build error is rethrown as a new exception whose message adds
                // looked-up text to the original message; the original exception is not attached.
                throw new Exception((string)ConcatStrings(GetExceptionMessage(e), LookupText(9438)));
            }
        }
    }
}
