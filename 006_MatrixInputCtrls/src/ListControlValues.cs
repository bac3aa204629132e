/*
 * Holds two integer width constants, 66 and 99, shared without instantiation.
 */
using System.Windows.Forms;

namespace MatrixInputCtrls
{
	public class ListControlValues
	{
		public const int Width = 66;
		public const int FuzzyWidth = 99;
	}
}
