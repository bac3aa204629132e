namespace AhpCtrl
{
    // Texts of the consistency check report whose table is not in the repository: each returns its own name.
    public partial class ResultDetail
    {
        public static string ConsistenceScaleKey
        {
            get { return "ConsistenceScaleKey"; }
        }

        public static string ConsistenceKey
        {
            get { return "ConsistenceKey"; }
        }
    }
}
