/*
 * Holds one shared constant: a maximum distance of 300.
 */
namespace AhpCtrl
{
    public class ToolsPanelPara
    {
        public const double MaxDistance = 300;
    }
}
