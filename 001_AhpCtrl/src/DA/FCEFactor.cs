/*
 * Writes the AHP control's calculation results to an XML file under a FuzzyComprehensiveEvaluation
 * root. Save adds three sections in turn: the final alternatives with their weights, the
 * middle-layer weights grouped into rows, and a Base64 picture of the model graph with weights
 * shown on its shapes. InitGraph builds an off-screen graph control, copies the host's shapes and
 * connections into it and labels matching shapes with their weights. Save renders that control and
 * then disposes it. The file is written only after all three sections are built, so a failure
 * while building writes nothing to disk.
 */
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using Common;
using AhpCtrl.Document;

namespace AhpCtrl.DA
{
    /// <summary>
    /// Holds only static methods and keeps no state between calls.
    /// </summary>
    public class FCEFactor
    {       
        /// <summary>
        /// A null path throws before anything is read. The two result lists are read outside the
        /// try blocks, so a null ahpctrl surfaces as an unwrapped NullReferenceException rather
        /// than the wrapped save error.
        /// </summary>
        public static void Save(String filepathname, global::AhpCtrl.AhpCtrl ahpctrl) {
            if (filepathname == null)
            {
                throw new Exception("没有指定Xml配置文件！");
            }
            else {

                List<TextValuePair> existAlters = ahpctrl.CalcResults;

                List<List<TextValuePair>> existMidLayAlters = ahpctrl.MiddleLayWeightsResult;

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.AppendChild(xmldoc.CreateElement("FuzzyComprehensiveEvaluation")); // FCEFactorFileHead ("FCE_Factor_") is a file name prefix, not XML

                // currNode is the element that new children go under; each section moves it down
                // into its own element and later resets it from the root.
                XmlNode currNode = xmldoc["FuzzyComprehensiveEvaluation"];

                try
                {
                    #region  保存备选方案

                    XmlElement rootNode = xmldoc.CreateElement("Alters");

                    XmlAttribute countAtt = xmldoc.CreateAttribute("Count");
                    // Count equals the number of Alter children appended below.
                    countAtt.Value = existAlters.Count.ToString();

                    rootNode.Attributes.Append(countAtt);
                    currNode.AppendChild(rootNode);

                    currNode = rootNode;

                    foreach (TextValuePair alter in existAlters)
                    {
                        XmlElement node = xmldoc.CreateElement("Alter");
                        XmlAttribute shapeId = xmldoc.CreateAttribute("ShapeID");
                        shapeId.Value = alter.ShapeID.ToString();

                        node.Attributes.Append(shapeId);

                        XmlAttribute text = xmldoc.CreateAttribute("Text");
                        // Text is trimmed before storage, and a null Text throws inside the try
                        // and is reported through the wrapped exception.
                        text.Value = alter.Text.Trim();

                        node.Attributes.Append(text);

                        XmlAttribute value = xmldoc.CreateAttribute("Value");
                        value.Value = alter.Value.ToString();

                        node.Attributes.Append(value);
                        
                        currNode.AppendChild(node);

                    }

                    #endregion  保存备选方案

                    #region  保存中间计算结果

                    currNode = xmldoc["FuzzyComprehensiveEvaluation"];

                    rootNode = xmldoc.CreateElement("MiddleLayWeightsResult");

                    countAtt = xmldoc.CreateAttribute("Count");
                    countAtt.Value = existMidLayAlters.Count.ToString();

                    rootNode.Attributes.Append(countAtt);
                    currNode.AppendChild(rootNode);

                    currNode = rootNode;

                    // fatherNode keeps the MiddleLayWeightsResult element so that each row can be
                    // appended beside the previous one. Without the reset at the end of the loop,
                    // each RowInfo would nest inside the one before it.
                    XmlNode fatherNode = currNode;

                    foreach (List<TextValuePair> alters in existMidLayAlters)
                    {
                        // Each inner list becomes one RowInfo. For example, rows of 3 and 2
                        // entries give Count=2 on the parent and RowInfo elements with Count=3 and
                        // Count=2.
                        XmlElement node = xmldoc.CreateElement("RowInfo");
                        XmlAttribute count = xmldoc.CreateAttribute("Count");
                        count.Value = alters.Count.ToString();

                        node.Attributes.Append(count);

                        currNode.AppendChild(node);

                        currNode = node;

                        foreach (TextValuePair r in alters) {

                            XmlElement node2 = xmldoc.CreateElement("Alter");

                            XmlAttribute shapeId = xmldoc.CreateAttribute("ShapeID");
                            shapeId.Value = r.ShapeID.ToString();

                            node2.Attributes.Append(shapeId);

                            XmlAttribute text = xmldoc.CreateAttribute("Text");
                            text.Value = r.Text.Trim();

                            node2.Attributes.Append(text);

                            XmlAttribute value = xmldoc.CreateAttribute("Value");
                            value.Value = r.Value.ToString();

                            node2.Attributes.Append(value);


                            currNode.AppendChild(node2);
                        }

                        currNode = fatherNode;
                    }


                    #endregion  保存中间计算结果

                    #region 保存模型图
                    XmlNode node31 = xmldoc.CreateElement("ModelPicInfo");
                    xmldoc["FuzzyComprehensiveEvaluation"].AppendChild(node31);

                    XmlElement childNode31 = xmldoc.CreateElement("PictureSize");
                    node31.AppendChild(childNode31);

                    XmlElement childNode32 = xmldoc.CreateElement("Picture");
                    node31.AppendChild(childNode32);

                    // InitGraph already applies these labels, so the loops below set the same
                    // WeightText values a second time.
                    GraphControl backgraphic = InitGraph(ahpctrl);

                    foreach (List<TextValuePair> alters in existMidLayAlters)
                    {
                        foreach (TextValuePair item in alters)
                        {
                            foreach (Shape s in backgraphic.Shapes)
                            {
                                if (s.ShapeID == item.ShapeID)
                                {
                                    // F5 keeps five decimals, so 0.333333 becomes "0.33333". Every
                                    // shape with a matching ShapeID gets the label, not just the
                                    // first.
                                    s.WeightText = item.Value.ToString("F5");
                                }
                            }
                        }
                    }

                    // Final-layer labels are applied after the middle-layer ones, so a ShapeID
                    // found in both lists ends up showing its final weight.
                    foreach (TextValuePair alter in existAlters)
                    {                    

                        foreach (Shape s in backgraphic.Shapes)
                        {
                            if (s.ShapeID == alter.ShapeID)
                            {
                                s.WeightText = alter.Value.ToString("F5");
                            }

                            // This runs for every shape on every pass over existAlters, so all
                            // weights appear in the picture. If existAlters is empty, the loop
                            // never runs and the picture shows no weights.
                            s.IsShowWeight = true;
                        }
                    }

                    long size = 0;
                    // ModelPicToBase64 fills size through its out parameter; the size goes into
                    // PictureSize and the encoded image into Picture.
                    string tempStr = (ahpctrl ).MainDoc.ModelPicToBase64(out size,
                        backgraphic,
                        false
                        );

                    childNode31.InnerText = size.ToString();
                    childNode32.InnerText = tempStr;


                    foreach (Shape s in backgraphic.Shapes)
                    {                   
                        // Weight display is turned off before the control is released. Dispose is
                        // skipped if anything above throws.
                        s.IsShowWeight = false;                 
                    }
                    backgraphic.Dispose();

                    #endregion 保存模型图
                }
                catch (Exception ex)
                {
                    // Only the caught exception's message is carried over, with a fixed suffix
                    // added; its type and stack are not kept.
                    throw new Exception(ex.Message + "保存数据出错！");
                }

                try
                {
                    // Save overwrites an existing file at this path. An I/O failure is rethrown
                    // with its message plus a fixed suffix.
                    xmldoc.Save(filepathname);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message + "保存失败！");
                }

            }
        
        }
      
