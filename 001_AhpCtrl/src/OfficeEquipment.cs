using System.Windows.Forms;

namespace AhpCtrl
{
    /// <summary>
    /// 通过已安装的 Office 导出结果报告。此处没有 Office 自动化组件：
    /// 返回 false，由调用者使用自己的导出(ExportMatrix)。
    /// </summary>
    public static class OfficeEquipment
    {
        public static bool ExportJudgeMatrix(Form owner, int matrixIndex, int expertIndex, int exportType,
            string title, string text, object ahpCtrl)
        {
            return false;
        }
    }
}
