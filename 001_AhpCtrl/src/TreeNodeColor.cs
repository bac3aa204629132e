/*
 * Tree node colours by role; the fields are static and writable, so reassigning one changes it for
 * every reader.
 */
using System.Drawing;

namespace AhpCtrl
{
	public class TreeNodeColor
	{
		public static Color NormalNodeColor = Color.Blue;
		public static Color RepeatedNodeColor = Color.Gray;
		public static Color BottomNodeColor = Color.Red;
	}
}
