/*
 * Writes the current model and its diagram to an XML file. It starts from the fixed
 * `SaveFileXmlRelate.FileHead` template and fills in model-wide settings: GUID, type, name,
 * version, four colours and the font. It then appends a shape list and a connection list read from
 * the `GraphControl`, an evaluation section, and trailing fields that include the `sendToEmail`
 * and `bkgndTxt` arguments. Connections refer to shapes by their position in `graph.Shapes`, so
 * the saved indices only make sense against the saved shape order. `m_FileName`, `m_FileType` and
 * `m_ModelGuid` are updated before the file is written, so they keep their new values even if the
 * save later fails.
 */
using Netron.GraphLib;
using Netron.GraphLib.UI;
using System;
using System.Drawing;
using System.Xml;

namespace AhpCtrl.Document
{
	public partial class Doc
	{
		/// <summary>
		/// `sendToEmail` and `bkgndTxt` default to empty strings and go into the file as element
		/// text. With the default `isSaveMatrix` of false, the evaluation is never written.
		/// </summary>
		public void SaveEMEModel(string filepathname, GraphControl graph, string sendToEmail = "", string bkgndTxt = "", bool isSaveMatrix = false)
        {
            // A null path throws before any document state is changed.
            if (filepathname == null)
            {
                throw new Exception(DecodeString(121286));
            }
            // File type 4 is recorded with the path here, before the document is built.
            m_FileName = filepathname;
            m_FileType = 4;
            XmlDocument doc = new XmlDocument();
            // The template must already contain the root node and the child elements selected
            // below. Otherwise `SelectSingleNode` returns null and the assignments throw outside
            // the wrapping try block.
            doc.LoadXml(SaveFileXmlRelate.FileHead);

            XmlNode node = doc.CreateElement(DecodeString(122608));
            // An existing GUID is reused, so the model keeps the same identity across saves; only
            // the first save generates one.
            if (m_ModelGuid != null)
            {
                node.InnerText = m_ModelGuid;
            }
            else
            {
                m_ModelGuid = System.Guid.NewGuid().ToString();
                node.InnerText = m_ModelGuid;
            }
            doc.SelectSingleNode(DecodeString(86192)).AppendChild(node);

            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(122620)).InnerText = m_ModelType.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(122642)).InnerText = m_ModelName;
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(122652)).InnerText = m_ModelVersion.ToString();
            // Each colour is stored as separate decimal R, G and B values, for example 255, 128
            // and 0; alpha is not saved.
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123358)).InnerText = m_BackColor.R.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123380)).InnerText = m_BackColor.G.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123402)).InnerText = m_BackColor.B.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123424)).InnerText = m_LineColor.R.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123446)).InnerText = m_LineColor.G.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123468)).InnerText = m_LineColor.B.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123490)).InnerText = m_ShapeColor.R.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123518)).InnerText = m_ShapeColor.G.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123546)).InnerText = m_ShapeColor.B.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123574)).InnerText = m_TextColor.R.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123598)).InnerText = m_TextColor.G.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123622)).InnerText = m_TextColor.B.ToString();
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123646)).InnerText = m_TextFont.Name;
            // `float.ToString` uses the current culture, so a size of 9.75 may be written as
            // "9,75" on some systems.
            doc.SelectSingleNode(DecodeString(86192)).SelectSingleNode(DecodeString(123674)).InnerText = m_TextFont.Size.ToString();
            // From here on, any failure is rethrown with a suffix appended to its message.
            try
            {
                XmlElement element = null;
                XmlAttribute attr = null;

                node = doc.SelectSingleNode(DecodeString(86192));
                // The shape container records the shape count as an attribute, followed by one
                // child per shape in list order.
                element = doc.CreateElement(DecodeString(86216));
                attr = doc.CreateAttribute(DecodeString(86232));
                attr.Value = graph.Shapes.Count.ToString();
                element.Attributes.Append(attr);
                node.AppendChild(element);
                node = element;
                for (int num = 0; num < graph.Shapes.Count; num++)
                {
                    Shape shape = graph.Shapes[num];
                    element = doc.CreateElement(DecodeString(123702));
                    attr = doc.CreateAttribute(DecodeString(86256));
                    attr.Value = shape.Location.X.ToString();
                    element.Attributes.Append(attr);
                    attr = doc.CreateAttribute(DecodeString(86278));
                    attr.Value = shape.Location.Y.ToString();
                    element.Attributes.Append(attr);
                    attr = doc.CreateAttribute(DecodeString(86300));
                    attr.Value = shape.Width.ToString();
                    element.Attributes.Append(attr);
                    attr = doc.CreateAttribute(DecodeString(86314));
                    attr.Value = shape.Height.ToString();
                    element.Attributes.Append(attr);
                    attr = doc.CreateAttribute(DecodeString(86330));
                    // `ColorTranslator.ToHtml` gives a name for known colours, such as "Red", and
                    // "#RRGGBB" otherwise.
                    attr.Value = ColorTranslator.ToHtml(shape.ShapeColor);
                    element.Attributes.Append(attr);
                    attr = doc.CreateAttribute(DecodeString(37698));
                    attr.Value = ColorTranslator.ToHtml(shape.TextColor);
                    element.Attributes.Append(attr);
                    attr = doc.CreateAttribute(DecodeString(86342));
                    attr.Value = shape.Text;
                    element.Attributes.Append(attr);
                    attr = doc.CreateAttribute(DecodeString(86352));
                    // `GetType().ToString()` stores the namespace-qualified runtime type, so each
                    // subclass of `Shape` is distinguished.
                    attr.Value = shape.GetType().ToString();
                    element.Attributes.Append(attr);
                    node.AppendChild(element);
                }

                node = doc.SelectSingleNode(DecodeString(86192));
                element = doc.CreateElement(DecodeString(86410));
                int hash = 0;
                attr = doc.CreateAttribute(DecodeString(86436));
                // The connection container records the connection count the same way the shape
                // container does.
                attr.Value = graph.Connections.Count.ToString();
                element.Attributes.Append(attr);
                node.AppendChild(element);
                node = element;
                for (int num = 0; num < graph.Connections.Count; num++)
                {
                    Connection connection = graph.Connections[num];
                    element = doc.CreateElement(DecodeString(123716));

                    hash = connection.From.BelongsTo.GetHashCode();
                    int index = 0;
                    // This linear search by reference identity finds the owning shape's position
                    // in `graph.Shapes`. For example, a connector on the third shape yields index
                    // 2. Each connection costs up to two passes over the shape list.
                    while (index < graph.Shapes.Count && !object.ReferenceEquals(connection.From.BelongsTo, graph.Shapes[index]))
                    {
                        index++;
                    }
                    // An endpoint whose shape is not in `graph.Shapes` aborts the save; the catch
                    // below wraps the message.
                    if (index >= graph.Shapes.Count)
                    {
                        throw new Exception(DecodeString(123098));
                    }
                    attr = doc.CreateAttribute(DecodeString(86472));
                    attr.Value = index.ToString();
                    element.Attributes.Append(attr);
                    attr = doc.CreateAttribute(DecodeString(86522));
                    // The connector name is stored next to the shape index to identify which
                    // connector on that shape the line uses.
                    attr.Value = connection.From.Name;
                    element.Attributes.Append(attr);

                    hash = connection.To.BelongsTo.GetHashCode();
                    index = 0;
                    // The same search is repeated for the target end.
                    while (index < graph.Shapes.Count && !object.ReferenceEquals(connection.To.BelongsTo, graph.Shapes[index]))
                    {
                        index++;
                    }
                    if (index >= graph.Shapes.Count)
                    {
                        throw new Exception(DecodeString(123098));
                    }
                    attr = doc.CreateAttribute(DecodeString(86542));
                    attr.Value = index.ToString();
                    element.Attributes.Append(attr);
                    attr = doc.CreateAttribute(DecodeString(86588));
                    attr.Value = connection.To.Name;
                    element.Attributes.Append(attr);
                    node.AppendChild(element);
                }

                node = doc.SelectSingleNode(DecodeString(86192));
                // The evaluation is written only when one exists and `isSaveMatrix` is true, and
                // the marker text differs between the two branches. `WriteXml` receives the whole
                // document rather than a node.
                if (m_Evaluation != null && isSaveMatrix)
                {
                    element = doc.CreateElement(DecodeString(122792));
                    element.InnerText = DecodeString(123930);
                    node.AppendChild(element);
                    m_Evaluation.WriteXml(doc, isSaveMatrix);
                }
                else
                {
                    element = doc.CreateElement(DecodeString(122792));
                    element.InnerText = DecodeString(124604);
                    node.AppendChild(element);
                }

                node = doc.SelectSingleNode(DecodeString(86192));
                // This element is always added, with the same text as the no-evaluation marker.
                element = doc.CreateElement(DecodeString(122758));
                element.InnerText = DecodeString(124604);
                node.AppendChild(element);

                // The remaining elements are appended to the root in a fixed order. The element at
                // 167 is always empty.
                node = doc.CreateElement(DecodeString(123920));
                node.InnerText = DecodeString(123930);
                doc.SelectSingleNode(DecodeString(86192)).AppendChild(node);
                node = doc.CreateElement(DecodeString(123942));
                node.InnerText = "";
                doc.SelectSingleNode(DecodeString(86192)).AppendChild(node);
                node = doc.CreateElement(DecodeString(122694));
                node.InnerText = sendToEmail;
                doc.SelectSingleNode(DecodeString(86192)).AppendChild(node);
                node = doc.CreateElement(DecodeString(122720));
                node.InnerText = bkgndTxt;
                doc.SelectSingleNode(DecodeString(86192)).AppendChild(node);
                node = doc.CreateElement(DecodeString(122740));
                // `m_ModelGuid` was already set when the first GUID element was built, so this
                // writes the same value again.
                if (m_ModelGuid == null)
                {
                    m_ModelGuid = System.Guid.NewGuid().ToString();
                }
                node.InnerText = m_ModelGuid;
                doc.SelectSingleNode(DecodeString(86192)).AppendChild(node);
            }
            catch (Exception ex)
            {
                // Only the message is carried over, with a suffix; the original exception is not
                // attached as the inner exception.
                throw new Exception(ex.Message + DecodeString(123248));
            }
            try
            {
                // The file is written only after the whole document has been built, so a failure
                // while building writes nothing. `XmlDocument.Save` replaces an existing file at
                // the path.
                doc.Save(filepathname);
            }
            catch (Exception ex)
            {
                // Save errors, such as access or path problems, get a different message suffix
                // from build errors.
                throw new Exception(ex.Message + DecodeString(121682));
            }
        }
    }
}
