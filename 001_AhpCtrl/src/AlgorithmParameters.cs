/*
 * Holds settings for the optimal-direction solver: a fixed iteration cap and a failure message
 * that comes back as the same Chinese text whatever the thread's UI culture.
 */
using System;

namespace AhpCtrl
{
	/// <summary>
	/// 有关算法的参数，除了矩阵外的参数
	/// </summary>
	public class AlgorithmParameters
	{
		/// <summary>
		/// 求解最优发展方向的最大迭代次数
		/// <para>如未能求解则给出错误提示</para>
		/// </summary>
		public const int OptimalDirectionMaxIteration = 100;
		/// <summary>
		/// 求解最优发展方向未成功的提示
		/// </summary>
		public static string OptimalDirectionFailed
		{
			get
			{
				string _roStr;
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() == "zh-cn"))
				{
					return "求解最优发展方向满足一致性未成功";
				}
				if ((System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToLower() != "zh-cn"))
				{
					// The resource lookup runs only for non-Chinese UI cultures, and its result
					// does not change the returned message.
					_roStr = LanguageResourceHelper.GetValue("sMatrix");
					if ((_roStr == "Ro"))
					{
						return "求解最优发展方向满足一致性未成功";
					}
				}
				return "求解最优发展方向满足一致性未成功";
			}
		}
	}
}
