/*
 * Provides localized captions for the AHP calculator control: an export hint, and the prefix text
 * shown on top, middle and bottom nodes and on labels. Each getter resolves the current thread's
 * UI culture when it is called. It returns English only when the lowercased name is en-us and
 * otherwise returns the Chinese text, so any unlisted culture sees Chinese.
 */
using System;

namespace AhpCtrl
{
    public class ItemsText
    {
        /// <summary>
        /// 數據導出Excel的表的標題
        /// </summary>
        public static string TitleOfDataExport
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    // Despite the summary about an Excel export title, the text returned is a hint
                    // telling the user to right-click to export.
                    return "右键单击进行数据导出";
                }
                else if (CultureInfo == "en-us")
                {
                    return "Right click to export the data";
                }
                else
                {
                    return "右键单击进行数据导出";
                }
            }
        }

        #region AHP计算器控件中用到的节点上的文字
        public static string TopText
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "对於总目标：";
                }
                else if (CultureInfo == "en-us")
                {
                    // The English prefixes end with a space after the colon, so node text appended
                    // to them is already separated from the prefix.
                    return "About the overall object : ";
                }
                else
                {
                    return "对於总目标：";
                }
            }
        }

        public static string MiddleText
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "对於上层节点：";
                }
                else if (CultureInfo == "en-us")
                {
                    return "About the upper node : ";
                }
                else
                {
                    return "对於上层节点：";
                }
            }
        }

        public static string BottomText
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "评定等级：";
                }
                else if (CultureInfo == "en-us")
                {
                    return "Evaluation degree : ";
                }
                else
                {
                    // Unmatched cultures, for example fr-fr or the empty invariant name, take this
                    // branch and get the same text as zh-cn.
                    return "评定等级：";
                }
            }
        }

        public static string LabelText
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "影响因素";
                }
                else if (CultureInfo == "en-us")
                {
                    // Unlike the node prefixes, this text has no colon, so it stands as a complete
                    // label rather than a lead-in.
                    return "Influental factor";
                }
                else
                {
                    return "影响因素";
                }
            }
        } 
        #endregion

    }
}
