/*
 * Holds process-wide settings as static members: the data folder and the database and image paths
 * built from it, project and certificate names, the licence date, user and tax-office details,
 * login credentials and the version selector. Nothing here is per-instance, so every reader sees
 * the same values, and an assignment anywhere is visible everywhere at once.
 */
using System;
using System.Xml.Serialization;

namespace Common
{
    [Serializable]
    public class Config
    {
        /// <summary>
        /// Default data folder, relative to the working directory. It is initialised before the
        /// path fields below because static initialisers run in textual order.
        /// </summary>
        private static  string DataDir = ".\\Data";

        /// <summary>
        /// Replaces DataDir and rebuilds the path fields from the new folder, since they were
        /// computed once at type initialisation from the default folder.
        /// </summary>
        public static void Init(string dataDir)
        {
            DataDir = dataDir;
            DbFileName = DataDir + "\\QLHDDB.s3db";
            DbTYFileName = DataDir + "\\TheToiDb.s3db";
            DbFileName1080 = DataDir + "\\dulieu1080.s3db";
            DbKQFileName = DataDir + "\\Hinhanh.s3db";
            DbLKFileName = DataDir + "\\LaiKhai.s3db";
            DbLKTEMPFileName = DataDir + "\\LaiKhai.s3db.temp";
            kqHTFolder = DataDir + "\\Hinhanh";
        }

        /// <summary>
        /// The folder the program runs from.
        /// </summary>
        public static string AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        public static  string DbFileName = DataDir + "\\QLHDDB.s3db";
        public static string DbTYFileName = DataDir + "\\TheToiDb.s3db";
        public static string DbFileName1080 = DataDir + "\\dulieu1080.s3db";
        public static string DbKQFileName = DataDir + "\\Hinhanh.s3db";
        public static  string DbLKFileName = DataDir + "\\LaiKhai.s3db";
        public static  string DbLKTEMPFileName = DataDir + "\\LaiKhai.s3db.temp";
        public static  string kqHTFolder = DataDir + "\\Hinhanh";

        private static string myproject;
        private static string chungthu;
        public static string XMLFile;
        public static string MyProject { get => myproject; set => myproject = value; }
        public static string chungThu { get => chungthu; set => chungthu = value; }

        public static DateTime LicenceDate;

        public static string Username;
        public static string Password;
        public static string Mloai;
        public static string ubndhuyen;
        public static string ubndtinh;
        public static string maphuong;
        public static string maquanhuyen;
        public static string matinhthanhpho;
        public static string tencqt;
        public static string tencqthue;
        public static string Code;
        public static string MaSoThue;
        public static string Mobile;
        public static string Gmail;

        // Phien ban su dung Bdskhac hay Matxa
        public static string VersionType;

        //  Chay cho Da Nang ko can datgiaodich. Mytype: GardavoTopaz, Empowertool, Topaz
        public static string Mytype;
        public static string Username_login;
        public static string Password_login;
        public static string HDTC_Username;
        public static string HDTC_Password;
        public static string HDTT_Username;
        public static string HDTT_Password;


    }
}
