/*
 * Returns the user-facing text for AHP questionnaire export: file dialog titles, summary and note
 * paragraphs, table header fragments and file name suffixes. Every property getter reads the
 * current thread's UI culture name, lower-cases it and compares it against two exact values.
 * Chinese text comes back only for "zh-cn"; "zh" and every other culture get the English or
 * placeholder variant. Nothing is cached, so each read reflects the culture at that moment. The
 * one field is the only shared state.
 */
using System;
using System.Threading;

namespace AhpCtrl
{
    /// <summary>
    /// Has only static members and keeps no per-instance state, so callers read everything through
    /// the type name.
    /// </summary>
    public class QuesDefaultText
    {
        /// <summary>
        /// Unlike the properties, this is a plain public static field that ignores the UI culture.
        /// It is not readonly, so any code can reassign it, and the new value is then seen by every
        /// caller on every thread.
        /// </summary>
        public static string QuesWebInFileTemplate = @"样本准则文件";

        /// <summary>
        /// AHP问卷文件下载的保存文件框标题
        /// </summary>
        public static string QuesWebSaveFileDlgTitle
        {
            // The culture is looked up on every read, never stored. Changing
            // Thread.CurrentThread.CurrentUICulture takes effect on the next access, and two
            // threads with different UI cultures can get different text from the same property.
            get
            {
                // Worked example: a UI culture of "zh-CN" has the Name "zh-CN", which ToLower
                // turns into "zh-cn" and so matches the Chinese branch. "en-US" becomes "en-us"
                // and matches neither test.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                // The tests use exact equality, not a prefix match. The neutral "zh" culture is
                // checked on its own and returns the same English text as the final else, while
                // names such as "zh-tw" or "zh-hans-cn" match neither test and also fall through
                // to English.
                if (s == "zh")
                {
                    return "Save AHP Question Design File";
                }
                else if (s == "zh-cn")
                {
                    return "AHP问卷文件下载";
                }
                else
                {
                    return "Save AHP Question Design File";
                }
            }
        }
        
        #region 提示文本
        /// <summary>
        /// 结果导出时没有对应的顶部节点文本的提示框标题
        /// </summary>
        public static string NoCorrespondingShapeIDWarning
        {
            get
            {
                // Uses the same culture test as the title property. Although the names suggest a
                // title and a message, this property returns exactly the same text as
                // NoCorrespondingShapeIDFailed in each culture.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Handle hint";
                }
                else if (s == "zh-cn")
                {
                    return "处理提示";
                }
                else
                {
                    return "Handle hint";
                }
            }
        }

