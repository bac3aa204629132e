using System;

namespace AhpCtrl.CalRelative
{
	/// <summary>
	/// 类PosAndValue 保存判断矩阵中的位置与数值.
	/// </summary>
	public class PosAndValue : System.IComparable
	{
		private double mValue;
		private int mRow, mCol;
		/// <summary>
		/// 判断矩阵中的元素值
		/// </summary>
		public double Value
		{
			get{ return mValue; }
			set{ mValue = value; }
		}
		/// <summary>
		/// 判断矩阵中的元素的行号.
		/// </summary>
		public int Row
		{
			get{ return mRow; }
			set{ mRow = value; }
		}

		/// <summary>
		/// 判断矩阵中的元素的列号.
		/// </summary>
		public int Column
		{
			get{ return mCol; }
			set{ mCol = value; }
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="val">判断矩阵中的元素值</param>
		/// <param name="row">判断矩阵中的元素的行号</param>
		/// <param name="col">判断矩阵中的元素的列号</param>
		public PosAndValue(double val, int row, int col)
		{
			mValue = val;
			mRow = row;
			mCol = col;
		}
		#region IComparable 成员

		public int CompareTo(object obj)
		{
			return (mValue.CompareTo(((PosAndValue)obj).Value));
		}

		#endregion
	}
}
