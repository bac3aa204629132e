// Stand-in for Netron.GraphLib.UI.GraphControl: a diagram canvas that holds, draws, selects and moves shapes
// and their connections, and saves the picture to a file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Netron.GraphLib.UI
{
    public class GraphControl : ScrollableControl
    {
        private float zoom = 1f;
        private Shape dragged;
        private PointF dragOffset;

        public GraphControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.AutoScroll = true;
            this.Shapes = new ShapeCollection();
            this.Connections = new ConnectionCollection();
        }

        public ShapeCollection Shapes { get; private set; }

        public ConnectionCollection Connections { get; private set; }

        /// <summary>The diagram's data; setting it shows another diagram's shapes and connections here.</summary>
        public GraphAbstract Abstract
        {
            get { return new GraphAbstract(this.Shapes, this.Connections); }
            set
            {
                this.Shapes = value == null ? new ShapeCollection() : value.Shapes;
                this.Connections = value == null ? new ConnectionCollection() : value.Connections;
                this.UpdateScrollSize();
                this.Invalidate();
            }
        }

        /// <summary>The shapes (callers also call them nodes).</summary>
        public ShapeCollection Nodes
        {
            get { return this.Shapes; }
        }

        public ShapeCollection TopLevelNodes
        {
            get { return this.Shapes; }
        }

        /// <summary>The connections (callers also call them links).</summary>
        public ConnectionCollection LinksOut
        {
            get { return this.Connections; }
        }

        public float Zoom
        {
            get { return this.zoom; }
            set { this.zoom = value > 0 ? value : 1f; this.UpdateScrollSize(); this.Invalidate(); }
        }

        public bool ShowGrid { get; set; }

        public int GridSize { get; set; } = 20;

        public bool Snap { get; set; }

        public bool SnapToGrid
        {
            get { return this.Snap; }
            set { this.Snap = value; }
        }

        public bool RestrictToCanvas { get; set; }

        public bool ShowAutomataController { get; set; }

        public int AutomataPulse { get; set; }

        public Color BackgroundColor { get; set; } = Color.White;

        public string BackgroundImagePath { get; set; }

        public CanvasBackgroundType BackgroundType { get; set; } = CanvasBackgroundType.FlatColor;

        public Color GradientTop { get; set; } = Color.White;

        public Color GradientBottom { get; set; } = Color.LightSteelBlue;

        public LinearGradientMode GradientMode { get; set; } = LinearGradientMode.Vertical;

        public ConnectionEnd DefaultConnectionEnd { get; set; } = ConnectionEnd.NoEnds;

        public string DefaultConnectionPath { get; set; }

        public object ConnectionsForMultiConn { get; set; }

        public GraphLayoutAlgorithms GraphLayoutAlgorithm { get; set; }

        public bool EnableLayout { get; set; }

        public bool EnableContextMenu { get; set; }

        public bool EnableToolTip { get; set; }

        public bool DoTrack { get; set; }

        public string FileName { get; set; }

        public int AddShapeType { get; set; }

        public bool AllowAddConnection { get; set; } = true;

        public bool AllowAddShape { get; set; } = true;

        public bool AllowDeleteShape { get; set; } = true;

        public bool AllowMoveShape { get; set; } = true;

        /// <summary>When false the diagram is locked: nothing can be selected or moved.</summary>
        public bool IsFree { get; set; } = true;

        /// <summary>Clears the diagram.</summary>
        public void NewDiagram(bool askSave)
        {
            this.Shapes.Clear();
            this.Connections.Clear();
            this.UpdateScrollSize();
            this.Invalidate();
        }

        public Shape AddBasicShape(BasicShapeType shapeType, string key, PointF location)
        {
            Shape shape = new Shape(shapeType);
            shape.ShapeKey = key ?? "";
            shape.Location = location;
            return this.AddShape(shape);
        }

        public Shape AddNode(BasicShapeType shapeType, string key, PointF location)
        {
            return this.AddBasicShape(shapeType, key, location);
        }

        /// <summary>Adds a shape object (e.g. one of Netron.GraphLib.Shapes) at the location.</summary>
        public Shape AddNode(BasicShapeType shapeType, Shape shape, PointF location)
        {
            shape.Location = location;
            return this.AddShape(shape);
        }

        private Shape AddShape(Shape shape)
        {
            shape.Site = this;
            shape.SerialNumber = this.Shapes.Count + 1;
            this.Shapes.Add(shape);
            this.UpdateScrollSize();
            this.Invalidate();
            return shape;
        }

        /// <summary>Connects two connectors; the last argument is kept for the callers' signature.</summary>
        public Connection AddConnection(Connector from, Connector to, bool visible)
        {
            if (from == null || to == null)
                throw new ArgumentNullException(from == null ? "from" : "to");
            Connection connection = new Connection(from, to);
            connection.LineEnd = this.DefaultConnectionEnd;
            connection.Site = this;
            from.Connections.Add(connection);
            to.Connections.Add(connection);
            this.Connections.Add(connection);
            this.Invalidate();
            return connection;
        }

        /// <summary>The selected shapes in the order they were clicked (Ctrl+click adds or removes one).</summary>
        public List<Shape> SelectedShapes { get; } = new List<Shape>();

        public void Deselect()
        {
            this.SelectedShapes.Clear();
            foreach (Shape s in this.Shapes)
                s.IsSelected = false;
            foreach (Connection c in this.Connections)
                c.IsSelected = false;
            this.Invalidate();
        }

        /// <summary>
        /// Saves the diagram as a picture. cropToShapes: the picture holds just the shapes plus a border;
        /// otherwise the visible canvas. canvasBackground: paint the canvas colour, else white.
        /// quality: JPEG quality 0..100. The format follows the file's extension (JPEG when unknown).
        /// </summary>
        public void SaveImage(string fileName, bool cropToShapes, bool canvasBackground, int quality)
        {
            this.SaveImage(fileName, cropToShapes, canvasBackground, quality, null);
        }

        private void SaveImage(string fileName, bool cropToShapes, bool canvasBackground, int quality, ImageFormat format)
        {
            RectangleF area = cropToShapes ? this.ShapesBounds() : RectangleF.Empty;
            const float border = 20f;
            if (area.IsEmpty)
                area = new RectangleF(0, 0, Math.Max(1, this.ClientSize.Width / this.zoom), Math.Max(1, this.ClientSize.Height / this.zoom));
            else
                area.Inflate(border, border);
            int w = Math.Max(1, (int)Math.Ceiling(area.Width * this.zoom));
            int h = Math.Max(1, (int)Math.Ceiling(area.Height * this.zoom));
            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(canvasBackground ? this.BackgroundColor : Color.White);
                    g.ScaleTransform(this.zoom, this.zoom);
                    g.TranslateTransform(-area.X, -area.Y);
                    this.PaintEntities(g);
                }
                string ext = Path.GetExtension(fileName).ToLowerInvariant();
                if (format != null)
                    bmp.Save(fileName, format);
                else if (ext == ".png")
                    bmp.Save(fileName, ImageFormat.Png);
                else if (ext == ".bmp")
                    bmp.Save(fileName, ImageFormat.Bmp);
                else if (ext == ".gif")
                    bmp.Save(fileName, ImageFormat.Gif);
                else
                    SaveJpeg(bmp, fileName, quality);
            }
        }

        /// <summary>Saves the picture as PNG (arguments as for SaveImage; quality is not used by PNG).</summary>
        public void ExportGraphToPng(string fileName, bool cropToShapes, bool canvasBackground, int quality)
        {
            this.SaveImage(fileName, cropToShapes, canvasBackground, quality, ImageFormat.Png);
        }

        private static void SaveJpeg(Bitmap bmp, string fileName, int quality)
        {
            ImageCodecInfo jpeg = null;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                    jpeg = codec;
            }
            if (jpeg == null)
            {
                bmp.Save(fileName, ImageFormat.Jpeg);
                return;
            }
            using (EncoderParameters ps = new EncoderParameters(1))
            {
                ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(0, Math.Min(100, quality)));
                bmp.Save(fileName, jpeg, ps);
            }
            SetJfifDensity(fileName, 96);
        }

        /// <summary>
        /// Writes the screen resolution (dpi) into the JFIF header: some encoders leave it at 1:1 without units,
        /// which readers that size pictures by dpi (spreadsheets) take as 1 dpi.
        /// </summary>
        private static void SetJfifDensity(string fileName, int dpi)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite))
            {
                byte[] head = new byte[18];
                if (fs.Read(head, 0, head.Length) < head.Length || head[6] != (byte)'J' || head[7] != (byte)'F' || head[13] != 0)
                    return;
                fs.Seek(13, SeekOrigin.Begin);
                fs.Write(new byte[] { 1, (byte)(dpi >> 8), (byte)dpi, (byte)(dpi >> 8), (byte)dpi }, 0, 5);
            }
        }

        private RectangleF ShapesBounds()
        {
            RectangleF bounds = RectangleF.Empty;
            foreach (Shape s in this.Shapes)
            {
                RectangleF r = s.Rectangle;
                if (s.IsShowWeight)
                    r.Height += s.Font.GetHeight() + 2;
                bounds = bounds.IsEmpty ? r : RectangleF.Union(bounds, r);
            }
            return bounds;
        }

        private void UpdateScrollSize()
        {
            RectangleF b = this.ShapesBounds();
            this.AutoScrollMinSize = b.IsEmpty ? Size.Empty
                : new Size((int)((b.Right + 20) * this.zoom), (int)((b.Bottom + 20) * this.zoom));
        }

        private void PaintEntities(Graphics g)
        {
            foreach (Connection c in this.Connections)
                c.Paint(g);
            foreach (Shape s in this.Shapes)
                s.Paint(g);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle client = this.ClientRectangle;
            if (this.BackgroundType == CanvasBackgroundType.Gradient && client.Width > 0 && client.Height > 0)
            {
                using (Brush b = new LinearGradientBrush(client, this.GradientTop, this.GradientBottom, this.GradientMode))
                    g.FillRectangle(b, client);
            }
            else
            {
                g.Clear(this.BackgroundColor);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TranslateTransform(this.AutoScrollPosition.X, this.AutoScrollPosition.Y);
            g.ScaleTransform(this.zoom, this.zoom);
            if (this.ShowGrid && this.GridSize > 2)
            {
                float right = (client.Width - this.AutoScrollPosition.X) / this.zoom;
                float bottom = (client.Height - this.AutoScrollPosition.Y) / this.zoom;
                using (Pen gridPen = new Pen(Color.Gainsboro))
                {
                    for (float x = 0; x < right; x += this.GridSize)
                        g.DrawLine(gridPen, x, 0, x, bottom);
                    for (float y = 0; y < bottom; y += this.GridSize)
                        g.DrawLine(gridPen, 0, y, right, y);
                }
            }
            this.PaintEntities(g);
            base.OnPaint(e);
        }

        private PointF ToCanvas(Point p)
        {
            return new PointF((p.X - this.AutoScrollPosition.X) / this.zoom, (p.Y - this.AutoScrollPosition.Y) / this.zoom);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            if (!this.IsFree)
                return;
            PointF p = this.ToCanvas(e.Location);
            bool add = (Control.ModifierKeys & Keys.Control) != 0;
            if (!add)
                this.Deselect();
            for (int i = this.Shapes.Count - 1; i >= 0; i--)
            {
                Shape s = this.Shapes[i];
                if (s.Hit(p))
                {
                    this.SelectedShapes.Remove(s);
                    s.IsSelected = !(add && s.IsSelected);
                    if (!s.IsSelected)
                    {
                        this.Invalidate();
                        return;
                    }
                    this.SelectedShapes.Add(s);
                    if (this.AllowMoveShape && e.Button == MouseButtons.Left)
                    {
                        this.dragged = s;
                        this.dragOffset = new PointF(p.X - s.X, p.Y - s.Y);
                    }
                    return;
                }
            }
            foreach (Connection c in this.Connections)
            {
                if (c.Hit(p))
                {
                    c.IsSelected = true;
                    return;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragged == null)
                return;
            PointF p = this.ToCanvas(e.Location);
            float x = p.X - this.dragOffset.X;
            float y = p.Y - this.dragOffset.Y;
            if (this.Snap && this.GridSize > 0)
            {
                x = (float)Math.Round(x / this.GridSize) * this.GridSize;
                y = (float)Math.Round(y / this.GridSize) * this.GridSize;
            }
            if (this.RestrictToCanvas)
            {
                x = Math.Max(0, x);
                y = Math.Max(0, y);
            }
            this.dragged.Location = new PointF(x, y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.dragged != null)
            {
                this.dragged = null;
                this.UpdateScrollSize();
            }
        }
    }
}
