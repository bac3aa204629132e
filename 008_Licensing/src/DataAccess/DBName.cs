/*
 * Collects the database name codes as string constants, so callers compare and pass one shared
 * spelling. Being const, each value is copied into calling assemblies at compile time, so changing
 * one needs those assemblies rebuilt.
 */
namespace DataAccess
{
    public class DBName
    {
        public const string HDTD = "HDTD";
        public const string SSDK = "SSDK";
        public const string SSCN = "SSCN";
        public const string SSGDDB = "SSGDDB";
        public const string HDM = "HDM";
        public const string HDC = "HDC";
        public const string NOC = "NOC";
        public const string GMHDN = "GMHDN";
        public const string KSCU = "KSCU";
        public const string MTSHDN = "MTSHDN";
        public const string CTM = "CTM";
        public const string CCU = "CCU";
        public const string YCCMT = "YCCMT";
        public const string THONGBAO = "THONGBAO";
        public const string HS10799 = "HS10799";

    }
}
