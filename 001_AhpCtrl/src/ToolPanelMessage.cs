using System.Drawing.Drawing2D;

namespace AhpCtrl
{
	public enum ToolPanelMessage
	{
		ConnectionAllSelectedItemToAItems,
		DeleteAllSelectedItems,
		CopySelectedItems,
		CutSelectedItems,
		SameWidth,
		SameHeight,
		AlignTop,
		AlignBottom,
		AlighLeft,
		AlighRight
	}
}
