namespace zalnotia
{
    /// <summary>
    /// 窗体标题常量（原文件缺失：每个成员返回自身名称）
    /// </summary>
    public class Consts
    {
        public static string FormCaptionPrefix
        {
            get { return "FormCaptionPrefix"; }
        }

        public static string FormCaptionNewFile
        {
            get { return "FormCaptionNewFile"; }
        }
    }
}
