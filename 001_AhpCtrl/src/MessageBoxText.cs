/*
 * Supplies the Error, Warning, Information and Question titles. Each property lowercases the
 * current thread's UI culture name and returns the English title for "en-us". Every other culture
 * gets the Chinese text.
 */
using System; 
using System.Threading; 
using System.Windows.Forms; 

namespace AhpCtrl
{
    public class MessageBoxText
    { 
        public static string Error
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (language == "zh-cn") return "┤э╢ы";
                if (language == "en-us") return "Error";

                return "┤э╢ы";
            }
        }

        public static string Warning
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (language == "zh-cn") return "╠с╧╩";
                if (language == "en-us") return "Warning";

                return "╠с╧╩";
            }
        }

        public static string Information
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                // This is the same Chinese literal as Warning, so outside en-us these two
                // properties return equal text.
                if (language == "zh-cn") return "╠с╧╩";
                if (language == "en-us") return "Information";

                return "╠с╧╩";
            }
        }

        public static string Question
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (language == "zh-cn") return "╧И╧Ё";
                if (language == "en-us") return "Question";

                return "╧И╧Ё";
            }
        }
    }
}
