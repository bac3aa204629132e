/*
 * Writes the document and its Netron graph to a binary file in format 2 using BinaryWriter. The
 * layout is a header string, three flags, four RGB colours, the font name and size, the fuzzy
 * flag, the shapes, then connections stored as shape indices. It ends with either the expert data
 * or an optional matrix block. The write order is the file layout, so reordering or adding writes
 * changes the format. Each failure is rethrown as a new Exception whose message gets a suffix
 * naming the stage that failed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace AhpCtrl.Document
{
    public partial class Doc
    {
        /// <summary>
        /// A null path throws before any state changes, but filePath and saveFormat are set before
        /// the file is opened, so they stay updated even when opening or writing fails.
        /// </summary>
        public void SaveFileV2(string filepathname,Netron.GraphLib.UI.GraphControl graph)
        {
            if (filepathname == null)
            {
                throw new Exception("文件路径为空");
            }
            this.filePath = filepathname;
            this.saveFormat = 2;
            FileStream fileStream = null;
            BinaryWriter binaryWriter = null;
            try
            {
                // FileMode.Create truncates an existing file, so a later failure leaves a partly
                // written file behind.
                fileStream = new FileStream(filepathname, FileMode.Create, FileAccess.Write);
                binaryWriter = new BinaryWriter(fileStream);                
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message + ",打开文件路径失败");
            }
            try
            {
                string version = UserConfig.HeaderText2;
                // BinaryWriter writes strings with a length prefix, so the reader needs no
                // terminator.
                binaryWriter.Write(version);
                binaryWriter.Write(this.encrypted);
                binaryWriter.Write(this.encryptedPwd);
                binaryWriter.Write(this.readonlyFlag);
                // Each colour channel is written as one byte, giving 12 bytes for the four
                // colours.
                binaryWriter.Write(topColor.R);
                binaryWriter.Write(topColor.G);
                binaryWriter.Write(topColor.B);
                binaryWriter.Write(midColor.R);
                binaryWriter.Write(midColor.G);
                binaryWriter.Write(midColor.B);
                binaryWriter.Write(bottomColor.R);
                binaryWriter.Write(bottomColor.G);
                binaryWriter.Write(bottomColor.B);
                binaryWriter.Write(textColor.R);
                binaryWriter.Write(textColor.G);
                binaryWriter.Write(textColor.B);
                binaryWriter.Write(this.fontText.Name);
                binaryWriter.Write(this.fontText.Size);
                binaryWriter.Write(this.isFuzzy);
                binaryWriter.Write(graph.Shapes.Count);
                for (int i = 0; i < graph.Shapes.Count; i++)
                {
                    binaryWriter.Write(graph.Shapes[i].Location.X);
                    binaryWriter.Write(graph.Shapes[i].Location.Y);
                    binaryWriter.Write(graph.Shapes[i].Width);
                    binaryWriter.Write(graph.Shapes[i].Height);
                    binaryWriter.Write(graph.Shapes[i].Text);
                    // Tag is cast to string, so a non-string Tag throws here and is caught by the
                    // outer handler.
                    binaryWriter.Write((string)graph.Shapes[i].Tag);
                    binaryWriter.Write(graph.Shapes[i].ShapeID);
                }
                binaryWriter.Write(graph.Connections.Count);
                for (int j = 0; j < graph.Connections.Count; j++)
                {
                    // A connection end is saved as the position of its owning shape in
                    // graph.Shapes, found by a linear scan comparing GetHashCode. For example, an
                    // end belonging to the third shape writes k = 2, and the first shape with a
                    // matching hash wins.
                    int hashCode = graph.Connections[j].From.BelongsTo.GetHashCode();
                    int k = 0;
                    while (k < graph.Shapes.Count && hashCode != graph.Shapes[k].GetHashCode())
                    {
                        k++;
                    }
                    // No matching shape closes the streams and throws; the outer catch then
                    // appends its own suffix to this message.
                    if (k >= graph.Shapes.Count)
                    {
                        binaryWriter.Close();
                        fileStream.Close();
                        throw new Exception("评价对象架构与因素集有不符之处,导致读取保存出错");
                    }
                    binaryWriter.Write(k);
                    binaryWriter.Write(graph.Connections[j].From.Name);

                    hashCode = graph.Connections[j].To.BelongsTo.GetHashCode();
                    int m = 0;
                    while (m < graph.Shapes.Count && hashCode != graph.Shapes[m].GetHashCode())
                    {
                        m++;
                    }
                    if (m >= graph.Shapes.Count)
                    {
                        binaryWriter.Close();
                        fileStream.Close();
                        throw new Exception("评价对象架构与因素集有不符之处,导致读取保存出错");
                    }
                    binaryWriter.Write(m);
                    binaryWriter.Write(graph.Connections[j].To.Name);
                }
                // After this flag comes either the expert data or a bool that says whether a
                // matrix block follows.
                binaryWriter.Write(this.isGroupDecision);
                if (this.isGroupDecision == true)
                {
                    binaryWriter.Write(this.ExpertNumber);
                    for (int n = 0; n < this.expertsArr.Count; n++)
                    {
                        // A null expert aborts the save, and the outer catch closes the streams.
                        if (this.expertsArr[n] == null)
                        {
                            throw new Exception("评价专家数据为空");
                        }
                        ((Expert)this.expertsArr[n]).WriteV2(binaryWriter);
                    }
                }
                else if (this.matrixs != null)
                {
                    binaryWriter.Write(true);
                    this.matrixs.WriteV2(binaryWriter);
                }
                else
                {
                    binaryWriter.Write(false);
                }
            }
            catch (Exception ex)
            {
                // Any write error closes both streams before rethrowing, so the file handle is not
                // left open.
                binaryWriter.Close();
                fileStream.Close();
                throw new Exception(ex.Message + ",写入文件数据出错");
            }
            try
            {
                // Closing the writer flushes its buffered data to the file.
                binaryWriter.Close();
                fileStream.Close();
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message + ",关闭流失败");
            }
        }
    }
}
