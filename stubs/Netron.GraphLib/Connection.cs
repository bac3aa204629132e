// Stand-in for Netron.GraphLib: Connection, a line between two connectors with optional arrow heads.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Netron.GraphLib
{
    public class Connection : Entity
    {
        public Connection(Connector from, Connector to)
        {
            this.From = from;
            this.To = to;
        }

        public Connector From { get; set; }

        public Connector To { get; set; }

        public ConnectionEnd LineEnd { get; set; } = ConnectionEnd.NoEnds;

        internal override void Paint(Graphics g)
        {
            if (this.From == null || this.To == null)
                return;
            PointF a = this.From.Point;
            PointF b = this.To.Point;
            using (Pen pen = new Pen(this.IsSelected ? Color.Red : Color.Black))
            {
                g.DrawLine(pen, a, b);
                bool atFrom = this.LineEnd == ConnectionEnd.LeftOpenArrow || this.LineEnd == ConnectionEnd.LeftFilledArrow
                    || this.LineEnd == ConnectionEnd.BothOpenArrow || this.LineEnd == ConnectionEnd.BothFilledArrow
                    || this.LineEnd == ConnectionEnd.ArrayShapeFrom;
                bool atTo = this.LineEnd == ConnectionEnd.RightOpenArrow || this.LineEnd == ConnectionEnd.RightFilledArrow
                    || this.LineEnd == ConnectionEnd.BothOpenArrow || this.LineEnd == ConnectionEnd.BothFilledArrow
                    || this.LineEnd == ConnectionEnd.ArrayShapeTo;
                bool filled = this.LineEnd == ConnectionEnd.LeftFilledArrow || this.LineEnd == ConnectionEnd.RightFilledArrow
                    || this.LineEnd == ConnectionEnd.BothFilledArrow || this.LineEnd == ConnectionEnd.ArrayShapeTo
                    || this.LineEnd == ConnectionEnd.ArrayShapeFrom;
                if (atFrom)
                    DrawArrow(g, pen, b, a, filled);
                if (atTo)
                    DrawArrow(g, pen, a, b, filled);
            }
            if (this.Text.Length > 0)
            {
                PointF m = new PointF((a.X + b.X) / 2, (a.Y + b.Y) / 2);
                using (Brush brush = new SolidBrush(this.TextColor))
                    g.DrawString(this.Text, SystemFonts.DefaultFont, brush, m);
            }
        }

        private static void DrawArrow(Graphics g, Pen pen, PointF tail, PointF tip, bool filled)
        {
            double angle = Math.Atan2(tip.Y - tail.Y, tip.X - tail.X);
            const double size = 9;
            const double spread = Math.PI / 7;
            PointF p1 = new PointF((float)(tip.X - size * Math.Cos(angle - spread)), (float)(tip.Y - size * Math.Sin(angle - spread)));
            PointF p2 = new PointF((float)(tip.X - size * Math.Cos(angle + spread)), (float)(tip.Y - size * Math.Sin(angle + spread)));
            if (filled)
            {
                using (Brush brush = new SolidBrush(pen.Color))
                    g.FillPolygon(brush, new[] { tip, p1, p2 });
            }
            else
            {
                g.DrawLines(pen, new[] { p1, tip, p2 });
            }
        }

        /// <summary>Distance test used for clicking on a line.</summary>
        internal bool Hit(PointF p)
        {
            PointF a = this.From.Point;
            PointF b = this.To.Point;
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len2 = dx * dx + dy * dy;
            float t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2));
            float px = a.X + t * dx - p.X, py = a.Y + t * dy - p.Y;
            return px * px + py * py <= 16;
        }
    }
}
