// prog: temporary — stands in for other helpers' classes (lic, core001) until their branches are merged; not for the final build.
namespace Common
{
    public class CommonUtils
    {
        public static bool IsLicenseOk(string license) { return false; }

        public static bool ShowTrailEndMessageBox(object owner, int value1, int value2, int value3, string text1, string text2, bool option) { return true; }
    }

    public class Crypter
    {
        public static string MD5OfStringUTF8(string text)
        {
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(text));
            return System.BitConverter.ToString(hash).Replace("-", "");
        }
    }
}
