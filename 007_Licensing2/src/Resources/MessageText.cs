/*
 * The hidden-string lookup of this part. The encrypted string table is not shipped, so every
 * lookup by number finds nothing and returns an empty string.
 */
namespace Resources
{
    internal static class MessageText
    {
        internal static string GetText(int id)
        {
            return "";
        }
    }
}
