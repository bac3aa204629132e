/*
 * Supplies the error and prompt texts used while a judgement matrix is checked, with one static
 * property per message. Each getter lowercases the current thread's UI culture name, so "zh-CN"
 * and "zh-cn" both take the first branch. Otherwise it looks up the "sMatrix" resource and
 * compares it with "Ro". Whichever branch runs, every property returns the same Chinese string, so
 * the culture and resource only decide whether the lookup is made. Nothing is cached, so a culture
 * change on the thread shows on the next read.
 */
using System;

namespace AhpCtrl
{
	/// <summary>
	/// 检查判别矩阵时出现的错误信息的字符串
	/// </summary>
	public class MatrixCheckFaildMsg
	{
		/// <summary>
		/// 判别矩阵中存在0错误
		/// </summary>
		public static string ZeroValueInMatrix
		{
			get
			{
				string _roStr;
				// UI culture is per thread, so a read from a worker thread is judged by that
				// thread's culture, not the UI thread's.
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn"))
				{
					return "判别矩阵中存在0";
				}
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn"))
				{
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if ((_roStr == "Ro"))
					{
						return "判别矩阵中存在0";
					}
				}
				return "判别矩阵中存在0";
			}
		}
		/// <summary>
		/// 以 判别矩阵的行数为行标签的次序一致性没有通过检查
		/// </summary>
		public static string OrderConsistenceCheckFailed
		{
			get
			{
				string _roStr;
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn"))
				{
					// The text is a composite format string, so callers pass it to string.Format
					// with one argument, the matrix name. For example, "B1" gives "B1
					// 的次序一致性没有通过检查"; formatting it with no argument throws FormatException.
					return "{0} 的次序一致性没有通过检查";//此处删除内部的空格，以便简化插入判别矩阵的名字
				}
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn"))
				{
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if ((_roStr == "Ro"))
					{
						return "{0} 的次序一致性没有通过检查";//此处删除内部的空格，以便简化插入判别矩阵的名字
					}
				}
				return "{0} 的次序一致性没有通过检查";//此处删除内部的空格，以便简化插入判别矩阵的名字
			}
		}
		/// <summary>
		/// 比例尺缺失值，不可填补
		/// </summary>
		public static string ScaleOfValueLackCannotAutoFill
		{
			get
			{
				string _roStr;
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn"))
				{
					// This pairs with ScaleOfValueLackNeedAutoFill, and the two differ only in 不可
					// versus 需, so a caller must pick the one matching whether the missing scale
					// values can be filled.
					return "比例尺缺失值，不可填补";
				}
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn"))
				{
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if ((_roStr == "Ro"))
					{
						return "比例尺缺失值，不可填补";
					}
				}
				return "比例尺缺失值，不可填补";
			}
		}
		/// <summary>
		/// 比例尺缺失值，需填补
		/// </summary>
		public static string ScaleOfValueLackNeedAutoFill
		{
			get
			{
				string _roStr;
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn"))
				{
					return "比例尺缺失值，需填补";
				}
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn"))
				{
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if ((_roStr == "Ro"))
					{
						return "比例尺缺失值，需填补";
					}
				}
				return "比例尺缺失值，需填补";
			}
		}
		/// <summary>
		/// 要求自动调整判别矩阵使其具有次序一致性吗
		/// </summary>
		public static string IfLackMatrixAdjust
		{
			get
			{
				string _roStr;
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn"))
				{
					return "要求自动调整判别矩阵使其具有次序一致性吗";
				}
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn"))
				{
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if ((_roStr == "Ro"))
					{
						return "要求自动调整判别矩阵使其具有次序一致性吗";
					}
				}
				return "要求自动调整判别矩阵使其具有次序一致性吗";
			}
		}
		/// <summary>
		/// 要求根据判别矩阵自动生成判别矩阵中缺失的值吗
		/// </summary>
		public static string IfGenerateLackMatrix
		{
			get
			{
				string _roStr;
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn"))
				{
					return "要求根据判别矩阵自动生成判别矩阵中缺失的值吗";
				}
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn"))
				{
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if ((_roStr == "Ro"))
					{
						return "要求根据判别矩阵自动生成判别矩阵中缺失的值吗";
					}
				}
				return "要求根据判别矩阵自动生成判别矩阵中缺失的值吗";
			}
		}
		/// <summary>
		/// 判别矩阵不一致
		/// </summary>
		public static string MatrixNotConsistent
		{
			get
			{
				string _roStr;
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn"))
				{
					// Unlike OrderConsistenceCheckFailed, this text has no placeholder and can be
					// shown as is without formatting.
					return "判别矩阵不一致";
				}
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn"))
				{
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if ((_roStr == "Ro"))
					{
						return "判别矩阵不一致";
					}
				}
				return "判别矩阵不一致";
			}
		}
	}
}
