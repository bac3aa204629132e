/*
 * The part's lookup of hidden strings by number. Their table is not in the repository, so every
 * lookup finds nothing and returns an empty string; no text stands in for them.
 */
namespace UWyDovr5bXRHrIbnRD
{
    internal class ryDx847dgleqPTHSjk
    {
        internal static object OY5soTcqVV(int id)
        {
            return "";
        }
    }
}
