namespace AhpCtrl
{
    /// <summary>
    /// 结果导出用的常量：文件过滤器、图片与 HTML 的标记由其用法而定；
    /// 提示文字(其语言表不在仓库中)各返回自己的名字
    /// </summary>
    public static class Constant
    {
        public const string SecondLanguage = "en";

        public const string MatrixFilterPrefix = "";
        public const string MatrixFilterPrefix2 = "";
        public const string MatrixOtherFilterPrefix = "";
        public const string MatrixOtherFilterPrefix2 = "";
        public const string MatrixFilter0 = "Excel (*.xls)|*.xls";
        public const string MatrixFilter1 = "PDF (*.pdf)|*.pdf";
        public const string MatrixFilter2 = "HTML (*.html)|*.html;*.htm";
        public const string MatrixFilter3 = "TXT (*.txt)|*.txt";
        public const string MatrixFilter4 = "RTF (*.rtf)|*.rtf";
        public const string MatrixSaveTitle0 = "MatrixSaveTitle0";
        public const string MatrixSaveTitle1 = "MatrixSaveTitle1";
        public const string MatrixSaveTitle2 = "MatrixSaveTitle2";
        public const string MatrixSaveTitle3 = "MatrixSaveTitle3";
        public const string MatrixSaveTitle4 = "MatrixSaveTitle4";

        public static readonly string PathSeparator = System.IO.Path.DirectorySeparatorChar.ToString();
        public const string PicPrefix = "AhpResult";
        public const string PicExtension = ".png";
        public const string HtmlImageFolderSuffix = "_files";
        public const string HtmlInsertAfter = "<head>";
        public const string HtmlInsertText = "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />";
        public const string HtmlImagePathStart = "<img src=\"";
        public const string HtmlImagePathEnd = "\"";

        public const string ErrInfoCaption = "ErrInfoCaption";
        public const string ErrDeleteTempFile = "ErrDeleteTempFile";
        public const string ExportMatrixErr = "ExportMatrixErr";
        public const string ExportMatrixErr2 = "ExportMatrixErr2";
        public const string ExportMatrixDone = "ExportMatrixDone";
        public const string ExportMatrixDone2 = "ExportMatrixDone2";
        public const string Export2HtmlErrDetail_2 = "Export2HtmlErrDetail_2";
        public const string Export2HtmlErrDetail_3 = "Export2HtmlErrDetail_3";
    }
}
