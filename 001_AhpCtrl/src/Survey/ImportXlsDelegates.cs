using System.Collections.Generic;
using AhpCtrl.Document;

namespace AhpCtrl.Survey
{
    /// <summary>
    /// 更新导入专家判断表的进度
    /// </summary>
    public delegate void ImportAhpXlsProgressDelegate(string text, int progressValue);

    /// <summary>
    /// 结束导入专家判断表：错误信息、出错的文件、读入的专家
    /// </summary>
    public delegate void ImportAhpXlsEndInvokeDelegate(List<string> errMsgs, List<string> errorFileNames, List<Expert> experts, bool isNew);
}
