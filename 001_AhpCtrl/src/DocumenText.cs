/*
 * Three properties each return one of two texts, picked by the current thread's UI culture name,
 * lowercased. Every string, including the culture names they compare against, is fetched by
 * integer id through GetText.
 */
using System.Threading;
using System.Runtime.CompilerServices;

namespace AhpCtrl
{
	public class DocumenText
	{
		public static string MoreExpertInAHPFile1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The name is read on every get, so changing the thread's UI culture changes the
				// next result.
				string text = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
				if (text == GetText(0))
				{
					return GetText(35100);
				}
				if (text == GetText(8))
				{
					return GetText(35194);
				}
				// A culture matching neither name gets the same text as the id 0 branch.
				return GetText(35100);
			}
		}

		public static string MoreExpertInAHPFile2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
				if (text == GetText(0))
				{
					return GetText(35232);
				}
				if (text == GetText(8))
				{
					return GetText(35308);
				}
				return GetText(35232);
			}
		}

		public static string MoreExpertInAHPFile3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string text = Thread.CurrentThread.CurrentUICulture.Name.ToLower();
				if (text == GetText(0))
				{
					return GetText(35338);
				}
				if (text == GetText(8))
				{
					return GetText(35428);
				}
				return GetText(35338);
			}
		}

		private static string GetText(int id)
		{
			return (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id);
		}
	}
}
