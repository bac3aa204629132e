/*
 * Holds settings shared across the program: a holder for a pair of button commands, and static
 * file paths and mail settings. The static values in Consts are computed once, when Consts is
 * first used. The mail settings come from the appSettings section of the application
 * configuration, with a fixed fallback for each one.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ExpertSurveyTool
{
    /// <summary>
    /// Holds two command objects, exposed as OK and Cancel, and has no logic of its own.
    /// </summary>
    public class CommonCommand
    {
        DevComponents.DotNetBar.Command _OK;
        public DevComponents.DotNetBar.Command OK
        {
            get { return _OK; }
            set { _OK = value; }
        }

        DevComponents.DotNetBar.Command _Cancel;
        public DevComponents.DotNetBar.Command Cancel
        {
            get { return _Cancel; }
            set { _Cancel = value; }
        }
        public CommonCommand()
        {
        }
    }

    public class Consts
    {
        /// <summary>
        /// Path.GetTempPath returns a path that ends in a separator, so appending a bare file name
        /// places the file directly inside the temp folder.
        /// </summary>
        public static string ModelFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).Trim() + "\\yaahp\\model.eme";

        public static string ModelFileForSetup = System.IO.Path.GetTempPath() + "model.eme";
        public Consts() { }

        public static string ModelFileTemp = System.IO.Path.GetTempPath() + "model.emedata";

        // SMTP server and port: the setting "SMTPServer"/"SMTPPort" (appSettings), this machine when not set
        public static string SMTPServer = System.Configuration.ConfigurationManager.AppSettings["SMTPServer"] ?? "localhost";
        /// <summary>
        /// A non-numeric SMTPPort setting, or a SMTPEnableSsl setting other than true or false,
        /// makes Parse throw during static initialization. That failure then surfaces on every
        /// later use of Consts. Example: when SMTPPort is unset, "25" is parsed to 25.
        /// </summary>
        public static int SMTPPort = int.Parse(System.Configuration.ConfigurationManager.AppSettings["SMTPPort"] ?? "25");
        public static string EWEmailAddress = "expert_agent@survey-mail.example";
        // the mail account's login and password: the settings "SMTPLogin"/"SMTPPassword" (appSettings), no password in the code;
        // the mail goes over SSL unless the setting "SMTPEnableSsl" is false
        public static string EWLogin = System.Configuration.ConfigurationManager.AppSettings["SMTPLogin"] ?? "expert_agent@survey-mail.example";
        public static string EWPwd = System.Configuration.ConfigurationManager.AppSettings["SMTPPassword"] ?? "";
        public static bool SMTPEnableSsl = bool.Parse(System.Configuration.ConfigurationManager.AppSettings["SMTPEnableSsl"] ?? "true");
        public static string WWW = "http://www.survey-mail.example";

        /// <summary>
        /// Static initializers run in text order, so EWUserDir must stay above the four paths built
        /// from it. Otherwise they would be built from a null prefix.
        /// </summary>
        public static string EWUserDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).Trim() + "\\yaahp\\eme\\";
        public static string IsccExe = EWUserDir + "inno\\ISCC.exe";
        public static string ISSFile = EWUserDir + "yaahpes.iss";
        public static string ISSFileOri = EWUserDir + "yaahpes_ori.iss";
        public static string EWSetupPathName = EWUserDir + "yaahpESSetup.exe";

        public static string EWSetupTitleStub = "yaahp_stub";
        public static string EWSetupTitleTemplate = "专家调查";
        public static string EWInstallPathStub = "yaahpes_path_stub";
    }
}
