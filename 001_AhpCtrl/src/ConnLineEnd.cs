using System.Windows.Forms;

namespace AhpCtrl
{
	public enum ConnLineEnd
	{
		ArrayTo,
		ArrayFrom,
		ArrayNone
	}
}
