// Stand-in for Netron.GraphLib: the typed collections of shapes, connectors and connections.
using System.Collections.ObjectModel;

namespace Netron.GraphLib
{
    public class ShapeCollection : Collection<Shape>
    {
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
