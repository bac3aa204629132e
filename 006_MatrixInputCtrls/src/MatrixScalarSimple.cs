/*
 * Supplies the fixed text values that a cell of the grid sketched below can take, as compile-time
 * string constants with no logic attached.
 */
using System.Windows.Forms;

namespace MatrixInputCtrls
{
	/// <summary>
	///    1 2 3
	/// 1 x x x
	/// 2 x x x
	/// 3 x x x
	/// </summary>
	public class MatrixScalarSimple
	{
		/// <summary>
		/// A non-numeric marker, distinct from every scale entry below.
		/// </summary>
		public const string CannotConfirm = "N/A";
		public const string LeftSamesRight = "1";
		public const string Left2Right = "2";
		public const string Left3Right = "3";
		public const string Left4Right = "4";
		public const string Left5Right = "5";
		public const string Left6Right = "6";
		public const string Left7Right = "7";
		public const string Left8Right = "8";
		public const string Left9Right = "9";

		/// <summary>
		/// Each reciprocal mirrors the whole number with the same denominator above; for example,
		/// "1/3" is the counterpart of "3".
		/// </summary>
		public const string Right2Left = "1/2";
		public const string Right3Left = "1/3";
		public const string Right4Left = "1/4";
		public const string Right5Left = "1/5";
		public const string Right6Left = "1/6";
		public const string Right7Left = "1/7";
		public const string Right8Left = "1/8";
		public const string Right9Left = "1/9";
	}
}
