/*
 * Supplies a confirmation prompt in English or Chinese, chosen on each read from the current
 * thread's UI culture.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace AhpCtrl
{
    public class OperationConfirm
    {
        public static string ModifyModelAfterMatrixInputed
        {
            get
            {
                // Lowercased so en-US in any casing matches; every other culture falls back to
                // Chinese.
                var cultureName = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
                if ("en-us" == cultureName)
                {
                    return "You have inputed the judgement matrix, do you want to modify the model and recalculate?";
                }
                return "您已经输入过判断矩阵，是否需要修改模型后重新计算？";
            }
        }
    }
}