        /// <summary>
        /// Builds an off-screen GraphControl that mirrors the host's model graph and labels each
        /// matching shape with its weight to five decimals. The host is cast with as, so a
        /// non-AhpCtrl host becomes null, and the resulting exception is replaced by the fixed
        /// message below.
        /// </summary>
        private static GraphControl InitGraph(Object host)
        {
            GraphControl backgraphic = new GraphControl();
            // Adding shapes, connections and deletions is disabled and layout is off, so the
            // copied shapes stay where the host placed them.
            backgraphic.AddShapeType = -1;
            backgraphic.AllowAddConnection = false;
            backgraphic.AllowAddShape = false;
            backgraphic.AllowDeleteShape = false;
            backgraphic.AllowDrop = true;
            backgraphic.AllowMoveShape = true;
            backgraphic.AutomataPulse = 10;
            backgraphic.BackgroundColor = Color.White;
            backgraphic.BackgroundImagePath = null;
            backgraphic.BackgroundType = Netron.GraphLib.CanvasBackgroundType.FlatColor;
            backgraphic.ConnectionsForMultiConn = null;
            backgraphic.DefaultConnectionEnd = Netron.GraphLib.ConnectionEnd.RightFilledArrow;
            backgraphic.DefaultConnectionPath = null;
            backgraphic.DoTrack = false;
            backgraphic.EnableContextMenu = false;
            backgraphic.EnableLayout = false;
            backgraphic.EnableToolTip = true;
            backgraphic.FileName = null;
            backgraphic.ForeColor = Color.Black;
            backgraphic.GradientBottom = Color.White;
            backgraphic.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            backgraphic.GradientTop = Color.LightSteelBlue;
            backgraphic.GraphLayoutAlgorithm = Netron.GraphLib.GraphLayoutAlgorithms.Tree;
            backgraphic.GridSize = 35;
            backgraphic.Name = "dotNetBarProjectManager1";
            backgraphic.RestrictToCanvas = true;
            backgraphic.ShowAutomataController = false;
            backgraphic.ShowGrid = true;
            backgraphic.Snap = false;
            backgraphic.Zoom = 1F;            


            try
            {
                (host as global::AhpCtrl.AhpCtrl).MainDoc.CopyGraphicShapesAndConns((host as global::AhpCtrl.AhpCtrl).ModelGraphic, backgraphic, false);

                List<TextValuePair> existAlters = (host as global::AhpCtrl.AhpCtrl).CalcResults;
             

                List<List<TextValuePair>> existMidLayAlters = (host as global::AhpCtrl.AhpCtrl).MiddleLayWeightsResult;
                // Middle-layer weights are applied first. A shape with no matching ShapeID in
                // either list keeps whatever WeightText the copy gave it.
                foreach (List<TextValuePair> alters in existMidLayAlters)
                {


                    foreach (TextValuePair r in alters)
                    {
                        foreach (Shape s in backgraphic.Shapes)
                        {
                            if (s.ShapeID == r.ShapeID)
                            {
                                s.WeightText = r.Value.ToString("F5");
                            }
                        }
                    }

                }

                // The final-layer pass runs last, so it overrides a middle-layer label for the
                // same ShapeID.
                foreach (TextValuePair e1 in existAlters)
                {

                    foreach (Shape s in backgraphic.Shapes)
                    {
                        if (s.ShapeID == e1.ShapeID)
                        {
                            s.WeightText = e1.Value.ToString("F5");
                        }

                        
                    }


                }

                return backgraphic;
            }
            catch (Exception)
            {
                // Any failure in copying or labelling is replaced by a new exception with a fixed
                // message, and the original exception is dropped.
                throw new Exception("读取文件失败，文件损坏：\r\n");
            }

        }
        
  
    }
}
