/*
 * Builds the model's save file as an indented XML string. It loads a header template and fills in
 * the model's identity, type, name, save time, colors and font. It then appends the canvas scale,
 * one element per shape and one per connection, followed by either the expert section or a result
 * section, and optionally a base64 image of the canvas. Connection endpoints are written as
 * indexes into the same graph.Shapes order used for the shape elements. As side effects, it sets
 * saveState and, for a new model, assigns modelGuid once.
 */
using Common;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using System.IO;
using DevComponents.DotNetBar.SuperGrid;




namespace AhpCtrl.Document
{
    /// <summary>
    /// 文档
    /// </summary>
    public partial class Doc
    {
        #region 模型文件保存与读取
        /// <summary>
        /// 获取保存模型xml文件
        /// </summary>
        /// <param name="graph">模型画布</param>
        /// <param name="isSaveModelImg">是否保存模型图像</param>
        /// <returns></returns>
        public string GetSaveFileXml(GraphControl graph, bool isSaveModelImg)
        {
            string reString = null;
            // Set before any work starts, so it has already changed even if the method later
            // throws.
            saveState = 4;

            //创建一个XML文档  
            XmlDocument xml = new XmlDocument();
            // The template must already hold the item root and every child element filled below.
            // If one is missing, SelectSingleNode returns null and the InnerText assignment throws
            // a NullReferenceException outside the try block.
            xml.LoadXml(SaveFileXmlRelate.FileHead);
            XmlNode xn = xml.SelectSingleNode(ConstantModel.item);
            XmlNode m;
            XmlElement xe;
            XmlAttribute xa;

            //模型标识
            m = xml.CreateElement(SaveFileXmlRelate.FileItemGuid);
            // The GUID is generated only on the first save of a new model. Clearing isNewModel
            // makes later saves reuse the same modelGuid.
            if (isNewModel)
            {
                modelGuid = Guid.NewGuid().ToString();
                isNewModel = false;
            }
            m.InnerText = modelGuid;
            xml.SelectSingleNode(ConstantModel.item).AppendChild(m);

            //模型基本信息
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FileItemType).InnerText = itemType.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FileItemName).InnerText = itemName;
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FileItemSave).InnerText = dateItemSave.ToString();

            //模型颜色与字体
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.LineColorR).InnerText = lineColor.R.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.LineColorG).InnerText = lineColor.G.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.LineColorB).InnerText = lineColor.B.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.BackColorR).InnerText = backColor.R.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.BackColorG).InnerText = backColor.G.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.BackColorB).InnerText = backColor.B.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FontColorR).InnerText = fontColor.R.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FontColorG).InnerText = fontColor.G.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FontColorB).InnerText = fontColor.B.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.SelectColorR).InnerText = selectColor.R.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.SelectColorG).InnerText = selectColor.G.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.SelectColorB).InnerText = selectColor.B.ToString();
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FontName).InnerText = modelFont.Name;
            // float.ToString uses the current culture, so the decimal separator written depends on
            // the machine's settings.
            xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FontSize).InnerText = modelFont.Size.ToString();

            try
            {
                // From here on, any exception, including the endpoint and null-expert checks, is
                // caught below and rethrown with a suffix.
                m = xml.SelectSingleNode(ConstantModel.item);

                //画布缩放
                xe = xml.CreateElement(ConstantModel.graphScale);
                xe.InnerText = graphScale.ToString();
                m.AppendChild(xe);

                //保存模型控制点
                xe = xml.CreateElement(ConstantModel.graphPoints);
                // The count attribute equals the number of point elements appended by the loop
                // that follows.
                xa = xml.CreateAttribute(ConstantModel.graphPointsCount); xa.Value = graph.Shapes.Count.ToString(); xe.Attributes.Append(xa);
                m.AppendChild(xe);
                // m now points at the container, so each point nests under it; m is reset to the
                // item root before the lines section.
                m = xe;
                for (int i = 0; i < graph.Shapes.Count; i++)
                {
                    Shape n1 = graph.Shapes[i];
                    xe = xml.CreateElement(ConstantModel.graphPoint);
                    xa = xml.CreateAttribute(ConstantModel.graphPointX); xa.Value = n1.Location.X.ToString(); xe.Attributes.Append(xa);
                    xa = xml.CreateAttribute(ConstantModel.graphPointY); xa.Value = n1.Location.Y.ToString(); xe.Attributes.Append(xa);
                    xa = xml.CreateAttribute(ConstantModel.graphPointWidth); xa.Value = n1.Width.ToString(); xe.Attributes.Append(xa);
                    xa = xml.CreateAttribute(ConstantModel.graphPointHeight); xa.Value = n1.Height.ToString(); xe.Attributes.Append(xa);
                    // ColorTranslator.ToHtml yields a known color's name or a "#RRGGBB" hex
                    // string; for example, Color.Red gives "Red".
                    xa = xml.CreateAttribute(ConstantModel.graphPointFillColor); xa.Value = ColorTranslator.ToHtml(n1.ShapeColor); xe.Attributes.Append(xa);
                    xa = xml.CreateAttribute(ConstantModel.graphPointLineColor); xa.Value = ColorTranslator.ToHtml(n1.LineColor); xe.Attributes.Append(xa);
                    xa = xml.CreateAttribute(ConstantModel.graphPointText); xa.Value = n1.Text; xe.Attributes.Append(xa);
                    // Despite the attribute's constant name, the value written is the shape's
                    // ZOrder.
                    xa = xml.CreateAttribute(ConstantModel.graphPointGUID); xa.Value = n1.ZOrder.ToString(); xe.Attributes.Append(xa);
                    m.AppendChild(xe);
                }

                //链接线保存
                m = xml.SelectSingleNode(ConstantModel.item);
                xe = xml.CreateElement(ConstantModel.graphLines);
                xa = xml.CreateAttribute(ConstantModel.graphLinesCount); xa.Value = graph.Connections.Count.ToString(); xe.Attributes.Append(xa);
                m.AppendChild(xe);
                m = xe;
                for (int i = 0; i < graph.Connections.Count; i++)
                {
                    Connection line = graph.Connections[i];
                    xe = xml.CreateElement(ConstantModel.graphLine);

                    //起点所在控制点
                    int hash = line.From.BelongsTo.GetHashCode();
                    int index = 0;
                    while (index < graph.Shapes.Count && hash != graph.Shapes[index].GetHashCode()) index++;
                    if (index >= graph.Shapes.Count) throw new Exception("连接线端点未找到");
                    xa = xml.CreateAttribute(ConstantModel.graphLineFromIndex); xa.Value = index.ToString(); xe.Attributes.Append(xa);
                    // The connector's Name is stored next to the index to tell which connector on
                    // that shape the line uses.
                    xa = xml.CreateAttribute(ConstantModel.graphLineFromName); xa.Value = line.From.Name; xe.Attributes.Append(xa);

                    //终点所在控制点
                    hash = line.To.BelongsTo.GetHashCode();
                    index = 0;
                    while (index < graph.Shapes.Count && hash != graph.Shapes[index].GetHashCode()) index++;
                    if (index >= graph.Shapes.Count) throw new Exception("连接线端点未找到");
                    xa = xml.CreateAttribute(ConstantModel.graphLineToIndex); xa.Value = index.ToString(); xe.Attributes.Append(xa);
                    xa = xml.CreateAttribute(ConstantModel.graphLineToName); xa.Value = line.To.Name; xe.Attributes.Append(xa);

                    m.AppendChild(xe);
                }

                //专家设置
                m = xml.SelectSingleNode(ConstantModel.item);
                xe = xml.CreateElement(ConstantModel.isExpertMode);
                xe.InnerText = isExpertMode.ToString();
                m.AppendChild(xe);
                // Exactly one branch runs. Expert mode writes an ExpertsSet element with the
                // expert count plus each expert's own output. Otherwise a result flag element
                // records whether resultData exists, and if it does, its XML follows.
                if (isExpertMode)
                {
                    // The element name is a literal string rather than a ConstantModel value.
                    xe = xml.CreateElement("ExpertsSet");
                    xa = xml.CreateAttribute(ConstantModel.ExpertNumber); xa.Value = ExpertNumber.ToString(); xe.Attributes.Append(xa);
                    m.AppendChild(xe);
                    for (int i = 0; i < experts.Count; i++)
                    {
                        // A single null entry aborts the whole save. Each expert receives the
                        // whole document, not the ExpertsSet element.
                        if (experts[i] == null) throw new Exception("专家为空");
                        ((Expert)experts[i]).WriteXml(xml);
                    }
                }
                else if (resultData != null)
                {
                    xe = xml.CreateElement(ConstantModel.resultFlag);
                    xe.InnerText = ConstantModel.resultExist;
                    m.AppendChild(xe);
                    resultData.WriteXml(xml, false);
                }
                else
                {
                    xe = xml.CreateElement(ConstantModel.resultFlag);
                    xe.InnerText = ConstantModel.resultNone;
                    m.AppendChild(xe);
                }

                //保存模型图像
                if (isSaveModelImg)
                {
                    // Creates an image container with empty length and data children, then fills
                    // them once ModelPicToBase64 returns the string and, through its out
                    // parameter, the count.
                    m = xml.CreateElement(ConstantModel.FileItemPicUrl);
                    xml.SelectSingleNode(ConstantModel.item).AppendChild(m);
                    xe = xml.CreateElement(ConstantModel.FileItemPicLength);
                    m.AppendChild(xe);
                    xe = xml.CreateElement(ConstantModel.FileItemPicData);
                    m.AppendChild(xe);
                    long count = 0;
                    string picBase64 = ModelPicToBase64(out count, graph, false);
                    xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FileItemPicUrl).SelectSingleNode(ConstantModel.FileItemPicLength).InnerText = count.ToString();
                    xml.SelectSingleNode(ConstantModel.item).SelectSingleNode(ConstantModel.FileItemPicUrl).SelectSingleNode(ConstantModel.FileItemPicData).InnerText = picBase64;
                }
            }
            catch (Exception exp)
            {
                // The new exception keeps the original message with a fixed suffix appended and
                // carries no inner exception.
                throw new Exception(exp.Message + "获取保存模型异常");
            }

            //保存文件
            MemoryStream stream = new MemoryStream();
            XmlTextWriter xmlWriter = new XmlTextWriter(stream, null);
            xmlWriter.Formatting = Formatting.Indented;
            xml.Save(xmlWriter);
            StreamReader sr = new StreamReader(stream, Encoding.UTF8);
            // Writing leaves the stream positioned at its end, so it must be rewound before
            // ReadToEnd, or the returned string would be empty.
            stream.Position = 0;
            reString = sr.ReadToEnd();
            sr.Close();
            stream.Close();

            return reString;
        }
        #endregion
    }
}
