/*
 * Forwards single operations, one static method per call, to several targets: the XML DOM, Convert
 * parsing, BinaryReader and BinaryWriter, text streams, WinForms controls, the Netron graph
 * control, and the evaluation types JudgementMatrixs, Expert, AhpModel, ModelMatrices and
 * FuzzyExpert. No method keeps state or adds checks, so each one returns exactly what its callee
 * returns and throws exactly what its callee throws. The methods pair up along load and save
 * paths. XML and binary readers supply values to the shape and connection setters on a
 * GraphControl. Shape and connection getters supply values to BinaryWriter or XmlDocument writers.
 * The model, matrix and string helpers build JSON text that a StreamWriter writes out. Any
 * ordering between calls, such as reading fields in the order they were written, is up to the
 * caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Common;
using FuzzyComprehensiveEvaluation;
using System.Drawing;
using AhpCtrl.Document.json;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using DevComponents.DotNetBar;
using System.Collections;
using System.Xml.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace AhpCtrl.Document
{
    public partial class Doc
    {
        /// <summary>
        /// The indexer returns the first child element with this name, or null when there is none,
        /// so a caller reading an optional element must test the result before using it.
        /// </summary>
        internal static XmlNode GetElement(XmlNode node, string name)
        {
            return node[name];
        }

        /// <summary>
        /// InnerText joins the text of every descendant node, so an element with nested children
        /// yields all their texts run together, not only its own direct text.
        /// </summary>
        internal static string GetInnerText(XmlNode node)
        {
            return node.InnerText;
        }

        /// <summary>
        /// Attributes is null for node kinds that cannot carry attributes, such as text nodes; for
        /// elements it is a collection that may be empty.
        /// </summary>
        internal static XmlAttributeCollection GetAttributes(XmlNode node)
        {
            return node.Attributes;
        }

        /// <summary>
        /// Returns null when no attribute of that name exists; the lookup is case-sensitive.
        /// </summary>
        internal static XmlAttribute GetAttribute(XmlAttributeCollection attributes, string name)
        {
            return attributes[name];
        }

        /// <summary>
        /// Trim is an instance call, so a null text throws NullReferenceException here; it strips
        /// leading and trailing white space, turning " 12 " into "12".
        /// </summary>
        internal static string TrimText(string text)
        {
            return text.Trim();
        }

        /// <summary>
        /// Convert.ToBoolean returns false for null, accepts "True" or "false" in any letter case,
        /// and throws FormatException for other text such as "1" or "yes".
        /// </summary>
        internal static bool ToBoolean(string text)
        {
            return Convert.ToBoolean(text);
        }

        internal static void NewDiagram(Netron.GraphLib.UI.GraphControl control, bool askSave)
        {
            control.NewDiagram(askSave);
        }

        /// <summary>
        /// Value is null for element nodes and holds the text for attribute and text nodes, so pass
        /// the attribute itself, not the element that owns it.
        /// </summary>
        internal static string GetNodeValue(XmlNode node)
        {
            return node.Value;
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for null, throws FormatException for non-numeric text, and
        /// throws OverflowException beyond the Int32 range, for example "3000000000".
        /// </summary>
        internal static int ToInt32(string text)
        {
            return Convert.ToInt32(text);
        }

        internal static XmlNodeList GetChildNodes(XmlNode node)
        {
            return node.ChildNodes;
        }

        /// <summary>
        /// The XmlNodeList indexer returns null rather than throwing when the index is at or past
        /// Count, so a loop with a wrong bound yields null nodes instead of failing at once.
        /// </summary>
        internal static XmlNode GetNodeAt(XmlNodeList nodes, int index)
        {
            return nodes[index];
        }

        /// <summary>
        /// Convert.ToSingle parses with the current culture, so "1.5" is read differently, or
        /// fails, where the decimal separator is a comma; null gives 0.
        /// </summary>
        internal static float ToSingle(string text)
        {
            return Convert.ToSingle(text);
        }

        /// <summary>
        /// Same rules as ToInt32 but over the Int64 range; null gives 0.
        /// </summary>
        internal static long ToInt64(string text)
        {
            return Convert.ToInt64(text);
        }

        /// <summary>
        /// String == compares characters ordinally and accepts null, so two nulls are equal while
        /// null and "" are not.
        /// </summary>
        internal static bool StringEquals(string first, string second)
        {
            return first == second;
        }

        internal static string GetTopText()
        {
            return ItemsText.TopText;
        }

        internal static Netron.GraphLib.Shape AddBasicShape(Netron.GraphLib.UI.GraphControl control, Netron.GraphLib.BasicShapeType shapeType, string text, PointF location)
        {
            return control.AddBasicShape(shapeType, text, location);
        }

        internal static void SetShapeColor(Netron.GraphLib.Shape shape, Color color)
        {
            shape.ShapeColor = color;
        }

        internal static void SetTextColor(Netron.GraphLib.Entity entity, Color color)
        {
            entity.TextColor = color;
        }

        internal static void SetShapeFont(Netron.GraphLib.Shape shape, Font font)
        {
            shape.Font = font;
        }

        internal static void SetEntityText(Netron.GraphLib.Entity entity, string text)
        {
            entity.Text = text;
        }

        internal static void SetShapeComment(Netron.GraphLib.Entity entity, string comment)
        {
            entity.ShapeComment = comment;
        }

        internal static void SetShapeWidth(Netron.GraphLib.Shape shape, float width)
        {
            shape.Width = width;
        }

        internal static void SetShapeHeight(Netron.GraphLib.Shape shape, float height)
        {
            shape.Height = height;
        }

        internal static void SetShapeId(Netron.GraphLib.Shape shape, long id)
        {
            shape.ShapeID = id;
        }

        internal static void SetEntityTag(Netron.GraphLib.Entity entity, object tag)
        {
            // Tag is typed object, so whatever is stored here comes back from GetEntityTag as
            // object and must be cast to its real type.
            entity.Tag = tag;
        }

        internal static string GetMiddleText()
        {
            return ItemsText.MiddleText;
        }

        internal static string GetBottomText()
        {
            return ItemsText.BottomText;
        }

        internal static string GetLabelText()
        {
            return ItemsText.LabelText;
        }

        internal static Netron.GraphLib.ShapeCollection GetShapes(Netron.GraphLib.UI.GraphControl control)
        {
            return control.Shapes;
        }

        internal static Netron.GraphLib.Shape GetShapeAt(Netron.GraphLib.ShapeCollection shapes, int index)
        {
            return shapes[index];
        }

        internal static Netron.GraphLib.ConnectorCollection GetConnectors(Netron.GraphLib.Shape shape)
        {
            return shape.Connectors;
        }

        internal static Netron.GraphLib.Connector GetConnectorByName(Netron.GraphLib.ConnectorCollection connectors, string name)
        {
            // Connectors are found by name, and GetConnectorName returns that same name, so a
            // connection end can be described as an owner shape plus a connector name and found
            // again through this lookup.
            return connectors[name];
        }

        internal static Netron.GraphLib.Connection AddConnection(Netron.GraphLib.UI.GraphControl control, Netron.GraphLib.Connector from, Netron.GraphLib.Connector to, bool flag)
        {
            return control.AddConnection(from, to, flag);
        }

        internal static void SetLineEnd(Netron.GraphLib.Connection connection, Netron.GraphLib.ConnectionEnd lineEnd)
        {
            connection.LineEnd = lineEnd;
        }

        internal static void UpdateControl(Control control)
        {
            // Update immediately paints only regions that are already invalid, while Invalidate
            // only marks the whole control for a later paint; calling Invalidate and then Update
            // forces an immediate full repaint.
            control.Update();
        }

        internal static void InvalidateControl(Control control)
        {
            control.Invalidate();
        }

        internal static void ReadMatricesXml(JudgementMatrixs matrices, XmlDocument document)
        {
            matrices.ReadXml(document);
        }

        internal static string GetMoreExpertInAhpFile1()
        {
            return DocumenText.MoreExpertInAHPFile1;
        }

        internal static string GetMoreExpertInAhpFile2()
        {
            return DocumenText.MoreExpertInAHPFile2;
        }

        internal static string GetMoreExpertInAhpFile3()
        {
            return DocumenText.MoreExpertInAHPFile3;
        }

        internal static string ConcatStrings(string[] parts)
        {
            // string.Concat treats null elements as empty, so {"a", null, "b"} gives "ab"; a null
            // array throws ArgumentNullException.
            return string.Concat(parts);
        }

        internal static string GetBuySoftwareUrl()
        {
            return URLS.BuySoftware;
        }

        internal static bool ShowTrialEndMessageBox(IWin32Window owner, int value1, int value2, int value3, string text1, string text2, bool option)
        {
            return CommonUtils.ShowTrailEndMessageBox(owner, value1, value2, value3, text1, text2, option);
        }

        internal static void ReadExpertXml(Expert expert, XmlNode node)
        {
            expert.ReadXml(node);
        }

        internal static int AddToList(ArrayList list, object item)
        {
            // ArrayList.Add returns the zero-based index of the new item, which equals the list's
            // Count before the call.
            return list.Add(item);
        }

        internal static string GetExceptionMessage(Exception exception)
        {
            return exception.Message;
        }

        internal static string ConcatTwo(string first, string second)
        {
            return string.Concat(first, second);
        }

        /// <summary>
        /// ReadString expects a length prefix stored seven bits per byte, followed by the encoded
        /// characters, which is the layout WriteString produces; reading past the end throws
        /// EndOfStreamException.
        /// </summary>
        internal static string ReadString(BinaryReader reader)
        {
            return reader.ReadString();
        }

        /// <summary>
        /// Each fixed-size read consumes one byte for bool and byte, four bytes for float and int,
        /// and eight bytes for long; reads must follow the same types and order as the writes, or
        /// every later field shifts.
        /// </summary>
        internal static bool ReadBoolean(BinaryReader reader)
        {
            return reader.ReadBoolean();
        }

        internal static byte ReadByte(BinaryReader reader)
        {
            return reader.ReadByte();
        }

        internal static float ReadSingle(BinaryReader reader)
        {
            return reader.ReadSingle();
        }

        internal static int ReadInt32(BinaryReader reader)
        {
            return reader.ReadInt32();
        }

        internal static long ReadInt64(BinaryReader reader)
        {
            return reader.ReadInt64();
        }

        internal static void ReadMatrices(JudgementMatrixs matrices, BinaryReader reader, int version)
        {
            // The version number is passed through so JudgementMatrixs.Read can choose a layout;
            // the only matrix writer in this set is WriteMatricesV2.
            matrices.Read(reader, version);
        }

        internal static void ReadExpert(Expert expert, BinaryReader reader)
        {
            expert.Read(reader);
        }

        internal static void CloseReader(BinaryReader reader)
        {
            // Closing a BinaryReader created without leaveOpen also closes its underlying stream.
            reader.Close();
        }

        internal static void CloseStream(Stream stream)
        {
            stream.Close();
        }

        /// <summary>
        /// Each Write overload matches its Read counterpart in size and encoding: strings get a
        /// seven-bit length prefix, bool and byte take one byte, float and int four, long eight,
        /// all little-endian.
        /// </summary>
        internal static void WriteString(BinaryWriter writer, string value)
        {
            writer.Write(value);
        }

        internal static void WriteBoolean(BinaryWriter writer, bool value)
        {
            writer.Write(value);
        }

        internal static void WriteByte(BinaryWriter writer, byte value)
        {
            writer.Write(value);
        }

        /// <summary>
        /// Only the family name and size are exposed here; style has no getter in this set, so a
        /// font rebuilt from these two values gets the default style.
        /// </summary>
        internal static string GetFontName(Font font)
        {
            return font.Name;
        }

        internal static float GetFontSize(Font font)
        {
            return font.Size;
        }

        internal static void WriteSingle(BinaryWriter writer, float value)
        {
            writer.Write(value);
        }

        /// <summary>
        /// Works for any collection deriving from CollectionBase.
        /// </summary>
        internal static int GetCollectionCount(CollectionBase collection)
        {
            return collection.Count;
        }

        internal static void WriteInt32(BinaryWriter writer, int value)
        {
            writer.Write(value);
        }

        internal static PointF GetShapeLocation(Netron.GraphLib.Shape shape)
        {
            return shape.Location;
        }

        internal static float GetShapeWidth(Netron.GraphLib.Shape shape)
        {
            return shape.Width;
        }

        internal static float GetShapeHeight(Netron.GraphLib.Shape shape)
        {
            return shape.Height;
        }

        internal static string GetEntityText(Netron.GraphLib.Entity entity)
        {
            return entity.Text;
        }

        internal static object GetEntityTag(Netron.GraphLib.Entity entity)
        {
            return entity.Tag;
        }

        internal static long GetShapeId(Netron.GraphLib.Shape shape)
        {
            return shape.ShapeID;
        }

        internal static void WriteInt64(BinaryWriter writer, long value)
        {
            writer.Write(value);
        }

        internal static Netron.GraphLib.ConnectionCollection GetConnections(Netron.GraphLib.UI.GraphControl control)
        {
            return control.Connections;
        }

        /// <summary>
        /// The connection and its two ends come back typed as object, so callers must cast them to
        /// Connection and Connector before using GetConnectorOwner or GetConnectorName.
        /// </summary>
        internal static object GetConnectionAt(Netron.GraphLib.ConnectionCollection connections, int index)
        {
            return connections[index];
        }

        internal static object GetConnectionFrom(Netron.GraphLib.Connection connection)
        {
            return connection.From;
        }

        /// <summary>
        /// BelongsTo gives the shape that owns a connector, which links a connection end back to a
        /// shape and its id.
        /// </summary>
        internal static object GetConnectorOwner(Netron.GraphLib.Connector connector)
        {
            return connector.BelongsTo;
        }

        internal static void CloseWriter(BinaryWriter writer)
        {
            writer.Close();
        }

        internal static string GetConnectorName(Netron.GraphLib.Connector connector)
        {
            return connector.Name;
        }

        internal static object GetConnectionTo(Netron.GraphLib.Connection connection)
        {
            return connection.To;
        }

        internal static void WriteMatricesV2(JudgementMatrixs matrices, BinaryWriter writer)
        {
            matrices.WriteV2(writer);
        }

        /// <summary>
        /// The ArrayList indexer throws ArgumentOutOfRangeException for an index below zero or at
        /// or past Count, unlike the XmlNodeList indexer above.
        /// </summary>
        internal static object GetListItem(ArrayList list, int index)
        {
            return list[index];
        }

        internal static void WriteExpertV2(Expert expert, BinaryWriter writer)
        {
            expert.WriteV2(writer);
        }

        /// <summary>
        /// Setting InnerText replaces all existing children of the node with a single text node and
        /// escapes markup characters.
        /// </summary>
        internal static void SetInnerText(XmlNode node, string text)
        {
            node.InnerText = text;
        }

        internal static XmlElement CreateElement(XmlDocument document, string name)
        {
            return document.CreateElement(name);
        }

        internal static XmlAttribute CreateAttribute(XmlDocument document, string name)
        {
            return document.CreateAttribute(name);
        }

        /// <summary>
        /// Value can be set on attributes and text nodes; setting it on an element throws
        /// InvalidOperationException.
        /// </summary>
        internal static void SetNodeValue(XmlNode node, string value)
        {
            node.Value = value;
        }

        /// <summary>
        /// An attribute with the same name as one already present replaces it; the attribute must
        /// belong to the same XmlDocument, which CreateAttribute ensures.
        /// </summary>
        internal static XmlAttribute AppendAttribute(XmlAttributeCollection attributes, XmlAttribute attribute)
        {
            return attributes.Append(attribute);
        }

        /// <summary>
        /// The child must come from the same document, and the call throws if the child is an
        /// ancestor of the parent; the returned node is the child that was added.
        /// </summary>
        internal static XmlNode AppendChild(XmlNode parent, XmlNode child)
        {
            return parent.AppendChild(child);
        }

        internal static string GetShapeComment(Netron.GraphLib.Entity entity)
        {
            return entity.ShapeComment;
        }

        /// <summary>
        /// The output encoding follows the TextWriter's own encoding.
        /// </summary>
        internal static void SaveXmlToTextWriter(XmlDocument document, TextWriter writer)
        {
            document.Save(writer);
        }

        internal static void WriteExpertXml(Expert expert, XmlDocument document)
        {
            expert.WriteXml(document);
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle back into its Type; a default handle gives null.
        /// </summary>
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Creates the file or overwrites an existing one.
        /// </summary>
        internal static void SaveXmlToFile(XmlDocument document, string fileName)
        {
            document.Save(fileName);
        }

        internal static void SetFormatting(XmlTextWriter writer, System.Xml.Formatting formatting)
        {
            // Formatting must be set before SaveXmlToWriter uses the writer; Indented puts each
            // element on its own indented line.
            writer.Formatting = formatting;
        }

        internal static void SaveXmlToWriter(XmlDocument document, XmlWriter writer)
        {
            document.Save(writer);
        }

        internal static Encoding GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        /// <summary>
        /// Setting Position on a stream that cannot seek throws NotSupportedException; ReadToEnd
        /// starts at the current position, so a stream just written to must be moved back, for
        /// example to 0, before its text can be read.
        /// </summary>
        internal static void SetStreamPosition(Stream stream, long position)
        {
            stream.Position = position;
        }

        internal static string ReadToEnd(TextReader reader)
        {
            return reader.ReadToEnd();
        }

        internal static void CloseTextReader(TextReader reader)
        {
            reader.Close();
        }

        /// <summary>
        /// Shape coordinates are floats, while AddModelElement takes ints, so these values must be
        /// converted, losing any fraction.
        /// </summary>
        internal static float GetShapeX(Netron.GraphLib.Shape shape)
        {
            return shape.X;
        }

        internal static float GetShapeY(Netron.GraphLib.Shape shape)
        {
            return shape.Y;
        }

        internal static void AddModelElement(AhpModel model, long id, string text1, string text2, string text3, int x, int y, int width, int height)
        {
            model.AddElement(id, text1, text2, text3, x, y, width, height);
        }

        internal static void AddModelConnection(AhpModel model, long from, long to)
        {
            model.AddConnection(from, to);
        }

        internal static object GetMatrixAt(JudgementMatrixs matrices, int index)
        {
            return matrices[index];
        }

        /// <summary>
        /// The fuzzy and non-fuzzy getters return object, so the result must be cast to
        /// NoFuzzyMatrix or FuzzyMatrix before AddNoFuzzyMatrix or AddFuzzyMatrix will accept it.
        /// </summary>
        internal static object GetMatrixDataNoFuzzy(JudgementMatrix matrix)
        {
            return matrix.GetMatrixDataNoFuzzy();
        }

        internal static void AddNoFuzzyMatrix(ModelMatrices matrices, NoFuzzyMatrix matrix)
        {
            matrices.AddMatrix(matrix);
        }

        /// <summary>
        /// MatrixsCount is the bound for the index passed to GetMatrixAt, which also returns
        /// object.
        /// </summary>
        internal static int GetMatrixCount(JudgementMatrixs matrices)
        {
            return matrices.MatrixsCount;
        }

        /// <summary>
        /// Both JSON getters return object while WriteText takes a string, so their result must be
        /// converted or cast first.
        /// </summary>
        internal static object GetModelJson(AhpModel model)
        {
            return model.GetJsonString();
        }

        internal static object GetMatricesJson(ModelMatrices matrices)
        {
            return matrices.GetJsonString();
        }

        internal static int GetStringLength(string text)
        {
            return text.Length;
        }

        /// <summary>
        /// Substring throws ArgumentOutOfRangeException when start plus length exceeds the string's
        /// length, so a final piece must use the remaining length; on a ten-character string that
        /// is start 8, length 2.
        /// </summary>
        internal static string Substring(string text, int start, int length)
        {
            return text.Substring(start, length);
        }

        /// <summary>
        /// Both Append overloads return the same builder, so calls can be chained without
        /// reassigning.
        /// </summary>
        internal static StringBuilder AppendString(StringBuilder builder, string text)
        {
            return builder.Append(text);
        }

        internal static StringBuilder AppendChar(StringBuilder builder, char character)
        {
            return builder.Append(character);
        }

        internal static StreamWriter CreateTextFile(string path)
        {
            // File.CreateText creates the file or truncates an existing one, and writes UTF-8
            // without a byte-order mark; text stays buffered until CloseTextWriter flushes it.
            return File.CreateText(path);
        }

        internal static void WriteText(TextWriter writer, string text)
        {
            writer.Write(text);
        }

        internal static void CloseTextWriter(TextWriter writer)
        {
            writer.Close();
        }

        internal static object GetMatrixDataFuzzy(JudgementMatrix matrix)
        {
            return matrix.GetMatrixDataFuzzy();
        }

        internal static void AddFuzzyMatrix(FuzzyExpert expert, FuzzyMatrix matrix)
        {
            expert.AddMatrix(matrix);
        }
    }
}
