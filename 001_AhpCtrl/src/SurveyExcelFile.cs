/*
 * Static members for survey Excel files: header strings built from AhpFilePathName prefixes, a
 * path under the user's ApplicationData folder, hidden-row marker text read through Tr.Get, and
 * integer constants for color indexes, a row limit and a scale range.
 */
using System;
using OblaNex;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using Common;

namespace AhpCtrl
{
    public class SurveyExcelFile
    {
        public static string FceSurveyHeader { 
            // The header is the prefix with 之 appended, so a prefix P yields P之.
            get { return AhpFilePathName.fceSurveyFilePrifixChinese + "之"; }
        }
        public static string AhpSurveyHeader
        {
            get { return AhpFilePathName.ahpSurveyFilePrifixChinese + "之"; }
        }

        /// <summary>
        /// 得到指定名称的xls文件模板的pathname
        /// </summary>
        public static string XlsTemplateFilePathname
        {
            get
            {
                // The folder path is trimmed and given a trailing backslash, so ModuleName is
                // joined as a subfolder of ApplicationData.
                string appDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData).Trim() + @"\";
                return appDir + ConstString.ModuleName;
            }
        }
    }

    /// <summary>
    /// These getters use the same four keys as the matching FCE properties, but this class has no
    /// ExtraInfo, ExtraText, TesteeInfo or Summary markers.
    /// </summary>
    public class AhpSurveyExcelHiddenRowIdentityString
    {
        public static String Title
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowTitle); }
        }
        public static String GenDate
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowGenDate); }
        }
        public static String ExpertInfo
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowExpertInfo); }
        }

        public static string End
        {
            get { return Tr.Get(AhpCtrlLangResource.HiddenRowEnd); }
        }
    }


    public class AhpSurveyColorIndexNumber
    {
        public static int Left = 12;
        public static int Center = 8;
        public static int Right = 52;
        public static int Ori = 42;
    }

    public class AhpSurveyConstNumber
    {
        public static int MaxRowNumber = 5000;
        /// <summary>
        /// If both ends count, indexes 5 through 21 cover 17 positions.
        /// </summary>
        public static int XlsScaleStartIndex = 5;
        public static int XlsScaleEndIndex = 21;
    }
}
