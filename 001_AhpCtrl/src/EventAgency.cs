/*
 * Static relay passing a ToolPanelMessage to the sendEvent subscribers. Subscribe before calling
 * DoSendMessage.
 */
namespace AhpCtrl
{
    public static partial class EventAgency
    {
        public static event SendMessage sendEvent;

        public static void DoSendMessage(ToolPanelMessage msgType)
        {
            sendEvent(msgType);
        }
    }
}
