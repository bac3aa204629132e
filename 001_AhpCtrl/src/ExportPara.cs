/*
 * Mutable settings for an exported document: author, title and subject strings, plus switches and
 * positions for the page header and page number.
 */
namespace AhpCtrl
{
    public class ExportPara
    {
        public bool isAddPageHeader;
        public bool isAddPageNumber;
        public int pageHeaderPos;
        public string authorOfExportDoc;
        public string pageHeaderText;
        public int pageNumberPos;
        public string subjectOfExportDoc;
        public string titleOfExportDoc;

        /// <summary>
        /// The defaults give empty strings rather than null, turn on both the page header and the
        /// page number, and set each position to 1.
        /// </summary>
        public ExportPara()
        {
            this.authorOfExportDoc = "";
            this.titleOfExportDoc = "";
            this.subjectOfExportDoc = "";
            this.isAddPageHeader = true;
            this.pageHeaderText = "";
            this.pageHeaderPos = 1;
            this.isAddPageNumber = true;
            this.pageNumberPos = 1;
        }
    }
}
