/*
 * Gives localized message box captions for errors and hints. Each getter checks the current
 * thread's UI culture when it is read, returns English only for en-us, and falls back to Chinese
 * for zh-cn and every other culture.
 */
using System;

namespace AhpCtrl
{
    public class MessageBoxCaption
    {

        /// <summary>
        /// 提示消息的标题，【错误】
        /// </summary>
        public static string Error
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "错误";
                }
                else if (CultureInfo == "en-us")
                {
                    return "Error";
                }
                else
                {
                    // The caption is chosen on each read, not stored, so a string fetched before a
                    // culture switch keeps its old language.
                    return "错误";
                }
            }
        }

        /// <summary>
        /// 提示消息的标题，【提示】
        /// </summary>
        public static string Hint
        {
            get
            {
                string CultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (CultureInfo == "zh-cn")
                {
                    return "提示";
                }
                else if (CultureInfo == "en-us")
                {
                    return "Hint";
                }
                else
                {
                    // Any culture other than en-us, such as en-gb, lands here and gets the Chinese
                    // caption.
                    return "提示";
                }
            }
        }
    }
}
