/*
 * Event data nested in MatrixInput that carries three long identifiers and a string, all set by
 * the constructor and exposed as public mutable fields.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Data.SqlClient;
using GlacialComponents.Controls;
using DevComponents.DotNetBar;

namespace MatrixInputCtrls
{
	public partial class MatrixInput : System.Windows.Forms.UserControl
	{
		public class MatrixInputInplaceEditValueChangedEventArgs : EventArgs
		{
			public MatrixInputInplaceEditValueChangedEventArgs(long upperID, long id1, long id2, string relative)
			{
				upperShapeID = upperID;
				shape1ID = id1;
				shape2ID = id2;
				this.relative = relative;
			}
			public long upperShapeID;
			public long shape1ID;
			public long shape2ID;
			/// <summary>
			/// The constructor always overwrites this empty-string default, so the field is null if
			/// the caller passes null.
			/// </summary>
			public string relative = "";
		}
	}
}
