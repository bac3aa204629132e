namespace AhpCtrl
{
    // Named texts of the group comparison; their table is not in the repository: each returns its own name.
    public class DataConsts
    {
        public static string MATRIXITEM_LinkChar
        {
            get { return "MATRIXITEM_LinkChar"; }
        }
    }
}
