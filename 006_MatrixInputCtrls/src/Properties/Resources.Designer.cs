using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;


namespace MatrixInputCtrls.Properties
{
    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManagerInstance
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("MatrixInputCtrls.Properties.Resources", typeof(Resources).Assembly);

                    resourceMan = manager;
                }

                return resourceMan;
            }
        }

        internal static CultureInfo GetCulture()
        {
            return resourceCulture;
        }

        internal static void SetCulture(object value)
        {
            resourceCulture = (CultureInfo)value;
        }
    }
}
