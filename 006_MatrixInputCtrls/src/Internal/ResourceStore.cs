/*
 * The part's lookup of hidden strings by number. Their table is not in the repository, so every
 * lookup finds nothing and returns an empty string; no text stands in for them.
 */
namespace MatrixInputCtrls.ResourceLookup
{
    internal class ResourceStore
    {
        internal static string rowhLSiSWf(int index)
        {
            return "";
        }
    }
}
