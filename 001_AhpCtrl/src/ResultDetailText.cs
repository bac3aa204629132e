using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common;

namespace AhpCtrl
{
    /// <summary>
    /// 结果详细控件的语言文字(其语言表不在仓库中：按键取文字时返回键本身)
    /// </summary>
    public static class LanguageCulture
    {
        public static string Lang(string key) { return key; }
    }

    /// <summary>
    /// 提示信息的编号(各成员返回自己的名字)
    /// </summary>
    public static class ParaCheckInfo
    {
        public const string ReadHtmlFileError = "ReadHtmlFileError";
        public const string WriteHtmlFileError = "WriteHtmlFileError";
        public const string DeleteTempFileError = "DeleteTempFileError";
    }

    public static class LanguageMng
    {
        public static string GetString(string key) { return key; }
    }

    /// <summary>
    /// 系统设置：界面语言(取当前线程的界面语言，如 "zh")
    /// </summary>
    public sealed class SevenAhpSystemMgr
    {
        public static readonly SevenAhpSystemMgr Instance = new SevenAhpSystemMgr();
        public SystemConfigInfo SystemConfig = new SystemConfigInfo();

        public sealed class SystemConfigInfo
        {
            public string Language
            {
                get { return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName; }
            }
        }
    }

    /// <summary>
    /// 临时文件夹
    /// </summary>
    public static class PublicPath
    {
        public static string GetTempPath() { return Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar); }
    }

    /// <summary>
    /// 许可限制：未注册(许可状态不大于 0)时显示试用结束提示并拒绝
    /// </summary>
    public static class LimitCheck
    {
        public static bool IsLimited(IWin32Window owner, int used, int limit, int left, string title, string caption, int registerState)
        {
            if (registerState > 0)
            {
                return false;
            }
            CommonUtils.ShowTrailEndMessageBox(owner, used, limit, left, title, caption, true);
            return true;
        }
    }
}

namespace AhpCtrl.Document
{
    /// <summary>
    /// 资源文字(资源表不在仓库中：按名称取文字时返回名称本身)
    /// </summary>
    public static class Utility
    {
        public static string GetResourceStr(string name) { return name; }
    }
}

namespace Common
{
    /// <summary>
    /// 分数：把小数写成 a/b(判断矩阵标度)；format 为小数的格式(如 "F4")，不能写成分数时按该格式写小数
    /// </summary>
    public class Fraction
    {
        private readonly double value;
        private readonly string format;
        private readonly bool reduce;

        public Fraction(double value, string format, bool reduce)
        {
            this.value = value;
            this.format = format;
            this.reduce = reduce;
        }

        public override string ToString()
        {
            for (int den = 1; den <= 9; den++)
            {
                double num = this.value * den;
                if (Math.Abs(num - Math.Round(num)) < 1e-6)
                {
                    long n = (long)Math.Round(num);
                    return den == 1 ? n.ToString(CultureInfo.InvariantCulture) : n + "/" + den;
                }
            }
            return this.value.ToString(this.format);
        }
    }
}
