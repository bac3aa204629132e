using System;

namespace ExpertSurveyTool
{
    /// <summary>
    /// 专家数据提交面板的命令：提交(OK)与取消(Cancel)，由面板的按钮使用
    /// </summary>
    public class EMECommand
    {
        CommonCommand _CreateCommands;
        public CommonCommand CreateCommands
        {
            get { return _CreateCommands; }
        }

        public EMECommand()
        {
            _CreateCommands = new CommonCommand();
            _CreateCommands.OK = new DevComponents.DotNetBar.Command();
            _CreateCommands.Cancel = new DevComponents.DotNetBar.Command();
        }
    }
}
