// Stand-in for Netron.GraphLib.GraphAbstract: the diagram's data (shapes and connections) apart from the control
// that draws it, so that one diagram can be shown by another GraphControl.
namespace Netron.GraphLib
{
    public class GraphAbstract
    {
        public GraphAbstract()
            : this(new ShapeCollection(), new ConnectionCollection())
        {
        }

        internal GraphAbstract(ShapeCollection shapes, ConnectionCollection connections)
        {
            this.Shapes = shapes;
            this.Connections = connections;
        }

        public ShapeCollection Shapes { get; }

        public ConnectionCollection Connections { get; }
    }
}
