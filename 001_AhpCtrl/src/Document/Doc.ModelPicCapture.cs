/*
 * Recreates the nodes and links of one graph control on another, and turns a control into a PNG
 * image returned as a byte array or a base64 string. It can also read a base64 picture back out of
 * a saved XML model file. The capture methods write a temporary PNG named by the current tick
 * count under Config.AppPath\Temp through CaptureCtrl or CaptureCtrlSmallImage, read the whole
 * file back, then remove it with delFile. The two GetModelPic overloads that take a file path skip
 * the capture step and decode the Captures/Capture/PicBase64 element instead.
 */
using ExportData;
using Netron.GraphLib;
using Netron.GraphLib.Shapes;
using Netron.GraphLib.UI;
using NPOI.SS.UserModel;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace AhpCtrl.Document
{
    public partial class Doc
    {
        /// <summary>
        /// 拷贝图形
        /// </summary>
        public void CopyGraphicShapesAndConns(GraphControl source, GraphControl target, bool showTopScore = false)
        {
            // The grid is hidden and the zoom is copied so the target draws at the same scale as
            // the source before any shapes are placed.
            target.ShowGrid = false;
            target.Zoom = source.Zoom;
            // These scratch values are overwritten for every node at the top of the loop body.
            PointF location = new PointF(0f, 0f);
            float width = 0f;
            float height = 0f;
            string text = "";
            string shapeKey = "";
            long tag = -1L;

            //复制节点
            for (int i = 0; i < source.Nodes.Count; i++)
            {
                // Position, size, text, Tag and the Path key are read from each source node, and
                // Path decides which branch rebuilds the shape.
                location.X = source.Nodes[i].Location.X;
                location.Y = source.Nodes[i].Location.Y;
                width = source.Nodes[i].Width;
                height = source.Nodes[i].Height;
                text = source.Nodes[i].Text;
                shapeKey = source.Nodes[i].Path;
                tag = source.Nodes[i].Tag;

                // Only four Path values are recognised, and a node with any other Path is not
                // added. The connection loop below uses source indices directly in target.Nodes,
                // so it assumes the target starts empty and every node matched one of these
                // branches.
                if (shapeKey == "ExportData.RoundedRectangleCaption")
                {
                    // Colours come from Doc fields and every shape shares shapeFont. Only this
                    // branch uses the showTopScore argument, while the cross mark and rectangle
                    // branches always set it to true.
                    Shape shape = target.AddNode(BasicShapeType.RoundedRectangle, new RoundedRectangle(), location);
                    shape.BackgroundBrushColor = uXVmOfYte9;
                    shape.BorderBrushColor = zV1mHSkvCG;
                    shape.Font = shapeFont;
                    shape.Text = text;
                    shape.Width = width;
                    shape.Height = height;
                    shape.Tag = tag;
                    shape.ShowTopScore = showTopScore;
                    // Path is set again on the new shape so that copying this target later takes
                    // the same branch.
                    shape.Path = "ExportData.RoundedRectangleCaption";
                }
                else if (shapeKey == "ExportData.CrossMarkCaption")
                {
                    Shape shape = target.AddNode(BasicShapeType.CrossMark, new CrossMark(), location);
                    shape.BackgroundBrushColor = RnumIhF23N;
                    shape.BorderBrushColor = HpVm6bvRCf;
                    shape.Font = shapeFont;
                    shape.Text = text;
                    shape.Width = width;
                    shape.Height = height;
                    shape.Tag = tag;
                    shape.ShowTopScore = true;
                    shape.Path = "ExportData.CrossMarkCaption";
                }
                else if (shapeKey == "ExportData.RectangleCaption")
                {
                    Shape shape = target.AddNode(BasicShapeType.Rectangle, new Netron.GraphLib.Shapes.Rectangle(), location);
                    shape.BackgroundBrushColor = hr4mdC6XR6;
                    shape.BorderBrushColor = GZsmGtKpk6;
                    shape.Font = shapeFont;
                    shape.Text = text;
                    shape.Width = width;
                    shape.Height = height;
                    shape.Tag = tag;
                    shape.ShowTopScore = true;
                    shape.Path = "ExportData.RectangleCaption";
                }
                else if (shapeKey == "ExportData.EllipseCaption")
                {
                    // Unlike the other branches, the ellipse gets no border colour and its
                    // ShowTopScore is left unset.
                    Shape shape = target.AddNode(BasicShapeType.Ellipse, new Ellipse(), location);
                    shape.BackgroundBrushColor = IxRm1P6ZXT;
                    shape.Font = shapeFont;
                    shape.Text = text;
                    shape.Width = width;
                    shape.Height = height;
                    shape.Tag = tag;
                    shape.Path = "ExportData.EllipseCaption";
                }
            }

            //复制连接线
            int connectionCount = source.Connections.Count;
            // Each link is rebuilt by finding the positions of its two end nodes in source.Nodes
            // and then using the same positions in target.Nodes.
            for (int i = 0; i < connectionCount; i++)
            {
                // The owning shape of the start connector is matched against each source node by
                // hash code in a linear scan. For example, if it belongs to the third node,
                // fromIndex stops at 2.
                int nodeHash = source.Connections[i].From.BelongsTo.GetHashCode();
                int fromIndex = 0;
                while (fromIndex < source.Nodes.Count && nodeHash != source.Nodes[fromIndex].GetHashCode())
                {
                    fromIndex++;
                }
                // When no node matches, the scan runs past the end and an exception is thrown, and
                // links already added to the target stay in place.
                if (fromIndex >= source.Nodes.Count)
                {
                    throw new Exception("错误");
                }
                string fromName = source.Connections[i].From.Name;

                nodeHash = source.Connections[i].To.BelongsTo.GetHashCode();
                int toIndex = 0;
                while (toIndex < source.Nodes.Count && nodeHash != source.Nodes[toIndex].GetHashCode())
                {
                    toIndex++;
                }
                if (toIndex >= source.Nodes.Count)
                {
                    throw new Exception("错误");
                }
                string toName = source.Connections[i].To.Name;

                // Connectors are found by name on the target nodes, so the rebuilt shapes must
                // expose the same connector names as the source shapes.
                Connection connection = target.AddConnection(target.Nodes[fromIndex].Connectors[fromName], target.Nodes[toIndex].Connectors[toName], false);
                connection.LineEnd = connectionLineEnd;
            }

            // Invalidate followed by Update forces the target to repaint right away.
            target.Invalidate();
            target.Update();
        }

        /// <summary>
        /// 生成模型图
        /// </summary>
        /// <param name="size"></param>
        /// <param name="graph"></param>
        /// <returns></returns>
        public byte[] ModelPic(out long size, GraphControl graph)
        {
            long modelPicSize = 0;
            byte[] modelPic = null;
            string path;
            // The file name is the current tick count, and the Temp folder under the application
            // path must already exist.
            path = Config.AppPath + @"\Temp\" + DateTime.Now.Ticks + ".png";
            // If the capture fails, path becomes null and the FileStream constructor throws. The
            // catch below then reports this as the same "写入失败!" exception as a failed read.
            if (!CaptureCtrl(path, graph))
            {
                path = null;
            }

            try
            {
                // The whole file is loaded into memory, and the (int) cast limits it to sizes that
                // fit in an int.
                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    modelPicSize = fileStream.Length;
                    // This array is replaced by the one ReadBytes returns.
                    modelPic = new byte[modelPicSize];
                    modelPic = (binaryReader.ReadBytes((int)modelPicSize));

                    // 关闭此文件阅读器
                    binaryReader.Close();
                    fileStream.Close();
                }
            }
            catch
            {
                // The temporary file is removed on both the failure path and the success path. If
                // that deletion throws, delFile's exception takes the place of this one.
                delFile(path);
                size = -1;
                throw new Exception("写入失败!");
            }
            delFile(path);
            size = modelPicSize;
            return modelPic;
        }

        /// <summary>
        /// 生成图片
        /// </summary>
        /// <param name="graph"></param>
        /// <returns></returns>
        public Image GetModelPic(GraphControl graph)
        {
            try
            {
                // Any exception from the screenshot becomes a null result, so callers must check
                // for null.
                return ScreenShotControlAsDrawImage(graph);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 模型图转化为base64字符串
        /// </summary>
        /// <param name="size"></param>
        /// <param name="graph"></param>
        /// <param name="smallImage">小图片转换</param>
        /// <returns></returns>
        public string ModelPicToBase64(out long size, GraphControl graph, Boolean smallImage = false)
        {
            string modelPic = "";
            long modelPicSize;

            string path;
            modelPicSize = 0;
            path = Config.AppPath + @"\Temp\" + DateTime.Now.Ticks + ".png";
            // smallImage chooses the capture helper; after that the steps match ModelPic, except
            // the bytes are returned as base64.
            if (smallImage)
            {
                if (!CaptureCtrlSmallImage(path, graph))
                {
                    path = null;
                }
            }
            else if (!CaptureCtrl(path, graph))
            {
                path = null;
            }
            try
            {
                using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    BinaryReader binaryReader = new BinaryReader(fileStream);
                    modelPicSize = fileStream.Length;
                    // The base64 text is produced from the bytes read here, and size reports the
                    // file length in bytes, not the string length.
                    modelPic = (System.Convert.ToBase64String(binaryReader.ReadBytes((int)modelPicSize)));

                    // 关闭此文件阅读器
                    binaryReader.Close();
                    fileStream.Close();
                }
            }
            catch
            {
                delFile(path);
                size = -1;
                throw new Exception("写入失败!");
            }
            delFile(path);
            size = modelPicSize;
            return modelPic;
        }

        /// <summary>
        /// Returns true only when ctrl is not null and both calls finish without throwing. Any
        /// exception is swallowed and reported as false.
        /// </summary>
        private bool CaptureCtrl(string path, GraphControl ctrl)
        {
            if (ctrl != null)
            {
                try
                {
                    // destroy is true when the b7SRX9UQe8 field is zero and is passed straight on
                    // to the capture call.
                    var destroy = b7SRX9UQe8 == 0;
                    AssistantDocCom.Ahp2Com(ctrl);
                    // Passing 80 here rather than 20 is the only difference from
                    // CaptureCtrlSmallImage.
                    Graphic.ChangeRandNSetCaptureCtrl(ctrl, path, true, destroy, 80);
                }
                catch
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        private bool CaptureCtrlSmallImage(string path, GraphControl ctrl)
        {
            if (ctrl != null)
            {
                try
                {
                    var destroy = b7SRX9UQe8 == 0;
                    AssistantDocCom.Ahp2Com(ctrl);
                    Graphic.ChangeRandNSetCaptureCtrl(ctrl, path, true, destroy, 20);
                }
                catch
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null path is ignored, which lets the capture methods call this after a failed capture.
        /// Any error from File.Delete is replaced by a generic exception without the original
        /// details.
        /// </summary>
        private void delFile(string path)
        {
            if (path != null)
            {
                try
                {
                    File.Delete(path);
                }
                catch
                {
                    throw new Exception("文件删除出错！");
                }
            }
        }

        /// <summary>
        /// 生成模型图
        /// </summary>
        /// <param name="ahpFilePathName"></param>
        /// <param name="savePath"></param>
        /// <returns></returns>
        public string GetModelPic(string ahpFilePathName, string savePath)
        {
            // Despite its name, path holds the base64 text read from the model file, not a file
            // path.
            string path = "";
            string picPath;
            XmlDocument xmlDoc;
            try
            {
                xmlDoc = new XmlDocument();
                // With XmlResolver set to null, external DTDs and entities are not fetched while
                // the model file loads.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ahpFilePathName);
                // Only the first matching Capture element is read. If it is missing,
                // SelectSingleNode returns null and the InnerText access throws.
                path = xmlDoc.DocumentElement.SelectSingleNode("Captures/Capture/PicBase64").InnerText;
                // The Temp folder under savePath must exist, and FileMode.CreateNew throws if a
                // file with the same tick-based name already exists.
                picPath = savePath + @"\Temp\" + DateTime.Now.Ticks + ".png";
                using (FileStream fileStream = new FileStream(picPath, FileMode.CreateNew))
                {
                    BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                    binaryWriter.Write(System.Convert.FromBase64String(path));
                    binaryWriter.Close();
                    fileStream.Close();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return picPath;
        }

        /// <summary>
        /// 生成模型图
        /// </summary>
        /// <param name="ahpFilePathName"></param>
        /// <returns></returns>
        public System.IO.MemoryStream GetModelPic(string ahpFilePathName)
        {
            string path;
            XmlDocument xmlDoc;
            MemoryStream ms = null;
            try
            {
                xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ahpFilePathName);
                path = xmlDoc.DocumentElement.SelectSingleNode("Captures/Capture/PicBase64").InnerText;
                // The stream wraps the decoded bytes directly, and the caller owns it and disposes
                // it.
                ms = new System.IO.MemoryStream(System.Convert.FromBase64String(path));
            }
            catch (Exception exception)
            {
                throw exception;
            }
            return ms;
        }
    }
}
