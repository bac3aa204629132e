using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using DevComponents.Editors;

using AhpCtrl.CalRelative;
using AhpCtrl.Pso;

namespace AhpCtrl
{
	/// <summary>
	/// Calc thread type,used for OnCalcStep event
	/// </summary>
	public enum CalcThreadType
	{
		NoMultiThread,
		CalcMatrixies,
		CalcMatrixiesForExpert,
	}
	public enum ListRowDataType
	{
		Matrix,
		MiddleItem,
		BottomItem,
		TopItem,
		None
	}
	public delegate void RowSelectedEventHandler(object sender, int selectedRow);
}
