using System.IO;

namespace AhpCtrl.Document
{
    /// <summary>
    /// 文件路径的处理
    /// </summary>
    public class FilePathLayer
    {
        /// <summary>
        /// 文件的扩展名(小写，含"."); 没有扩展名时返回defaultValue
        /// </summary>
        public static string GetExtension(string filepathname, string defaultValue)
        {
            string ext = Path.GetExtension(filepathname);
            if (string.IsNullOrEmpty(ext))
            {
                return defaultValue;
            }
            return ext.ToLower();
        }
    }
}
