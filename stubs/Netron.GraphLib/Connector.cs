// Stand-in for Netron.GraphLib: Connector, a named point on a shape where connections attach.
using System.Drawing;

namespace Netron.GraphLib
{
    public class Connector : Entity
    {
        private readonly float relX;
        private readonly float relY;

        internal Connector(Shape belongsTo, string name, float relX, float relY)
        {
            this.BelongsTo = belongsTo;
            this.Name = name;
            this.relX = relX;
            this.relY = relY;
            this.Connections = new ConnectionCollection();
        }

        public string Name { get; set; }

        public Shape BelongsTo { get; }

        public ConnectionCollection Connections { get; }

        /// <summary>The point on the owning shape's outline, in canvas coordinates.</summary>
        internal PointF Point
        {
            get
            {
                RectangleF r = this.BelongsTo.Rectangle;
                return new PointF(r.X + r.Width * this.relX, r.Y + r.Height * this.relY);
            }
        }

        internal override void Paint(Graphics g)
        {
            PointF p = this.Point;
            g.FillRectangle(Brushes.SteelBlue, p.X - 2, p.Y - 2, 4, 4);
        }
    }
}
