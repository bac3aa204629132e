/*
 * Plain holder for the notes, summary, titles, extra survey information, extra text with its
 * colour, and thanks text. Fields are public with no defaults, so any that are not set stay null.
 */
namespace AhpCtrl
{
    using global::AhpCtrl.Survey;
    using System.Collections.Generic;

    public class ExportContentPara
    {
        public string Note;
        public string Summary;
        public string TitleAll;
        public string TitleContent;
        public string TitleNote;
        public string TitleSummary;
        public List<SurveyExtraInfo> ExtraInfos;
        public string ExtraText;
        public ExtraTextColor ExtraTextFontColor;
        public string Thanks;
        public string NoteXls1;
        public string NoteXls2;
    }
}
