/*
 * Writes the current document and its graph to an XML file on disk. It starts from the header
 * template in SaveFileXmlRelate.FileHead and fills that template's predefined nodes with the
 * title, type, style, colors and font. It then appends shape and connection elements, then either
 * expert data or plan data. Last, it adds either a base64 model image or expert-file details
 * before saving. Connections refer to their end shapes by position in graph.Shapes, so a loader
 * must rebuild the shapes in the same order before the connections. The method also updates
 * _filePathName and _fileState, and it may assign _fileGuid.
 */
using System;
using System.Linq;
using Netron.GraphLib.UI;
using Netron.GraphLib;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using AhpCtrl;
using Netron.GraphLib.Interfaces;

namespace AhpCtrl.Document
{
    /// <summary>
    /// 公共方法及属性的地方
    /// </summary> 
    public partial class Doc
    {
        /// <summary>
        /// 保存为xml文件
        /// </summary>
        /// <param name="filepathname">文件路径名</param>
        /// <param name="graph">当前工作</param>
        /// <param name="expertName">专家姓名，如何为“”则不显示</param>
        public void SaveFileXml(string filepathname, GraphControl graph, string expertName = "", string sendToEmail = "", string bkgndTxt = "",bool isSaveModelImg = true)
        {
            // Only null is rejected here; an empty or invalid path gets through and only fails at
            // doc.Save, where it is reported as a file-save error.
            if (filepathname == null)
            {
                throw new Exception("保存文件的路径不能为空");
            }
            // The path and state are recorded before anything is built, so they stay changed even
            // when a later step throws and no file is written.
            _filePathName = filepathname;
            _fileState = 4;

            //以文件头模板创建xml文件
            XmlDocument doc = new XmlDocument();
            // The template must be well-formed XML with an AhpFile root, and that root must have
            // DocType, DocTitle, colour and font children. A missing child makes SelectSingleNode
            // return null and the assignment throw outside the try block, so that error is not
            // wrapped.
            doc.LoadXml(SaveFileXmlRelate.FileHead);
            XmlNode root = doc.SelectSingleNode("AhpFile");

            //文件标识
            XmlNode guidNode = doc.CreateElement("FileGuid");
            // A GUID is created only while the flag is set, and the flag is then cleared, so later
            // saves of the same document reuse the same identifier.
            if (_isNewFileGuid)
            {
                _fileGuid = Guid.NewGuid().ToString();
                _isNewFileGuid = false;
            }
            guidNode.InnerText = _fileGuid;
            root.AppendChild(guidNode);

            //文档信息
            root.SelectSingleNode("DocType").InnerText = _docType.ToString();
            root.SelectSingleNode("DocTitle").InnerText = _docTitle;
            root.SelectSingleNode("DocStyle").InnerText = _docStyle.ToString();

            //颜色
            root.SelectSingleNode("BackColorR").InnerText = _backColor.R.ToString();
            root.SelectSingleNode("BackColorG").InnerText = _backColor.G.ToString();
            root.SelectSingleNode("BackColorB").InnerText = _backColor.B.ToString();
            root.SelectSingleNode("ShapeColorR").InnerText = _shapeColor.R.ToString();
            root.SelectSingleNode("ShapeColorG").InnerText = _shapeColor.G.ToString();
            root.SelectSingleNode("ShapeColorB").InnerText = _shapeColor.B.ToString();
            root.SelectSingleNode("LineColorR").InnerText = _lineColor.R.ToString();
            root.SelectSingleNode("LineColorG").InnerText = _lineColor.G.ToString();
            root.SelectSingleNode("LineColorB").InnerText = _lineColor.B.ToString();
            root.SelectSingleNode("TextColorR").InnerText = _textColor.R.ToString();
            root.SelectSingleNode("TextColorG").InnerText = _textColor.G.ToString();
            root.SelectSingleNode("TextColorB").InnerText = _textColor.B.ToString();

            //字体
            root.SelectSingleNode("FontName").InnerText = _textFont.Name;
            // The float size is formatted with the current culture, so the decimal separator in
            // the file follows the machine's settings.
            root.SelectSingleNode("FontSize").InnerText = _textFont.Size.ToString();

            // Any exception in this block is rethrown as a new Exception carrying the original's
            // full text plus a suffix; the original is not attached as InnerException.
            try
            {
                XmlElement xe = null;
                XmlAttribute attr = null;

                //模型编号
                xe = doc.CreateElement("ModelIndex");
                xe.InnerText = _modelIndex.ToString();
                root.AppendChild(xe);

                #region 保存图形
                xe = doc.CreateElement("Shapes");
                attr = doc.CreateAttribute("Count");
                attr.InnerText = graph.Shapes.Count.ToString();
                xe.Attributes.Append(attr);
                root.AppendChild(xe);

                // cur keeps the Shapes container while xe is reused for each new Shape child.
                XmlNode cur = xe;
                for (int i = 0; i < graph.Shapes.Count; i++)
                {
                    Shape shape = graph.Shapes[i];
                    xe = doc.CreateElement("Shape");

                    attr = doc.CreateAttribute("X");
                    attr.InnerText = shape.Location.X.ToString();
                    xe.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Y");
                    attr.InnerText = shape.Location.Y.ToString();
                    xe.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Width");
                    attr.InnerText = shape.Width.ToString();
                    xe.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Height");
                    attr.InnerText = shape.Height.ToString();
                    xe.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Text");
                    attr.InnerText = shape.Text;
                    xe.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Description");
                    attr.InnerText = shape.Description;
                    xe.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Tag");
                    // A Tag holding a non-string object makes this cast throw, and the catch below
                    // wraps that error.
                    attr.InnerText = (string)shape.Tag;
                    xe.Attributes.Append(attr);

                    attr = doc.CreateAttribute("SerialNumber");
                    attr.InnerText = shape.SerialNumber.ToString();
                    xe.Attributes.Append(attr);

                    cur.AppendChild(xe);
                }
                #endregion

                #region 保存连线
                xe = doc.CreateElement("Connections");
                attr = doc.CreateAttribute("Count");
                attr.InnerText = graph.Connections.Count.ToString();
                xe.Attributes.Append(attr);
                root.AppendChild(xe);

                cur = xe;
                for (int i = 0; i < graph.Connections.Count; i++)
                {
                    Connection con = graph.Connections[i];
                    xe = doc.CreateElement("Connection");

                    //起点图形的序号
                    int hashCode = con.From.BelongsTo.GetHashCode();
                    int index = 0;
                    while (index < graph.Shapes.Count && graph.Shapes[index].GetHashCode() != hashCode)
                    {
                        index++;
                    }
                    if (index >= graph.Shapes.Count)
                    {
                        throw new Exception("连线所连接的图形不存在");
                    }

                    attr = doc.CreateAttribute("FromIndex");
                    attr.InnerText = index.ToString();
                    xe.Attributes.Append(attr);

                    // The connector name is stored next to the index so a loader can reattach the
                    // line to the same connector on that shape.
                    attr = doc.CreateAttribute("FromConnector");
                    attr.InnerText = con.From.Name;
                    xe.Attributes.Append(attr);

                    //终点图形的序号
                    hashCode = con.To.BelongsTo.GetHashCode();
                    index = 0;
                    while (index < graph.Shapes.Count && graph.Shapes[index].GetHashCode() != hashCode)
                    {
                        index++;
                    }
                    if (index >= graph.Shapes.Count)
                    {
                        throw new Exception("连线所连接的图形不存在");
                    }

                    attr = doc.CreateAttribute("ToIndex");
                    attr.InnerText = index.ToString();
                    xe.Attributes.Append(attr);

                    attr = doc.CreateAttribute("ToConnector");
                    attr.InnerText = con.To.Name;
                    xe.Attributes.Append(attr);

                    cur.AppendChild(xe);
                }
                #endregion

                #region 保存专家
                // This flag is written before the branch so a reader knows whether expert data or
                // plan data follows.
                xe = doc.CreateElement("IsSaveExpertNumber");
                xe.InnerText = _isSaveExpertNumber.ToString();
                root.AppendChild(xe);

                if (_isSaveExpertNumber)
                {
                    //专家编号信息
                    xe = doc.CreateElement("Experts");
                    attr = doc.CreateAttribute("ExpertNumber");
                    attr.InnerText = ExpertNumber.ToString();
                    xe.Attributes.Append(attr);
                    root.AppendChild(xe);

                    // Each expert serializes itself into doc through XMLSave, and where it
                    // attaches is decided inside Expert. A null entry stops the whole save.
                    for (int i = 0; i < _ExpertList.Count; i++)
                    {
                        if (_ExpertList[i] == null)
                        {
                            throw new Exception("专家信息为空");
                        }
                        ((Expert)_ExpertList[i]).XMLSave(doc);
                    }
                }
                else if (_planData != null)
                {
                    xe = doc.CreateElement("HasPlanData");
                    xe.InnerText = "1";
                    root.AppendChild(xe);
                    _planData.WriteXml(doc, false);
                }
                else
                {
                    xe = doc.CreateElement("HasPlanData");
                    xe.InnerText = "0";
                    root.AppendChild(xe);
                }
                #endregion

                // isSaveModelImg picks between two output shapes. True writes a model file with an
                // embedded picture. False writes an expert file with name, email, background text,
                // remark and goal text. One call never writes both.
                if (isSaveModelImg)
                {
                    //使用base64保存模型图像
                    XmlNode picNode = doc.CreateElement("ModelPic");
                    root.AppendChild(picNode);

                    XmlElement picLengthNode = doc.CreateElement("PicLength");
                    picNode.AppendChild(picLengthNode);

                    XmlElement picDataNode = doc.CreateElement("PicData");
                    picNode.AppendChild(picDataNode);

                    long picLength = 0;
                    // The helper returns the image as base64 text and reports a length through the
                    // out parameter. Both are stored so a loader can check or size the decoded
                    // data.
                    string picData = ModelPicToBase64(out picLength, graph, false);
                    picLengthNode.InnerText = picLength.ToString();
                    picDataNode.InnerText = picData;
                }
                else
                {
                    XmlNode node = doc.CreateElement("FileKind");
                    // The FileKind marker lets a loader tell this expert file apart from a model
                    // file, which has no such node.
                    node.InnerText = "ExpertFile";
                    root.AppendChild(node);

                    //专家姓名信息
                    node = doc.CreateElement("ExpertName");
                    node.InnerText = expertName;
                    root.AppendChild(node);

                    //发送给商家信息
                    node = doc.CreateElement("SendToEmail");
                    node.InnerText = sendToEmail;
                    root.AppendChild(node);

                    //保存模型背景信息
                    node = doc.CreateElement("ModelBkgndText");
                    node.InnerText = bkgndTxt;
                    root.AppendChild(node);

                    node = doc.CreateElement("Remark");
                    node.InnerText = _remark;
                    root.AppendChild(node);

                    //目标图形的文字
                    string goalText = "";
                    for (int i = 0; i < graph.Shapes.Count; i++)
                    {
                        if (graph.Shapes[i] is AhpBaseShape)
                        {
                            goalText = graph.Shapes[i].Text;
                        }
                    }

                    node = doc.CreateElement("GoalText");
                    node.InnerText = goalText;
                    root.AppendChild(node);
                }
            }
            catch (System.Exception error)
            {
                throw new Exception(error.ToString() + "保存Model和EdgeInfo出错");
            }

            // Writing happens only after the whole tree is built, so a failure while building
            // leaves the file untouched. Save errors get their own suffix to separate them from
            // building errors.
            try
            {
                doc.Save(filepathname);
            }
            catch (System.Exception error_)
            {
                throw new Exception(error_.ToString() + "保存文件出错");
            }
        }
    }
}
