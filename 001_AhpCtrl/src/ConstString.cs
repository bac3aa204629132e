namespace AhpCtrl
{
    /// <summary>
    /// 模块名 (its table is not in the repository: each member returns its own name)
    /// </summary>
    public class ConstString
    {
        public static string ModuleName { get { return "ModuleName"; } }
    }
}
