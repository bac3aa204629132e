/*
 * Supplies user-facing messages and labels in English or Chinese. Every property rereads the
 * current thread's UI culture on each access, so a culture switch at runtime changes the next
 * string returned. Form messages sit in the form's partial class, and survey labels sit in
 * SurveyText.
 */
using System;

namespace AhpCtrl
{
    public partial class FceEvaForm
    {
        /// <summary>
        /// The culture name is lowercased before the comparison, so "en-US" matches, but any other
        /// culture, including "en-GB", falls through to the Chinese text.
        /// </summary>
        public static string NumberMustLargeThan2 => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "Number must large than 2." : "数量必须大于2。";
        public static string DupGradeName => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "There are duplicate grading names, and adjustments will not take effect. Please confirm." : "存在重复的评分等级名称，调整将不生效，请确认。";
        public static string EmptySheetName => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "Empty sheet name." : "工作表名称不能为空。";
        public static string EmptyTitle => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "Title is empty." : "标题名称为空。";
        public static string EmptyFilePathname => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "Export report is failed, no directory specified." : "报表导出失败，无指定目录。";
    }

    public class SurveyText
    {
        public static string DateCreated => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "Created Date:" : "创建日期:";
        public static string Name => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "Name:" : "姓名:";
        public static string Organization => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "Organization:" : "单位:";
        public static string NameAndOrgCannotEmpty => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "Name or organization is empty." : "姓名或单位为空。";

        /// <summary>
        /// The English text ends with a space and the Post text starts with one, so text placed
        /// between them stays separated; the Chinese pair has no such spaces.
        /// </summary>
        public static string LicenseExpertNumberExceedMsgPre => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? "The survey's experts " : "试验下的评价专家数量";
        public static string LicenseExpertNumberExceedMsgPost => System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "en-us" ? " exceed the license max." : "超过许可最大值。";
    }
}
