/*
 * Supplies the prompt and error texts shown around saving, opening and importing files, each as a
 * static read-only property. Every getter reads the current thread's UI culture name on each call,
 * lowercases it and picks one of three branches: zh-cn, en-us, or any other culture. Nothing is
 * cached or shared between the properties, so they can be read in any order and from any thread.
 */
using System;

namespace AhpCtrl
{
    /// <summary>
    /// Holds no instance state; every member is static, so callers never need an instance.
    /// </summary>
    public class FileOperMsg
    {
        #region 文件的保存、打开和导入 相关的提示信息

        // “%s”文件已修改.是否保存数据层次结构? 
        public static string IfSaveModify
        {
            get 
            {
                // UI culture is per thread and is read fresh on each access, so a read on a worker
                // thread follows that thread's culture, and a change to CurrentUICulture shows up
                // on the next read.
                string strCurrLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                // Lowercasing lets a name such as "zh-CN" match the lowercase literals below.
                strCurrLanguage = strCurrLanguage.ToLower();
                if (strCurrLanguage == "zh-cn")
                {
                    // %s is a printf-style marker, not a .NET format item such as {0}, so
                    // string.Format leaves it untouched; the caller must put the file name in
                    // place of %s itself.
                    return "“%s”文件已修改.是否保存数据层次结构? ";
                }
                else if (strCurrLanguage == "en-us")
                {
                    return "“%s”文件已修改.是否保存数据层次结构? ";
                }
                else
                {
                    // Any culture other than the two named, including the invariant culture whose
                    // name is empty, falls through to this branch.
                    return "“%s”文件已修改.是否保存数据层次结构? ";
                }
            }
        }

        // “%s”文件已修改.是否保存数据层次结构并继续导入? 
        public static string IfSaveModifyBeforeImportAndContinue
        {
            // Picks its branch the same way as IfSaveModify; only the returned text differs.
            get 
            {
                string strCurrLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                strCurrLanguage = strCurrLanguage.ToLower();
                if (strCurrLanguage == "zh-cn")
                {
                    return "“%s”文件已修改.是否保存数据层次结构并继续导入? ";
                }
                else if (strCurrLanguage == "en-us")
                {
                    return "“%s”文件已修改.是否保存数据层次结构并继续导入? ";
                }
                else
                {
                    return "“%s”文件已修改.是否保存数据层次结构并继续导入? ";
                }
            }
        }

        // “%s”文件已修改.是否保存层次分析模型并继续导入？ 
        public static string IfSaveModifyBeforeImportEME
        {
            // Picks its branch the same way as IfSaveModify; only the returned text differs.
            get 
            {
                string strCurrLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                strCurrLanguage = strCurrLanguage.ToLower();
                if (strCurrLanguage == "zh-cn")
                {
                    return "“%s”文件已修改.是否保存层次分析模型并继续导入？ ";
                }
                else if (strCurrLanguage == "en-us")
                {
                    return "“%s”文件已修改.是否保存层次分析模型并继续导入？ ";
                }
                else
                {
                    return "“%s”文件已修改.是否保存层次分析模型并继续导入？ ";
                }
            }
        }

        // 无法保存文件 %s 
        public static string CannotSaveFile
        {
            get 
            {
                string strCurrLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                strCurrLanguage = strCurrLanguage.ToLower();
                if (strCurrLanguage == "zh-cn")
                {
                    // %s again marks where the caller puts the file name.
                    return "无法保存文件 %s ";
                }
                else if (strCurrLanguage == "en-us")
                {
                    return "无法保存文件 %s ";
                }
                else
                {
                    return "无法保存文件 %s ";
                }
            }
        }

        // 无法打开文件 %s 
        public static string CannotOpenFile
        {
            // Picks its branch the same way as CannotSaveFile, with %s for the file name.
            get 
            {
                string strCurrLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                strCurrLanguage = strCurrLanguage.ToLower();
                if (strCurrLanguage == "zh-cn")
                {
                    return "无法打开文件 %s ";
                }
                else if (strCurrLanguage == "en-us")
                {
                    return "无法打开文件 %s ";
                }
                else
                {
                    return "无法打开文件 %s ";
                }
            }
        }

        // 密码验证失败 
        public static string VerifyPwdFailed
        {
            // Unlike the file messages, this text has no %s, so it can be shown without any
            // replacement.
            get 
            {
                string strCurrLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
                strCurrLanguage = strCurrLanguage.ToLower();
                if (strCurrLanguage == "zh-cn")
                {
                    return "密码验证失败 ";
                }
                else if (strCurrLanguage == "en-us")
                {
                    return "密码验证失败 ";
                }
                else
                {
                    return "密码验证失败 ";
                }
            }
        }
        #endregion
    }
}
