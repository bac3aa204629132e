using System;
using System.Windows.Forms;

namespace zalnotia
{
    static class Program
    {
        /// <summary>
        /// 模糊综合评判程序入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
