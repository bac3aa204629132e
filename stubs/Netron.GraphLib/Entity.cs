// Stand-in for Netron.GraphLib: Entity, the common base of shapes, connectors and connections.
using System.Drawing;

namespace Netron.GraphLib
{
    public abstract class Entity
    {
        private string text = "";

        public string Text
        {
            get { return this.text; }
            set { this.text = value ?? ""; this.Invalidate(); }
        }

        public Color TextColor { get; set; } = Color.Black;

        public string ShapeComment { get; set; } = "";

        public object Tag { get; set; }

        public bool IsSelected { get; set; }

        internal UI.GraphControl Site { get; set; }

        public void Invalidate()
        {
            if (this.Site != null)
                this.Site.Invalidate();
        }

        internal abstract void Paint(Graphics g);
    }
}
