namespace AhpCtrl.Document
{
    /// <summary>
    /// 决策文件种类的键 (their table is not in the repository: each key is its own name)
    /// </summary>
    public class Constants
    {
        public const string KEY_AND_TEXT = "KEY_AND_TEXT";
        public const string KEY_AND_TEXT_ENCRYPTED = "KEY_AND_TEXT_ENCRYPTED";
        public const string KEY_AND_XML = "KEY_AND_XML";
        public const string KEY_AND_XML_ENCRYPTED = "KEY_AND_XML_ENCRYPTED";
        public const string KEY_AND_UNKNOWN_SAVED_FILE = "KEY_AND_UNKNOWN_SAVED_FILE";
    }
}
