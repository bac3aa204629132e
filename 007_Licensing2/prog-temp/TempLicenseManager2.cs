// prog: temporary — stands in for lic's LicenseManager2 until its branch is merged; not for the final build.
namespace Licensing
{
    internal partial class LicenseManager2
    {
        public static void LoadLicenseFile(object e) { throw new System.IO.FileNotFoundException(); }
        public static object GetResource() { return new System.Collections.SortedList(); }
    }
}
