/*
 * Turns the graph editor's model into one XML string. A fixed header template is loaded first, and
 * the children of its "model" element are filled from this document's settings fields. Then a
 * "nodes" list, a "connections" list, a "finished" flag and, if requested, an embedded picture are
 * appended in that order. Connections point at nodes by their position in the nodes list, so the
 * node order written here is what gives srcID and destID their meaning. Any failure after the
 * settings are copied is rethrown as one exception that carries the original's full text.
 */
using AhpCtrl.Common;
using System;
using System.Text;
using Netron.GraphLib;
using System.Drawing;
using System.Drawing.Imaging;
using Netron.GraphLib.Attributes;
using Netron.GraphLib.UI;
using System.Xml;
using System.IO;
using Microsoft.Win32;

namespace AhpCtrl.Document
{
    public partial class Doc
    {
        public String GetModelXml(GraphControl graph, bool isSaveModelImg)
        {
            XmlDocument doc = new XmlDocument();
            // The template must have a root "model" with every child named below; if one is
            // missing, SelectSingleNode returns null and the assignment throws a
            // NullReferenceException before the try block, so that error is not rewrapped.
            doc.LoadXml(SaveFileXmlRelate.FileHead);

            doc.SelectSingleNode("model").SelectSingleNode("line_prop").InnerText = this.QbrRuil3KU.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("ViewPageSize").InnerText = this.Sy6RlyCvaG;//显示类型
            doc.SelectSingleNode("model").SelectSingleNode("virtualLogArea").InnerText = this.O7VRsvDDq3.ToString();
            // Only the red, green and blue bytes of each color are written; the alpha channel is
            // not stored.
            doc.SelectSingleNode("model").SelectSingleNode("background_lineColorR").InnerText = this.uXVmOfYte9.R.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("background_lineColorG").InnerText = this.uXVmOfYte9.G.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("background_lineColorB").InnerText = this.uXVmOfYte9.B.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("graph_BackColorR").InnerText = this.RnumIhF23N.R.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("graph_BackColorG").InnerText = this.RnumIhF23N.G.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("graph_BackColorB").InnerText = this.RnumIhF23N.B.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("graphPageViewColorR").InnerText = this.hr4mdC6XR6.R.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("graphPageViewColorG").InnerText = this.hr4mdC6XR6.G.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("graphPageViewColorB").InnerText = this.hr4mdC6XR6.B.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("nodeDockColorThemeR").InnerText = this.IxRm1P6ZXT.R.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("nodeDockColorThemeG").InnerText = this.IxRm1P6ZXT.G.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("nodeDockColorThemeB").InnerText = this.IxRm1P6ZXT.B.ToString();
            doc.SelectSingleNode("model").SelectSingleNode("font").InnerText = this.shapeFont.Name;
            // The float size is formatted with the current culture, so a size of 10.5 may be
            // written as "10,5" on some systems.
            doc.SelectSingleNode("model").SelectSingleNode("fontSize").InnerText = this.shapeFont.Size.ToString();

            XmlElement node;
            XmlAttribute nodeAttr;
            XmlNode parent;
            string xml_string;
            try
            {
                parent = doc.SelectSingleNode("model");
                XmlElement nodes = doc.CreateElement("nodes");
                nodeAttr = doc.CreateAttribute("nodeCount");
                // The count is taken before the loop, so it matches the number of "node" children
                // appended below.
                nodeAttr.Value = graph.Nodes.Count.ToString();
                nodes.Attributes.Append(nodeAttr);
                parent.AppendChild(nodes);
                parent = nodes;

                // Nodes are written in the graph's own index order; that index is the ID that the
                // connection entries use below.
                for (int i = 0; i < graph.Nodes.Count; i++)
                {
                    node = doc.CreateElement("node");

                    nodeAttr = doc.CreateAttribute("locationX");
                    nodeAttr.Value = graph.Nodes[i].Location.X.ToString();
                    node.Attributes.Append(nodeAttr);

                    nodeAttr = doc.CreateAttribute("locationY");
                    nodeAttr.Value = graph.Nodes[i].Location.Y.ToString();
                    node.Attributes.Append(nodeAttr);

                    nodeAttr = doc.CreateAttribute("nodeWidth");
                    nodeAttr.Value = graph.Nodes[i].Width.ToString();
                    node.Attributes.Append(nodeAttr);

                    nodeAttr = doc.CreateAttribute("nodeHeight");
                    nodeAttr.Value = graph.Nodes[i].Height.ToString();
                    node.Attributes.Append(nodeAttr);

                    nodeAttr = doc.CreateAttribute("type");
                    // The runtime type's full name is stored rather than a fixed kind, so each
                    // node records its concrete class.
                    nodeAttr.Value = graph.Nodes[i].GetType().ToString();
                    node.Attributes.Append(nodeAttr);

                    nodeAttr = doc.CreateAttribute("tag");
                    // A null Tag throws here; the catch block below turns that into the general
                    // save failure.
                    nodeAttr.Value = graph.Nodes[i].Tag.ToString();
                    node.Attributes.Append(nodeAttr);

                    nodeAttr = doc.CreateAttribute("typeName");
                    nodeAttr.Value = graph.Nodes[i].Text;
                    node.Attributes.Append(nodeAttr);

                    nodeAttr = doc.CreateAttribute("num");
                    nodeAttr.Value = graph.Nodes[i].Num.ToString();
                    node.Attributes.Append(nodeAttr);

                    parent.AppendChild(node);
                }

                parent = doc.SelectSingleNode("model");
                XmlElement connections = doc.CreateElement("connections");
                int hash = 0;
                XmlAttribute connectionAttr = doc.CreateAttribute("connectionCount");
                connectionAttr.Value = graph.Connections.Count.ToString();
                connections.Attributes.Append(connectionAttr);
                parent.AppendChild(connections);
                parent = connections;

                XmlElement connection;
                int index;
                for (int i = 0; i < graph.Connections.Count; i++)
                {
                    connection = doc.CreateElement("connection");

                    // A connection endpoint is matched to its node by comparing the owning
                    // object's hash code with each node's hash code, and the first equal node
                    // wins. For example, a connection leaving the third node in the list gets
                    // srcID "2".
                    hash = graph.Connections[i].From.BelongsTo.GetHashCode();
                    for (index = 0; index < graph.Nodes.Count; index++)
                    {
                        if (hash == graph.Nodes[index].GetHashCode())
                        {
                            break;
                        }
                    }
                    // If the loop ran past the last node, no owner matched, and the model is not
                    // saved.
                    if (index >= graph.Nodes.Count)
                    {
                        throw new Exception("Connection end point not found");
                    }
                    connectionAttr = doc.CreateAttribute("srcID");
                    connectionAttr.Value = index.ToString();
                    connection.Attributes.Append(connectionAttr);

                    connectionAttr = doc.CreateAttribute("srcConnector");
                    // The connector's name is kept with the node index, so the entry records which
                    // connector on that node the link uses, not just the node.
                    connectionAttr.Value = graph.Connections[i].From.Name;
                    connection.Attributes.Append(connectionAttr);

                    // The destination is resolved the same way as the source, by the first node
                    // whose hash code matches.
                    hash = graph.Connections[i].To.BelongsTo.GetHashCode();
                    for (index = 0; index < graph.Nodes.Count; index++)
                    {
                        if (hash == graph.Nodes[index].GetHashCode())
                        {
                            break;
                        }
                    }
                    if (index >= graph.Nodes.Count)
                    {
                        throw new Exception("Connection end point not found");
                    }
                    connectionAttr = doc.CreateAttribute("destID");
                    connectionAttr.Value = index.ToString();
                    connection.Attributes.Append(connectionAttr);

                    connectionAttr = doc.CreateAttribute("destConnector");
                    connectionAttr.Value = graph.Connections[i].To.Name;
                    connection.Attributes.Append(connectionAttr);

                    parent.AppendChild(connection);
                }

                parent = doc.SelectSingleNode("model");
                // "finished" is appended after both lists and before any picture, so it follows
                // every node and connection in the output.
                XmlElement finished = doc.CreateElement("finished");
                // bool.ToString gives "True".
                finished.InnerText = true.ToString();
                parent.AppendChild(finished);

                if (isSaveModelImg)
                {
                    string imgdatastring;
                    // The length and imgdata children are created empty first and then filled by
                    // looking up the same path from the root.
                    XmlNode imgMark = doc.CreateElement("Img");
                    doc.SelectSingleNode("model").AppendChild(imgMark);
                    imgMark.AppendChild(doc.CreateElement("length"));
                    //图片数据
                    imgMark.AppendChild(doc.CreateElement("imgdata"));
                    long imglength = 0;
                    // ModelPicToBase64 returns the picture text and also a length through its out
                    // parameter; that length is stored next to the data.
                    imgdatastring = ModelPicToBase64(out imglength, graph, false);
                    doc.SelectSingleNode("model").SelectSingleNode("Img").SelectSingleNode("length").InnerText = imglength.ToString();
                    doc.SelectSingleNode("model").SelectSingleNode("Img").SelectSingleNode("imgdata").InnerText = imgdatastring;
                }

                StringBuilder sb = new StringBuilder();

                TextWriter tw = new StringWriter(sb);
                // Saving through a StringWriter means any XML declaration from the template takes
                // the writer's encoding, which is UTF-16, and not the one written in the template.
                doc.Save(tw);

                xml_string = sb.ToString();
            }
            catch (Exception ex)
            {
                // The new exception holds only the text of the original, including its stack
                // trace, not the original exception object itself.
                throw new Exception(ex.ToString() + ": the model could not be saved");
            }
            return xml_string;
        }
    }
}
