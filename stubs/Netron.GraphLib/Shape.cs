// Stand-in for Netron.GraphLib: Shape, a node of the diagram drawn as its basic type with text (and weight text).
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Netron.GraphLib
{
    public class Shape : Entity
    {
        private RectangleF rectangle = new RectangleF(0, 0, 70, 40);

        public Shape()
            : this(BasicShapeType.Rectangle)
        {
        }

        public Shape(BasicShapeType shapeType)
        {
            this.ShapeType = shapeType;
            this.Connectors = new ConnectorCollection();
            this.Connectors.Add(new Connector(this, "Top", 0.5f, 0f));
            this.Connectors.Add(new Connector(this, "Bottom", 0.5f, 1f));
            this.Connectors.Add(new Connector(this, "Left", 0f, 0.5f));
            this.Connectors.Add(new Connector(this, "Right", 1f, 0.5f));
        }

        public BasicShapeType ShapeType { get; set; }

        /// <summary>A kind name the caller gives the shape (e.g. "start", "module").</summary>
        public string Type { get; set; } = "";

        /// <summary>The key the shape was added with.</summary>
        internal string ShapeKey { get; set; } = "";

        public long ShapeID { get; set; } = -1;

        /// <summary>The same id as ShapeID (callers use several names).</summary>
        public long Id
        {
            get { return this.ShapeID; }
            set { this.ShapeID = value; }
        }

        public long ID
        {
            get { return this.ShapeID; }
            set { this.ShapeID = value; }
        }

        public long UID
        {
            get { return this.ShapeID; }
            set { this.ShapeID = value; }
        }

        public long NodeID
        {
            get { return this.ShapeID; }
            set { this.ShapeID = value; }
        }

        /// <summary>The key the shape was added with (same as ShapeKey).</summary>
        public string Path
        {
            get { return this.ShapeKey; }
            set { this.ShapeKey = value ?? ""; }
        }

        /// <summary>The shape's comment (same as ShapeComment).</summary>
        public string Description
        {
            get { return this.ShapeComment; }
            set { this.ShapeComment = value; }
        }

        /// <summary>The shape's text (same as Text).</summary>
        public string ConnectorText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>Running number given when the shape is added to a diagram.</summary>
        public int SerialNumber { get; set; }

        public int Num
        {
            get { return this.SerialNumber; }
            set { this.SerialNumber = value; }
        }

        /// <summary>Position in the diagram's drawing order, or -1.</summary>
        public int ZOrder
        {
            get { return this.Site == null ? -1 : this.Site.Shapes.IndexOf(this); }
        }

        public string WeightText { get; set; } = "";

        public bool IsShowWeight { get; set; }

        /// <summary>Shows the weight/score text (same as IsShowWeight).</summary>
        public bool ShowTopScore
        {
            get { return this.IsShowWeight; }
            set { this.IsShowWeight = value; }
        }

        public Color ShapeColor { get; set; } = Color.SteelBlue;

        public Color FillColor
        {
            get { return this.ShapeColor; }
            set { this.ShapeColor = value; }
        }

        public Color BackgroundBrushColor
        {
            get { return this.ShapeColor; }
            set { this.ShapeColor = value; }
        }

        /// <summary>The outline colour.</summary>
        public Color LineColor { get; set; } = Color.Black;

        public Color BorderColor
        {
            get { return this.LineColor; }
            set { this.LineColor = value; }
        }

        public Color BorderBrushColor
        {
            get { return this.LineColor; }
            set { this.LineColor = value; }
        }

        public Font Font { get; set; } = SystemFonts.DefaultFont;

        public ConnectorCollection Connectors { get; }

        internal RectangleF Rectangle
        {
            get { return this.rectangle; }
            set { this.rectangle = value; this.Invalidate(); }
        }

        public float X
        {
            get { return this.rectangle.X; }
            set { this.rectangle.X = value; this.Invalidate(); }
        }

        public float Y
        {
            get { return this.rectangle.Y; }
            set { this.rectangle.Y = value; this.Invalidate(); }
        }

        public float Width
        {
            get { return this.rectangle.Width; }
            set { this.rectangle.Width = value; this.Invalidate(); }
        }

        public float Height
        {
            get { return this.rectangle.Height; }
            set { this.rectangle.Height = value; this.Invalidate(); }
        }

        public PointF Location
        {
            get { return this.rectangle.Location; }
            set { this.rectangle.Location = value; this.Invalidate(); }
        }

        internal bool Hit(PointF p)
        {
            return this.rectangle.Contains(p);
        }

        internal override void Paint(Graphics g)
        {
            RectangleF r = this.rectangle;
            using (GraphicsPath path = this.Outline(r))
            {
                if (this.ShapeType != BasicShapeType.CrossMark)
                {
                    using (Brush fill = new SolidBrush(this.ShapeColor))
                        g.FillPath(fill, path);
                }
                using (Pen pen = new Pen(this.IsSelected ? Color.Red : this.LineColor, this.IsSelected ? 2f : 1f))
                    g.DrawPath(pen, path);
            }
            using (StringFormat sf = new StringFormat())
            using (Brush textBrush = new SolidBrush(this.TextColor))
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString(this.Text, this.Font, textBrush, r, sf);
                if (this.IsShowWeight && !string.IsNullOrEmpty(this.WeightText))
                {
                    SizeF size = g.MeasureString(this.WeightText, this.Font);
                    RectangleF below = new RectangleF(r.X - size.Width, r.Bottom + 1, r.Width + 2 * size.Width, size.Height);
                    using (Brush weightBrush = new SolidBrush(Color.DarkRed))
                        g.DrawString(this.WeightText, this.Font, weightBrush, below, sf);
                }
            }
        }

        private GraphicsPath Outline(RectangleF r)
        {
            GraphicsPath path = new GraphicsPath();
            switch (this.ShapeType)
            {
                case BasicShapeType.Ellipse:
                case BasicShapeType.SimpleEllipse:
                case BasicShapeType.OvalShape:
                case BasicShapeType.Circle:
                    path.AddEllipse(r);
                    break;
                case BasicShapeType.RoundRectangle:
                case BasicShapeType.RoundedRectangle:
                    float d = System.Math.Min(12f, System.Math.Min(r.Width, r.Height));
                    path.AddArc(r.X, r.Y, d, d, 180, 90);
                    path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
                    path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
                    path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
                    path.CloseFigure();
                    break;
                case BasicShapeType.Triangle:
                    path.AddPolygon(new[] { new PointF(r.X + r.Width / 2, r.Y), new PointF(r.Right, r.Bottom), new PointF(r.X, r.Bottom) });
                    break;
                case BasicShapeType.Diamond:
                    path.AddPolygon(new[]
                    {
                        new PointF(r.X + r.Width / 2, r.Y), new PointF(r.Right, r.Y + r.Height / 2),
                        new PointF(r.X + r.Width / 2, r.Bottom), new PointF(r.X, r.Y + r.Height / 2)
                    });
                    break;
                case BasicShapeType.Hexagon:
                    float q = r.Width / 4;
                    path.AddPolygon(new[]
                    {
                        new PointF(r.X + q, r.Y), new PointF(r.Right - q, r.Y), new PointF(r.Right, r.Y + r.Height / 2),
                        new PointF(r.Right - q, r.Bottom), new PointF(r.X + q, r.Bottom), new PointF(r.X, r.Y + r.Height / 2)
                    });
                    break;
                case BasicShapeType.CrossMark:
                    path.AddLine(r.X, r.Y, r.Right, r.Bottom);
                    path.StartFigure();
                    path.AddLine(r.Right, r.Y, r.X, r.Bottom);
                    break;
                default:
                    path.AddRectangle(r);
                    break;
            }
            return path;
        }
    }
}