        /// <summary>
        /// 结果导出时没有对应的顶部节点文本的提示
        /// </summary>
        public static string NoCorrespondingShapeIDFailed
        {
            get
            {
                // Returns the same strings as NoCorrespondingShapeIDWarning, so using one property
                // in place of the other does not change what the user sees.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Handle hint";
                }
                else if (s == "zh-cn")
                {
                    return "处理提示";
                }
                else
                {
                    return "Handle hint";
                }
            }
        }

        /// <summary>
        /// Gives the open-file dialog title for importing sample data. It is the counterpart of
        /// QuesWebSaveFileDlgTitle, which covers saving the questionnaire design.
        /// </summary>
        public static string QuesWebOpenFileDlgTitle
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Import sample data file";
                }
                else if (s == "zh-cn")
                {
                    return "嵌入样本数据文件";
                }
                else
                {
                    return "Import sample data file";
                }
            }
        }

        /// <summary>
        /// Gives the overall export title. The English text speaks of export, while the "zh-cn"
        /// text describes hierarchical analysis of the model, so the two variants are not literal
        /// translations of each other.
        /// </summary>
        public static string TitleAll
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "AHP Model Export";
                }
                else if (s == "zh-cn")
                {
                    return "AHP模型层次分析";
                }
                else
                {
                    return "AHP Model Export";
                }
            }
        }

        /// <summary>
        /// Supplies the heading that goes with Summary. As with every property here, only the exact
        /// "zh-cn" name selects the Chinese heading.
        /// </summary>
        public static string TitleSummary
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Summary";
                }
                else if (s == "zh-cn")
                {
                    return "调查问卷综述";
                }
                else
                {
                    return "Summary";
                }
            }
        }

        /// <summary>
        /// Returns a whole two-sentence summary paragraph. The Chinese variant and the English
        /// variant carry the same information about the model and the software used.
        /// </summary>
        public static string Summary
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "This is a questionaired ahp model, made by me with ahp expert system software of RenneLin.";
                }
                else if (s == "zh-cn")
                {
                    return "这是我做的一份AHP问卷模型。采用的是RenneLin开发的软件AHP专家系统。";
                }
                else
                {
                    return "This is a questionaired ahp model, made by me with ahp expert system software of RenneLin.";
                }
            }
        }
        public static string SummaryPrefix
        {
            get
            {
                // Checks "zh-cn" before "zh", the reverse of the usual order. All three branches
                // return the same literal, so neither the order nor the culture changes the
                // result.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "";
                }
                else if (s == "zh")
                {
                    return "";
                }
                else
                {
                    return "";
                }
            }
        }
        public static string SummarySurfix
        {
            get
            {
                // The two variants differ in content. The English text invites the reader to get
                // in touch for the software, while the "zh-cn" text repeats the second sentence of
                // Summary's Chinese text.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Contacting with RenneLin, you will get the AHP expert system software.";
                }
                else if (s == "zh-cn")
                {
                    return "采用的是RenneLin开发的软件AHP专家系统。";
                }
                else
                {
                    return "Contacting with RenneLin, you will get the AHP expert system software.";
                }
            }
        }

        /// <summary>
        /// Heading that goes with Note. Like TitleSummary, it returns a short English word unless
        /// the culture name is exactly "zh-cn".
        /// </summary>
        public static string TitleNote
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Note";
                }
                else if (s == "zh-cn")
                {
                    return "注释";
                }
                else
                {
                    return "Note";
                }
            }
        }

        /// <summary>
        /// Note, NoteSurfix and NoteXls2 return identical text in each culture. Changing one of
        /// them alone makes them differ.
        /// </summary>
        public static string Note
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "The elements in the titles of tables are provided for conveniently filling your evaluation score in the table. There are no evaluation data in them.";
                }
                else if (s == "zh-cn")
                {
                    return "表格的行列标注中的元素是为了方便您将相应的评价结果填到这个表格里。它们里面没有实际的评价数据。";
                }
                else
                {
                    return "The elements in the titles of tables are provided for conveniently filling your evaluation score in the table. There are no evaluation data in them.";
                }
            }
        }
        public static string NotePrefix
        {
            get
            {
                // Like SummaryPrefix, every branch returns the same literal, so the culture test
                // has no effect on the value.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "";
                }
                else if (s == "zh")
                {
                    return "";
                }
                else
                {
                    return "";
                }
            }
        }
        public static string NoteSurfix
        {
            get
            {
                // Returns exactly what Note returns for the same culture, so a text that includes
                // both shows the same sentence twice.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "The elements in the titles of tables are provided for conveniently filling your evaluation score in the table. There are no evaluation data in them.";
                }
                else if (s == "zh-cn")
                {
                    return "表格的行列标注中的元素是为了方便您将相应的评价结果填到这个表格里。它们里面没有实际的评价数据。";
                }
                else
                {
                    return "The elements in the titles of tables are provided for conveniently filling your evaluation score in the table. There are no evaluation data in them.";
                }
            }
        }

        public static string NoteXls1
        {
            get
            {
                // Explains that a judgment matrix must be square, with as many rows as columns, so
                // the number of factors must stay small. NoteXls1Surfix returns the same text.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Because AHP requires the same row numbers and column numbers in the judging matrix, the factor number can not be too much.";
                }
                else if (s == "zh-cn")
                {
                    return "因层次分析法要求判断矩阵的行数和列数相同，所以导致因子数不能太大。";
                }
                else
                {
                    return "Because AHP requires the same row numbers and column numbers in the judging matrix, the factor number can not be too much.";
                }
            }
        }
        public static string NoteXls1Prefix
        {
            get
            {
                // All three branches return the same literal, as with the other Prefix properties.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "";
                }
                else if (s == "zh")
                {
                    return "";
                }
                else
                {
                    return "";
                }
            }
        }
        public static string NoteXls1Surfix
        {
            get
            {
                // Identical to NoteXls1 for every culture.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Because AHP requires the same row numbers and column numbers in the judging matrix, the factor number can not be too much.";
                }
                else if (s == "zh-cn")
                {
                    return "因层次分析法要求判断矩阵的行数和列数相同，所以导致因子数不能太大。";
                }
                else
                {
                    return "Because AHP requires the same row numbers and column numbers in the judging matrix, the factor number can not be too much.";
                }
            }
        }

        public static string NoteXls2
        {
            get
            {
                // Same text as Note and NoteSurfix in both languages.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "The elements in the titles of tables are provided for conveniently filling your evaluation score in the table. There are no evaluation data in them.";
                }
                else if (s == "zh-cn")
                {
                    return "表格的行列标注中的元素是为了方便您将相应的评价结果填到这个表格里。它们里面没有实际的评价数据。";
                }
                else
                {
                    return "The elements in the titles of tables are provided for conveniently filling your evaluation score in the table. There are no evaluation data in them.";
                }
            }
        }

        /// <summary>
        /// Heading for a contents section, chosen by the same exact "zh-cn" test as the other
        /// titles.
        /// </summary>
        public static string TitleContent
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Content";
                }
                else if (s == "zh-cn")
                {
                    return "内容";
                }
                else
                {
                    return "Content";
                }
            }
        }

        /// <summary>
        /// Closing thanks line. Only "zh-cn" selects the Chinese wording.
        /// </summary>
        public static string Thanks
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Thanks for your involve, best wishes for you.";
                }
                else if (s == "zh-cn")
                {
                    return "非常感谢您的参与，祝您幸福！";
                }
                else
                {
                    return "Thanks for your involve, best wishes for you.";
                }
            }
        }

        /// <summary>
        /// Text for a yes/no confirmation before default text is filled in. The English variant
        /// ends with a question mark and the "zh-cn" variant has none.
        /// </summary>
        public static string SetDefaultTextConfirm
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Approve the input of default text?";
                }
                else if (s == "zh-cn")
                {
                    return "是否确认输入缺省注释";
                }
                else
                {
                    return "Approve the input of default text?";
                }
            }
        }
        #endregion

        #region 表格属性
        
        /// <summary>
        /// From here on, several table properties return the single character "-" for every culture
        /// except "zh-cn". Only Chinese-UI users see real table labels; everyone else sees that
        /// placeholder.
        /// </summary>
        public static string SampleTableTitle
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "-";
                }
                else if (s == "zh-cn")
                {
                    return "样本评价表";
                }
                else
                {
                    return "-";
                }
            }
        }

        /// <summary>
        /// Returns the Chinese character for "sample" under "zh-cn" and "-" otherwise.
        /// TableHeaderTitleSuffix follows the same split.
        /// </summary>
        public static string TableHeaderTitlePrefix
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "-";
                }
                else if (s == "zh-cn")
                {
                    return "样";
                }
                else
                {
                    return "-";
                }
            }
        }

        public static string TableHeaderTitleSuffix
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "-";
                }
                else if (s == "zh-cn")
                {
                    return "评价表";
                }
                else
                {
                    return "-";
                }
            }
        }

        /// <summary>
        /// The verbatim @ literals contain no backslashes or quotes, so they yield the same strings
        /// as ordinary literals would. Under "zh-cn" the text equals Note's Chinese text; every
        /// other culture gets "-".
        /// </summary>
        public static string SampleTableNote
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return @"-";
                }
                else if (s == "zh-cn")
                {
                    return @"表格的行列标注中的元素是为了方便您将相应的评价结果填到这个表格里。它们里面没有实际的评价数据。";
                }
                else
                {
                    return @"-";
                }
            }
        }

        /// <summary>
        /// Under "zh-cn" the text tells the user to enter the sample model name in this place;
        /// other cultures get "-".
        /// </summary>
        public static string TableHeaderCenterText
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "-";
                }
                else if (s == "zh-cn")
                {
                    return "此处标注样本模型名称";
                }
                else
                {
                    return "-";
                }
            }
        }

        public static string TableHeaderLeftText
        {
            get
            {
                // All three branches return the same Chinese literal, so English-UI users also get
                // Chinese here. TableHeaderRightText behaves the same way.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "样本串联1";
                }
                else if (s == "zh")
                {
                    return "样本串联1";
                }
                else
                {
                    return "样本串联1";
                }
            }
        }

        public static string TableHeaderRightText
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "串联号写下面";
                }
                else if (s == "zh")
                {
                    return "串联号写下面";
                }
                else
                {
                    return "串联号写下面";
                }
            }
        }

        /// <summary>
        /// Sample row text. Under "zh-cn" it reads as test data for sample 1; otherwise it is the
        /// English "Testing data 1".
        /// </summary>
        public static string SampleSafetyText
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "Testing data 1";
                }
                else if (s == "zh-cn")
                {
                    return "样本1测试数据";
                }
                else
                {
                    return "Testing data 1";
                }
            }
        }

        /// <summary>
        /// Has the same shape as LayNumberPrefix, a layer number and LayerNumberSuffix put
        /// together, with "x-x" standing where a number would go.
        /// </summary>
        public static string SamplePriceText
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "x-x-x layer";
                }
                else if (s == "zh-cn")
                {
                    return "x-x-x 层";
                }
                else
                {
                    return "x-x-x layer";
                }
            }
        }

        /// <summary>
        /// Returns "x-" for every culture, since all branches hold the same literal.
        /// </summary>
        public static string LayNumberPrefix
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "x-";
                }
                else if (s == "zh")
                {
                    return "x-";
                }
                else
                {
                    return "x-";
                }
            }
        }
        public static string LayerNumberSuffix
        {
            get
            {
                // The English suffix starts with a space and the Chinese one has none. Placed
                // around the number 2 with LayNumberPrefix, the pieces give "x-2 layer" in English
                // and "x-2层" under "zh-cn".
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return " layer";
                }
                else if (s == "zh-cn")
                {
                    return "层";
                }
                else
                {
                    return " layer";
                }
            }
        }


        public static string LayDescTitlePrefix
        {
            get
            {
                // Returns "x-x" whatever the culture, since all three branches match.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "x-x";
                }
                else if (s == "zh")
                {
                    return "x-x";
                }
                else
                {
                    return "x-x";
                }
            }
        }
        public static string LayDescTitleSuffix
        {
            get
            {
                // Returns the Chinese layer character for every culture, including English ones,
                // unlike LayerNumberSuffix.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "层";
                }
                else if (s == "zh")
                {
                    return "层";
                }
                else
                {
                    return "层";
                }
            }
        }

        public static string DescTableHeaderLeft
        {
            get
            {
                // The same symbol comes back for every culture, so these description-table header
                // markers look the same in every language.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "☆";
                }
                else if (s == "zh")
                {
                    return "☆";
                }
                else
                {
                    return "☆";
                }
            }
        }

        public static string DescTableHeaderRight
        {
            get
            {
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "☆★";
                }
                else if (s == "zh")
                {
                    return "☆★";
                }
                else
                {
                    return "☆★";
                }
            }
        }

        public static string DescTableRowRightPrefix
        {
            get
            {
                // Returns the Chinese "sample" character for every culture.
                // TableHeaderTitlePrefix, by contrast, gives "-" outside "zh-cn".
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh-cn")
                {
                    return "样";
                }
                else if (s == "zh")
                {
                    return "样";
                }
                else
                {
                    return "样";
                }
            }
        }
        #endregion

        #region 文件名 suffix

        public static string QuesFilenameSuffix
        {
            get
            {
                // The leading underscore separates this suffix from whatever it is appended to.
                // Under "zh-cn" the suffix contains Chinese characters, so a file name built from
                // it is not plain ASCII.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return @"_AHP_Question_Design";
                }
                else if (s == "zh-cn")
                {
                    return @"_AHP问卷设计";
                }
                else
                {
                    return @"_AHP_Question_Design";
                }
            }
        }

        public static string QuesWebFilenameSuffix
        {
            get
            {
                // Returns the same strings as QuesFilenameSuffix in every culture, so the two
                // names give identical file name endings.
                string s = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if (s == "zh")
                {
                    return "_AHP_Question_Design";
                }
                else if (s == "zh-cn")
                {
                    return "_AHP问卷设计";
                }
                else
                {
                    return "_AHP_Question_Design";
                }
            }
        }

        #endregion
    }
}
