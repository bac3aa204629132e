/*
 * Supplies the texts shown by the matrix check control as static read-only properties, each
 * computed afresh on every read with no cache or shared state. The culture-dependent properties
 * read the current thread's UI culture name and lowercase it. They return the Chinese text for
 * "zh-cn" and the English text for "en-us", and repeat the Chinese text for every other culture.
 * Changing the thread's UI culture therefore affects the next read at once. The properties further
 * down ignore the culture entirely.
 */
using System; 
using System.Threading; 
using System.Windows.Forms; 
using DevComponents.DotNetBar; 

namespace AhpCtrl 
{
    /// <summary>
    /// Holds no instance state; every member is static, so callers use the class name and never
    /// create an instance.
    /// </summary>
    public class MatrixCheckCtrlText 
    {
        public static string SummaryWorksheetName
        {
            get
            {
                // Lowercasing lets the comparison ignore the case of the culture name: "en-US"
                // becomes "en-us" and selects the English text, while "fr-FR" becomes "fr-fr",
                // matches neither branch and reaches the final return.
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower()    ;

                if (language == "zh-cn") return "┴ь╟Ў╬м╗з╚м▒╚игэ";
                if (language == "en-us") return "SummaryMatrix";

                // The fallback is the same literal as the zh-cn branch, so the worksheet gets the
                // Chinese name under any culture except en-us.
                return "┴ь╟Ў╬м╗з╚м▒╚игэ";
            }
        }

        public static string ExportFileName
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (language == "zh-cn") return "╜ох║╟ев╦с";
                if (language == "en-us") return "AHPCalculation";

