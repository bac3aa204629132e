/*
 * Provides the group label and suffix for matrix display: GroupText picks a resource key from the
 * UI culture, while GroupSuffix returns an empty string on each path.
 */
using System;

namespace AhpCtrl
{
	public class MatrixText
	{
		public static string GroupSuffix
		{
			get
			{
				string _roStr;
				if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn")
				{
					return "";
				}
				else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn")
				{
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if (_roStr == "Ro")
					{
						return "";
					}
				}
				return "";
			}
		}
		public static string GroupText
		{
			get
			{
				string _roStr;
				if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn")
				{
					return LanguageResourceHelper.GetValue("cMatrixGroup");
				}
				else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn")
				{
					// For a non-Chinese culture such as "en-US", if "sMatrix" reads "Ro" the label
					// comes from "RultLayer"; any other value falls through to "cMatrixGroup", the
					// key Chinese cultures use.
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if (_roStr == "Ro")
					{
						return LanguageResourceHelper.GetValue("RultLayer");
					}
				}
				return LanguageResourceHelper.GetValue("cMatrixGroup");
			}
		}
	}
}
