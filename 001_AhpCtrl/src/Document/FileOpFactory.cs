namespace AhpCtrl.Document
{
    /// <summary>
    /// 按扩展名确定决策文件的种类：.ahpml为二进制文件，.xml与.ahpxml为xml文件
    /// </summary>
    public class FileOpFactory
    {
        public static object GetInstance(string filepathname, string extension)
        {
            switch (extension)
            {
                case ".ahpml":
                    return Constants.KEY_AND_TEXT;
                case ".xml":
                case ".ahpxml":
                    return Constants.KEY_AND_XML;
                default:
                    return extension;
            }
        }
    }
}