                // As with the worksheet name, only an en-us thread gets the English file name;
                // every other culture gets the zh-cn literal.
                return "╜ох║╟ев╦с";
            }
        }

        public static string DisableExpertPrompt
        {
            get
            {
                // Each property repeats the culture lookup, so a prompt read on another thread
                // reflects that thread's UI culture, not this one's.
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (language == "zh-cn") return "┤╦╨╨╡п╗ь╟╚╜з╖╕╓к╨┬╗╕ц╧Я";
                if (language == "en-us") return "Disable this expert to submit your result?";

                return "┤╦╨╨╡п╗ь╟╚╜з╖╕╓к╨┬╗╕ц╧Я";
            }
        }

        public static string CannotDisableExpertPrompt
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (language == "zh-cn") return "╗ь╟╚╛нё╙фнп︷╠╗ь╟╚╩╟╜ох║╟╗ь╟╚! тх╕ЄхёбЄ╗ь╟╚институр┤хы?щ©";
                if (language == "en-us") return "AHP expert cannot be disable! Cause No expert has submitted result?";

                return "╗ь╟╚╛нё╙фнп︷╠╗ь╟╚╩╟╜ох║╟╗ь╟╚! тх╕ЄхёбЄ╗ь╟╚институр┤хы?щ©";
            }
        }

        public static string DisableExpertOperResultPrompt
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                // The Chinese text is two adjacent literals joined with +, giving one string; the
                // fallback below repeats the same expression, so both return equal text.
                if (language == "zh-cn") return "┤╦╨╨╡п╗ь╟╚энжЄьсят╫мд¤╙д░╛папьс.    ╧" + "аф╚╖╚╧т╧вй¤ю?";
                if (language == "en-us") return "All assessment result of the expert records will be discard after disable this expert! Yeah?";

                return "┤╦╨╨╡п╗ь╟╚энжЄьсят╫мд¤╙д░╛папьс.    ╧" + "аф╚╖╚╧т╧вй¤ю?";
            }
        }

        public static string TooManyExpertToGenReport
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                // The Chinese branch and the fallback must be edited together, since a change to
                // only one makes zh-cn and other cultures show different text.
                if (language == "zh-cn") return "╜ох║╟ев╦сё╙ф╤╝СЄть╟╚нд╓ха╦⌡оё╙фнд═о╜Ё╚ф╚╧т╧вбя╘пцё╙фнвЎ╚ф═тич▄╟╬хёё╙фнд═ц╱╚ф╚╧т╧вюъ©хё╬ы?";
                if (language == "en-us") return "There are too many operator records to be generated report to, yeah?";

                return "╜ох║╟ев╦сё╙ф╤╝СЄть╟╚нд╓ха╦⌡оё╙фнд═о╜Ё╚ф╚╧т╧вбя╘пцё╙фнвЎ╚ф═тич▄╟╬хёё╙фнд═ц╱╚ф╚╧т╧вюъ©хё╬ы?";
            }
        }

        public static string NoDataToExport
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                if (language == "zh-cn") return "╘ё╙фнд═ц╱╚ф╚╧т╧втё╙фнды";
                if (language == "en-us") return "No data to export holiday";

                return "╘ё╙фнд═ц╱╚ф╚╧т╧втё╙фнды";
            }
        }

        public static string NoAnyDataToExport
        {
            get
            {
                string language = Thread.CurrentThread.CurrentUICulture.Name.ToLower();

                // This is the same Chinese literal as NoDataToExport, so under zh-cn and every
                // fallback culture the two properties read the same; only their English texts
                // differ.
                if (language == "zh-cn") return "╘ё╙фнд═ц╱╚ф╚╧т╧втё╙фнды";
                if (language == "en-us") return "No any data to export!";

                return "╘ё╙фнд═ц╱╚ф╚╧т╧втё╙фнды";
            }
        }

        // texts whose table is not in the repository: each returns its own name
        public static string BasicExceptDetail
        {
            // The literal is returned regardless of the thread's culture, so a zh-CN thread gets
            // this same English word.
            get { return "BasicExceptDetail"; }
        }

        public static string CellFontNameOne
        {
            get { return "CellFontNameOne"; }
        }

        public static string CellFontNameTwo
        {
            get { return "CellFontNameTwo"; }
        }

        public static string ExcepionTitle
        {
            get { return "ExcepionTitle"; }
        }

        public static string ExceptExpertTitle
        {
            get { return "ExceptExpertTitle"; }
        }

        public static string ExceptTitle
        {
            get { return "ExceptTitle"; }
        }

        public static string Expert
        {
            // Like the other fixed texts, this returns its literal on every read and never
            // consults the thread's UI culture.
            get { return "Expert"; }
        }

        public static string ExpertExceptionTitle
        {
            get { return "ExpertExceptionTitle"; }
        }

        public static string ExpertNotFound
        {
            get { return "ExpertNotFound"; }
        }

        public static string ExportFileTitle
        {
            get { return "ExportFileTitle"; }
        }

        public static string IntervalNumberTitle
        {
            get { return "IntervalNumberTitle"; }
        }

        public static string IntervalNumberTitleFailed
        {
            get { return "IntervalNumberTitleFailed"; }
        }

        public static string MatrixException
        {
            get { return "MatrixException"; }
        }

        public static string MatrixName
        {
            get { return "MatrixName"; }
        }

        public static string MatrixNotFound
        {
            get { return "MatrixNotFound"; }
        }

        public static string Number
        {
            get { return "Number"; }
        }

        public static string OptimalMatOptimalDirectionFailedTitle
        {
            get { return "OptimalMatOptimalDirectionFailedTitle"; }
        }

        public static string OptimalMatOptimalDirectionMultiTitle
        {
            get { return "OptimalMatOptimalDirectionMultiTitle"; }
        }

        public static string OptimalMatOptimalDirectionTitle
        {
            get { return "OptimalMatOptimalDirectionTitle"; }
        }

        public static string PlayOrderTitle
        {
            get { return "PlayOrderTitle"; }
        }

        public static string Reason
        {
            get { return "Reason"; }
        }

        public static string SingleExpert
        {
            get { return "SingleExpert"; }
        }

        public static string TotalExpertTitle
        {
            get { return "TotalExpertTitle"; }
        }

        public static string TotalTitle
        {
            // Last of the culture-independent texts; its value does not change when the thread's
            // UI culture changes.
            get { return "TotalTitle"; }
        }
    }
}
