namespace AhpCtrl
{
    // Language strings by hidden key: their table is not in the repository; each lookup finds none and returns "".
    public class LangModelManager
    {
        public static string GetLanguageString(string key)
        {
            return "";
        }
    }
}
