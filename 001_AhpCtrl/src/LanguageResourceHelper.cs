namespace AhpCtrl
{
    /// <summary>
    /// 按键取语言资源文本 (its table is not in the repository: the key is returned)
    /// </summary>
    public class LanguageResourceHelper
    {
        public static string GetValue(string key)
        {
            return key;
        }
    }
}
