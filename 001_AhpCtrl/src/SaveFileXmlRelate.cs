/*
 * Prefix strings for data, model and fuzzy-evaluation factor file names, set once when the type is
 * first used.
 */
namespace AhpCtrl
{
    public class SaveFileXmlRelate
    {
        public static string DataFileHead;
        public static string FileHead;
        public static string FCEFactorFileHead;

        static SaveFileXmlRelate()
        {
            DataFileHead = "Gdss_DataFile_"; //数据文件数据类型名开头
            FileHead = "Gdss_ModelFile_"; //文件名开头
            FCEFactorFileHead = "FCE_Factor_"; //模糊综合评价中因素文件名开头
        }
    }
}
