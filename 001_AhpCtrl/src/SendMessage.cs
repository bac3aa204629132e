namespace AhpCtrl
{
    /// <summary>
    /// 工具面板向图形发送的消息
    /// </summary>
    public delegate void SendMessage(ToolPanelMessage msgType);
}
