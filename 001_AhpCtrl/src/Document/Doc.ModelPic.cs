using System;
using System.IO;
using Netron.GraphLib;
using Netron.GraphLib.UI;

namespace AhpCtrl.Document
{
    /// <summary>
    /// 模型图的拷贝与图片：本版本的形状(Tag 为 NodeTag，形状类型同 OpenFileTxt)
    /// </summary>
    public partial class Doc
    {
        /// <summary>
        /// 拷贝图形
        /// </summary>
        public void CopyGraphicShapesAndConns(GraphControl source, GraphControl target, bool showTopScore = false)
        {
            target.NewDiagram(false);
            target.ShowGrid = false;
            target.Zoom = source.Zoom;
            foreach (Shape s in source.Shapes)
            {
                BasicShapeType shapeType = BasicShapeType.Hexagon;
                if (NodeTag.Top.Equals(s.Tag))
                    shapeType = BasicShapeType.Rectangle;
                else if (NodeTag.Middle.Equals(s.Tag))
                    shapeType = BasicShapeType.Ellipse;
                else if (NodeTag.Bottom.Equals(s.Tag))
                    shapeType = BasicShapeType.Diamond;
                Shape shape = target.AddBasicShape(shapeType, s.Path, s.Location);
                shape.ShapeColor = s.ShapeColor;
                shape.LineColor = s.LineColor;
                shape.TextColor = s.TextColor;
                shape.Font = s.Font;
                shape.Text = s.Text;
                shape.Width = s.Width;
                shape.Height = s.Height;
                shape.ShapeID = s.ShapeID;
                shape.Tag = s.Tag;
                shape.WeightText = s.WeightText;
                shape.ShowTopScore = showTopScore || s.ShowTopScore;
            }
            foreach (Connection c in source.Connections)
            {
                int fromIndex = source.Shapes.IndexOf(c.From.BelongsTo);
                int toIndex = source.Shapes.IndexOf(c.To.BelongsTo);
                if (fromIndex < 0 || toIndex < 0)
                {
                    throw new Exception("错误");
                }
                target.AddConnection(target.Shapes[fromIndex].Connectors[c.From.Name], target.Shapes[toIndex].Connectors[c.To.Name], false).LineEnd = c.LineEnd;
            }
            target.Invalidate();
        }

        /// <summary>
        /// 模型图转化为base64字符串(PNG)
        /// </summary>
        /// <param name="size">图片的字节数</param>
        /// <param name="graph"></param>
        /// <param name="smallImage">小图片(按 1/4 缩放)</param>
        public string ModelPicToBase64(out long size, GraphControl graph, Boolean smallImage = false)
        {
            string path = Path.Combine(Path.GetTempPath(), DateTime.Now.Ticks + ".png");
            float zoom = graph.Zoom;
            try
            {
                if (smallImage)
                    graph.Zoom = zoom / 4;
                graph.ExportGraphToPng(path, true, true, 80);
                byte[] pic = File.ReadAllBytes(path);
                size = pic.Length;
                return Convert.ToBase64String(pic);
            }
            catch
            {
                size = -1;
                throw new Exception("写入失败!");
            }
            finally
            {
                graph.Zoom = zoom;
                File.Delete(path);
            }
        }
    }
}
