/*
 * Texts of the FCE survey workbook options (FormFceXlsSurveyOptions) that FceEvaForm.cs lacks: their table is not
 * in the repository, so each member returns its own name.
 */
namespace AhpCtrl
{
    public partial class FceEvaForm
    {
        public static string LanguageXlsSurveyOptions => "LanguageXlsSurveyOptions";
        public static string LanguageTimeFormat => "LanguageTimeFormat";
        public static string LanguageTwoLevelFourUnlimited => "LanguageTwoLevelFourUnlimited";
        public static string LanguageShowIndividuals => "LanguageShowIndividuals";
        public static string LanguageCommentsReadonly => "LanguageCommentsReadonly";
        public static string TitleNote => "TitleNote";
        public static string SummaryNote => "SummaryNote";
        public static string PathNote => "PathNote";
        public static string LanguageOK => "LanguageOK";
        public static string LanguageCancel => "LanguageCancel";
        public static string LanguageFilePath => "LanguageFilePath";
        public static string TextHintNote => "TextHintNote";
        public static string LanguageGradeNames => "LanguageGradeNames";
        public static string LanguageSheetName => "LanguageSheetName";
        public static string LanguageTitleName => "LanguageTitleName";
        public static string LanguageSummaryOnReport => "LanguageSummaryOnReport";
    }
}
