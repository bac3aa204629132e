/*
 * Turns the current model settings and the shapes and connections of a graph control into an XML
 * document, then writes it to the given path. It starts from the template text in
 * SaveFileXmlRelate.FileHead and fills that template's existing elements with title, mode, colour
 * and font values. It then appends the model id, the shape list, the link list, a flag, the
 * description and the optional model image. Links must be written after the shapes because each
 * link end is stored as an index into the shape order. The method also updates currentFilePath,
 * fileState, modelId and isNewModelId on the Doc instance.
 */
using System;
using System.Drawing;
using System.Xml;

namespace AhpCtrl.Document
{
    public partial class Doc
    {
        public void SaveAhpModelDataFile(string filepathname, Netron.GraphLib.UI.GraphControl graph, string expertName = "", string sendToEmail = "", string bkgndTxt = "", bool isSaveModelImg = true)
        {
            // Only null is rejected here; an empty string is not checked and goes on to doc.Save.
            if (filepathname == null)
                throw new Exception("File path is empty!");
            // The path and state are set before anything is built, so they keep these values even
            // when building or saving throws below.
            currentFilePath = filepathname;
            fileState = 4;

            //创建一个空的XML文档对象
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // The SelectSingleNode calls below expect the template to already hold the AHP root
            // and its child elements; a missing child gives null, and that NullReferenceException
            // is thrown unwrapped because it is outside the try block.
            doc.LoadXml(SaveFileXmlRelate.FileHead);

            System.Xml.XmlNode rootNode = doc.SelectSingleNode("AHP");

            System.Xml.XmlNode idNode = doc.CreateElement("AHP.Hikm5ec6Xy");
            // A new id is made only when the flag is set; it is then cleared, so later saves of
            // the same model reuse this id.
            if (isNewModelId)
            {
                modelId = Guid.NewGuid().ToString();
                isNewModelId = false;
            }
            idNode.InnerText = modelId;
            rootNode.AppendChild(idNode);

            rootNode.SelectSingleNode("AHP.CalcMode").InnerText = calcMode.ToString();
            rootNode.SelectSingleNode("AHP.ModelTitle").InnerText = modelTitle;
            rootNode.SelectSingleNode("AHP.LayoutMode").InnerText = layoutMode.ToString();
            // Each colour is written as three decimal components with no alpha, for example R=255,
            // G=128, B=0 gives "255", "128" and "0".
            rootNode.SelectSingleNode("AHP.NodeColorR").InnerText = nodeColor.R.ToString();
            rootNode.SelectSingleNode("AHP.NodeColorG").InnerText = nodeColor.G.ToString();
            rootNode.SelectSingleNode("AHP.NodeColorB").InnerText = nodeColor.B.ToString();
            rootNode.SelectSingleNode("AHP.LineColorR").InnerText = lineColor.R.ToString();
            rootNode.SelectSingleNode("AHP.LineColorG").InnerText = lineColor.G.ToString();
            rootNode.SelectSingleNode("AHP.LineColorB").InnerText = lineColor.B.ToString();
            rootNode.SelectSingleNode("AHP.TextColorR").InnerText = textColor.R.ToString();
            rootNode.SelectSingleNode("AHP.TextColorG").InnerText = textColor.G.ToString();
            rootNode.SelectSingleNode("AHP.TextColorB").InnerText = textColor.B.ToString();
            rootNode.SelectSingleNode("AHP.BackColorR").InnerText = backColor.R.ToString();
            rootNode.SelectSingleNode("AHP.BackColorG").InnerText = backColor.G.ToString();
            rootNode.SelectSingleNode("AHP.BackColorB").InnerText = backColor.B.ToString();
            rootNode.SelectSingleNode("AHP.FontName").InnerText = textFont.Name;
            // Size is a float formatted with the current culture, so 10.5 can be written as "10,5"
            // where the comma is the decimal separator, and a reader must parse it the same way.
            rootNode.SelectSingleNode("AHP.FontSize").InnerText = textFont.Size.ToString();

            // From here on, any exception, including the explicit ones thrown below, is caught and
            // rethrown with the original ex.ToString() text prepended.
            try
            {
                XmlElement emFileDataNode = null;
                XmlAttribute attr = null;
                System.Xml.XmlNode parentNode = doc.SelectSingleNode("AHP");

                emFileDataNode = doc.CreateElement("AHP.ShowParameters");
                emFileDataNode.InnerText = ShowParameters.ToString();
                parentNode.AppendChild(emFileDataNode);

                emFileDataNode = doc.CreateElement("AHP.emFileData");
                // The length attribute holds the shape count, and the AHP.emFileWrapper children
                // follow in Shapes order; that order gives the indices that the link elements
                // refer to.
                attr = doc.CreateAttribute("AHP.emFileDataLength");
                attr.Value = graph.Shapes.Count.ToString();
                emFileDataNode.Attributes.Append(attr);
                parentNode.AppendChild(emFileDataNode);
                // New wrappers are nested under the container from here on, until parentNode is
                // reset to the root after the loop.
                parentNode = emFileDataNode;
                for (int i = 0; i < graph.Shapes.Count; i++)
                {
                    Netron.GraphLib.Shape shape = graph.Shapes[i];
                    emFileDataNode = doc.CreateElement("AHP.emFileWrapper");

                    attr = doc.CreateAttribute("AHP.Left");
                    PointF point = shape.Location;
                    attr.Value = point.X.ToString();
                    emFileDataNode.Attributes.Append(attr);

                    attr = doc.CreateAttribute("AHP.Top");
                    point = shape.Location;
                    attr.Value = point.Y.ToString();
                    emFileDataNode.Attributes.Append(attr);

                    attr = doc.CreateAttribute("AHP.Width");
                    attr.Value = shape.Width.ToString();
                    emFileDataNode.Attributes.Append(attr);

                    attr = doc.CreateAttribute("AHP.Height");
                    attr.Value = shape.Height.ToString();
                    emFileDataNode.Attributes.Append(attr);

                    attr = doc.CreateAttribute("AHP.ShapeColor");
                    // ColorTranslator.ToHtml gives a name such as "Red" for known colours and
                    // "#RRGGBB" otherwise; alpha is not kept.
                    attr.Value = ColorTranslator.ToHtml(shape.ShapeColor);
                    emFileDataNode.Attributes.Append(attr);

                    attr = doc.CreateAttribute("AHP.TextColor");
                    attr.Value = ColorTranslator.ToHtml(shape.TextColor);
                    emFileDataNode.Attributes.Append(attr);

                    attr = doc.CreateAttribute("AHP.emFileName");
                    // A Tag that is not a string makes this cast throw, and that exception is
                    // wrapped by the catch below.
                    attr.Value = (string)shape.Tag;
                    emFileDataNode.Attributes.Append(attr);

                    attr = doc.CreateAttribute("AHP.emFileId");
                    attr.Value = shape.UID.ToString();
                    emFileDataNode.Attributes.Append(attr);

                    parentNode.AppendChild(emFileDataNode);
                }

                parentNode = doc.SelectSingleNode("AHP");
                emFileDataNode = doc.CreateElement("AHP.linkData");
                attr = doc.CreateAttribute("AHP.linkDataLength");
                attr.Value = graph.Connections.Count.ToString();
                emFileDataNode.Attributes.Append(attr);
                parentNode.AppendChild(emFileDataNode);
                parentNode = emFileDataNode;
                for (int i = 0; i < graph.Connections.Count; i++)
                {
                    Netron.GraphLib.Connection link = graph.Connections[i];
                    emFileDataNode = doc.CreateElement("AHP.emLinkWrapper");

                    // The shape owning the link's start connector is found by a linear scan that
                    // compares hash codes, and its position k is stored; a link leaving the third
                    // shape gives emLinkFromIndex "2".
                    int embddingHash = link.From.BelongsTo.GetHashCode();
                    int k = 0;
                    for (; k < graph.Shapes.Count; k++)
                    {
                        if (embddingHash == graph.Shapes[k].GetHashCode())
                            break;
                    }
                    // If no shape matches, the scan ends with k equal to the count and the save is
                    // aborted.
                    if (k >= graph.Shapes.Count)
                        throw new Exception("Link start node not found in the model!");
                    attr = doc.CreateAttribute("AHP.emLinkFromIndex");
                    attr.Value = k.ToString();
                    emFileDataNode.Attributes.Append(attr);
                    attr = doc.CreateAttribute("AHP.emLinkSlctObj0");
                    // The connector name is stored with the index so that the specific connector
                    // on that shape is recorded.
                    attr.Value = link.From.Name;
                    emFileDataNode.Attributes.Append(attr);

                    // The end connector's shape is found with the same scan and stored as
                    // emLinkToIndex.
                    embddingHash = link.To.BelongsTo.GetHashCode();
                    k = 0;
                    for (; k < graph.Shapes.Count; k++)
                    {
                        if (embddingHash == graph.Shapes[k].GetHashCode())
                            break;
                    }
                    if (k >= graph.Shapes.Count)
                        throw new Exception("Link start node not found in the model!");
                    attr = doc.CreateAttribute("AHP.emLinkToIndex");
                    attr.Value = k.ToString();
                    emFileDataNode.Attributes.Append(attr);
                    attr = doc.CreateAttribute("AHP.emLinkSlctObj1");
                    attr.Value = link.To.Name;
                    emFileDataNode.Attributes.Append(attr);

                    parentNode.AppendChild(emFileDataNode);
                }

                // This flag is never changed, so the element is always written as False.
                bool visualAndLinkageFuzzyEnable = false;
                parentNode = doc.SelectSingleNode("AHP");
                emFileDataNode = doc.CreateElement("AHP.VisualAndLinkageFuzzyEnable");
                emFileDataNode.InnerText = visualAndLinkageFuzzyEnable.ToString();
                parentNode.AppendChild(emFileDataNode);

                // A null Description stops the save here, before the version element or the image
                // is added, and the file is not written.
                if (Description == null)
                    throw new Exception("\nGenerator XML File Comment Error，Checkÿ!xmlFile!ÿreference！");
                emFileDataNode = doc.CreateElement("AHP.descriptionVersion");
                emFileDataNode.InnerText = "1";
                parentNode.AppendChild(emFileDataNode);

                // Description adds its own content to the document.
                Description.WriteXml(doc, false);

                // The image container is created with empty length and data children first; both
                // are filled once the image string is ready.
                parentNode = doc.CreateElement("AHP.modelImage");
                doc.SelectSingleNode("AHP").AppendChild(parentNode);
                emFileDataNode = doc.CreateElement("AHP.modelImageLength");
                parentNode.AppendChild(emFileDataNode);
                emFileDataNode = doc.CreateElement("AHP.modelImageData");
                parentNode.AppendChild(emFileDataNode);

                long length = 0L;
                // When isSaveModelImg is false, no image is produced, so the data is an empty
                // string and the length stays 0.
                string base64Img = isSaveModelImg ? ModelPicToBase64(out length, graph, false) : "";
                doc.SelectSingleNode("AHP").SelectSingleNode("AHP.modelImage").SelectSingleNode("AHP.modelImageLength").InnerText = length.ToString();
                doc.SelectSingleNode("AHP").SelectSingleNode("AHP.modelImage").SelectSingleNode("AHP.modelImageData").InnerText = base64Img;
            }
            catch (System.Exception ex)
            {
                // The wrapped message keeps the original exception's type, message and stack trace
                // as text.
                throw (new System.Exception(ex.ToString() + "\nGenerator XML File Comment Error，Checkÿ!xmlFile!ÿreference！"));
            }
            try
            {
                // This is reached only after the whole document has been built, so a failure above
                // means this method does not write the file.
                doc.Save(filepathname);
            }
            catch (System.Exception ex)
            {
                // Errors from writing, such as an invalid path or missing permission, are wrapped
                // with a separate fixed message.
                throw (new System.Exception(ex.ToString() + "\nSave to XML File Comment Error，Check FilePath and FileName!ÿOperation not allowed on the path"));
            }
        }
    }
}
