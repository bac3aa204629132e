/*
 * Holds the help-manual and shop links used across the program. The fixed links are constants.
 * Three links are static fields that the static constructor assigns. The purchase link is chosen
 * on each read from the current thread's UI culture.
 */
using System;
using System.Threading;
using System.Xml.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AhpCtrl
{
    public class URLS
    {
        public const string GradeAndCalcHelp = @"http://manual.example/manual/weightscore/";
        public const string GradeAndCalcWarning = @"http://manual.example/manual/weightscore/#86";

        public static string BuySoftware
        {
            get
            {
                // The culture name is lowercased before it is compared with the SystemUIs values,
                // and a culture matching neither one falls through to the last return.
                string culture = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (culture == SystemUIs.cultureSimpleChinese)
                {
                    return @"http://shop.example/#/item/YOUR_ITEM_ID";
                }
                if (culture == SystemUIs.cultureTraditionalChinese)
                {
                    return @"http://shop.example/#/item/YOUR_ITEM_ID";
                }
                return @"http://shop.example/#/item/YOUR_ITEM_ID";
            }
        }
        public static string ExpertCheckDoc;
        public static string VCRuntimeInfo;

        public static string TooManyAlternatives;
        public URLS()
        {
        }
        /// <summary>
        /// This runs once, before any static member is first accessed, so the three fields below
        /// are set before anything reads them.
        /// </summary>
        static URLS()
        {
            ExpertCheckDoc = @"http://manual.example/manual/criteriaeigenvector/#131";
            VCRuntimeInfo = @"http://manual.example/manual/install/#00";
            TooManyAlternatives = @"http://manual.example/manual/weightscore/#96";
        }
    }
}
