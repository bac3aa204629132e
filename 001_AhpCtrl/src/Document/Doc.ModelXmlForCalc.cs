/*
 * Builds an XML snapshot of a graph's shapes and connections for the calculation step. It starts
 * from a header document and appends one RecordData element per shape under a RecordCount element.
 * It then appends one MemberData element per connection under a MemberRoot element. Each
 * connection end is written as the position of its shape in the same Shapes order used for the
 * records, so a reader must rebuild shapes in record order before resolving links. A failure while
 * building is rethrown as a new exception that keeps the original message and adds a suffix.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using AhpCtrl;
using ExcelCtrl;
using Netron.GraphLib;
using Netron.GraphLib.UI;

namespace AhpCtrl.Document
{
    public partial class Doc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlDocument GetModelXml4AhpCalcRsult(GraphControl graph)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // LoadXml runs before the try, so a malformed header propagates unwrapped. The code
            // below needs a top-level ModelRoot element in the header; without one,
            // SelectSingleNode returns null and the first AppendChild throws inside the try.
            xmlDocument.LoadXml(SaveFileXmlRelate.DataFileHead);
            try
            {
                XmlElement xe_Record = null;
                XmlAttribute xn_NodeType = null;
                XmlNode xn_ModelRoot = xmlDocument.SelectSingleNode("ModelRoot");
                xe_Record = xmlDocument.CreateElement("RecordCount");
                xn_NodeType = xmlDocument.CreateAttribute("Count");
                xn_NodeType.Value = graph.Shapes.Count.ToString();
                xe_Record.Attributes.Append(xn_NodeType);
                xn_ModelRoot.AppendChild(xe_Record);
                // From here on, shape records nest inside RecordCount rather than directly under
                // ModelRoot.
                xn_ModelRoot = xe_Record;
                for (int i = 0; i < graph.Shapes.Count; i++)
                {
                    xe_Record = xmlDocument.CreateElement("RecordData");
                    xn_NodeType = xmlDocument.CreateAttribute("Location-x");
                    xn_NodeType.Value = graph.Shapes[i].Location.X.ToString();
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_NodeType = xmlDocument.CreateAttribute("Location-y");
                    xn_NodeType.Value = graph.Shapes[i].Location.Y.ToString();
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_NodeType = xmlDocument.CreateAttribute("Width");
                    xn_NodeType.Value = graph.Shapes[i].Width.ToString();
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_NodeType = xmlDocument.CreateAttribute("Height");
                    xn_NodeType.Value = graph.Shapes[i].Height.ToString();
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_NodeType = xmlDocument.CreateAttribute("NodeType");
                    // The runtime type's full name is stored, so derived shape classes are
                    // recorded distinctly.
                    xn_NodeType.Value = graph.Shapes[i].GetType().ToString();
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_NodeType = xmlDocument.CreateAttribute("Font");
                    xn_NodeType.Value = graph.Shapes[i].Font.ToString();
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_NodeType = xmlDocument.CreateAttribute("NodeName");
                    xn_NodeType.Value = graph.Shapes[i].Text;
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_NodeType = xmlDocument.CreateAttribute("UID");
                    // Both UID and list position identify a shape here, but the connection records
                    // below refer only to the position.
                    xn_NodeType.Value = graph.Shapes[i].UID.ToString();
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_ModelRoot.AppendChild(xe_Record);
                }
                // Reset to the document root so MemberRoot becomes a sibling of RecordCount, not
                // its child.
                xn_ModelRoot = xmlDocument.SelectSingleNode("ModelRoot");
                xe_Record = xmlDocument.CreateElement("MemberRoot");
                int key = 0;
                xn_NodeType = xmlDocument.CreateAttribute("RootCount");
                xn_NodeType.Value = graph.Connections.Count.ToString();
                xe_Record.Attributes.Append(xn_NodeType);
                xn_ModelRoot.AppendChild(xe_Record);
                xn_ModelRoot = xe_Record;
                for (int i = 0; i < graph.Connections.Count; i++)
                {
                    xe_Record = xmlDocument.CreateElement("MemberData");
                    // A linear scan finds the first shape whose hash code equals that of the shape
                    // owning the From connector. For example, a match on the third shape gives
                    // From="2". The scan runs once per connection end, so the cost grows with
                    // shapes times connections.
                    key = graph.Connections[i].From.BelongsTo.GetHashCode();
                    int num = 0;
                    while (num < graph.Shapes.Count)
                    {
                        if (key == graph.Shapes[num].GetHashCode())
                        {
                            break;
                        }
                        num++;
                    }
                    // Reaching the end of the list means no shape matched; the exception thrown
                    // here is rewrapped by the catch below.
                    if (num >= graph.Shapes.Count)
                    {
                        throw new Exception("连接线对应的图形不存在");
                    }
                    xn_NodeType = xmlDocument.CreateAttribute("From");
                    xn_NodeType.Value = num.ToString();
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_NodeType = xmlDocument.CreateAttribute("FromConnector");
                    // The connector name is kept so a link can be reattached to the same connector
                    // on its shape, not just to the shape.
                    xn_NodeType.Value = graph.Connections[i].From.Name;
                    xe_Record.Attributes.Append(xn_NodeType);
                    // The same search is repeated for the To end, reusing key and num.
                    key = graph.Connections[i].To.BelongsTo.GetHashCode();
                    num = 0;
                    while (num < graph.Shapes.Count)
                    {
                        if (key == graph.Shapes[num].GetHashCode())
                        {
                            break;
                        }
                        num++;
                    }
                    if (num >= graph.Shapes.Count)
                    {
                        throw new Exception("连接线对应的图形不存在");
                    }
                    xn_NodeType = xmlDocument.CreateAttribute("To");
                    xn_NodeType.Value = num.ToString();
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_NodeType = xmlDocument.CreateAttribute("ToConnector");
                    xn_NodeType.Value = graph.Connections[i].To.Name;
                    xe_Record.Attributes.Append(xn_NodeType);
                    xn_ModelRoot.AppendChild(xe_Record);
                }
                return xmlDocument;
            }
            catch (Exception ex)
            {
                // Only the message text is carried forward; the caught exception is not attached
                // as the inner exception.
                throw new Exception(ex.Message + "\r\n在创建XML语法错误");
            }
        }
    }
}
