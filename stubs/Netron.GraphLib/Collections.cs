// Stand-in for Netron.GraphLib: the typed collections of shapes, connectors and connections.
using System.Collections.ObjectModel;

namespace Netron.GraphLib
{
    /// <summary>The shapes of a diagram, kept in a CollectionBase like the library's own.</summary>
    public class ShapeCollection : System.Collections.CollectionBase
    {
        public Shape this[int index]
        {
            get { return (Shape)this.List[index]; }
        }

        public int Add(Shape shape)
        {
            return this.List.Add(shape);
        }

        public void Remove(Shape shape)
        {
            this.List.Remove(shape);
        }

        public bool Contains(Shape shape)
        {
            return this.List.Contains(shape);
        }

        public int IndexOf(Shape shape)
        {
            return this.List.IndexOf(shape);
        }
    }

    public class ConnectionCollection : Collection<Connection>
    {
    }

    public class ConnectorCollection : Collection<Connector>
    {
        /// <summary>The connector with the given name, or null.</summary>
        public Connector this[string name]
        {
            get
            {
                foreach (Connector c in this)
                {
                    if (string.Equals(c.Name, name, System.StringComparison.OrdinalIgnoreCase))
                        return c;
                }
                return null;
            }
        }
    }
}
