// Stand-in for Netron.GraphLib.Shapes: ready-made shape objects that callers hand to GraphControl.AddNode.
namespace Netron.GraphLib.Shapes
{
    public class Rectangle : Shape
    {
        public Rectangle()
            : base(BasicShapeType.Rectangle)
        {
        }
    }

    public class RoundedRectangle : Shape
    {
        public RoundedRectangle()
            : base(BasicShapeType.RoundedRectangle)
        {
        }
    }

    public class Ellipse : Shape
    {
        public Ellipse()
            : base(BasicShapeType.Ellipse)
        {
        }
    }

    public class CrossMark : Shape
    {
        public CrossMark()
            : base(BasicShapeType.CrossMark)
        {
        }
    }
}
