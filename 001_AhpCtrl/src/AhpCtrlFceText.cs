/*
 * Supplies user-facing message strings as static properties, each passing two text ids to
 * Localized. Localized reads the current thread's UI culture name, lowercased, and compares it
 * with two culture names that are themselves fetched as texts 0 and 8. It returns the second id's
 * text only when the culture matches text 8; every other case, including a match with text 0,
 * falls back to the first id. No state is kept between calls, so each property read repeats the
 * culture check and the lookup.
 */
#pragma warning disable

using System;
using System.Threading;
using System.Resources;
using System.Runtime.CompilerServices;
namespace AhpCtrl
{
	public partial class AhpCtrlFceText
	{
		public static string GenPrioritiesFailed
		{
			get
			{
				return Localized(36996, 37126);
			}
		}

		public static string EvaluationExpertNameNoEmpty
		{
			get
			{
				return Localized(37168, 37296);
			}
		}

		public static string EvaluationExpertNameTesttNameNoEmpty
		{
			get
			{
				return Localized(37326, 37500);
			}
		}

		public static string EvaluationFormDate
		{
			get
			{
				return Localized(37540, 37552);
			}
		}

		public static string EvaluationExpert
		{
			get
			{
				return Localized(37564, 37580);
			}
		}

		public static string Name
		{
			get
			{
				return Localized(37592, 37604);
			}
		}

		public static string Organization
		{
			get
			{
				return Localized(37614, 37624);
			}
		}

		public static string Testee
		{
			get
			{
				return Localized(37634, 37650);
			}
		}

		public static string Indicator
		{
			get
			{
				return Localized(37664, 37686);
			}
		}

		public static string IndicatorComment
		{
			get
			{
				return Localized(37698, 37716);
			}
		}

		public static string Grade
		{
			get
			{
				return Localized(37732, 37746);
			}
		}

		public static string EvaluationFormGenerateOk
		{
			get
			{
				return Localized(37754, 37858);
			}
		}

		public static string OnlyExcel2003CanBeImported
		{
			get
			{
				return Localized(37904, 38020);
			}
		}

		public static string SheetNumberMustBeOne
		{
			get
			{
				return Localized(38082, 38194);
			}
		}

		public static string FileDataWrong
		{
			get
			{
				return Localized(38246, 38358);
			}
		}

		public static string CannotCheckMatrices
		{
			get
			{
				return Localized(38396, 38746);
			}
		}

		public static string CannotCheckExpertData
		{
			get
			{
				return Localized(38910, 39006);
			}
		}

		public static string NeedNotSenAna
		{
			get
			{
				return Localized(39046, 39174);
			}
		}

		public static string SelectAItemFirst
		{
			get
			{
				return Localized(39212, 39308);
			}
		}

		public static string AlternativeCannotAsGoal
		{
			get
			{
				return Localized(39344, 39474);
			}
		}

		public static string CannotCalculate
		{
			get
			{
				return Localized(39526, 39938);
			}
		}

		public AhpCtrlFceText()
		{
		}

		/// <summary>
		/// For example, GenPrioritiesFailed yields Text(37126) when the lowercased culture equals
		/// Text(8), and Text(36996) for any other culture.
		/// </summary>
		private static string Localized(int defaultTextId, int otherTextId)
		{
			string culture = CurrentCultureName();
			if (culture == Text(0))
			{
				return Text(defaultTextId);
			}
			if (culture == Text(8))
			{
				return Text(otherTextId);
			}
			return Text(defaultTextId);
		}

		private static string CurrentCultureName()
		{
			// This reads the UI culture rather than the formatting culture, per thread;
			// lowercasing gives case-insensitive matching only if Text(0) and Text(8) are stored
			// in lowercase.
			return Thread.CurrentThread.CurrentUICulture.Name.ToLower();
		}

		private static string Text(int id)
		{
			// The cast assumes the lookup returns a string; any other object would throw
			// InvalidCastException.
			return (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id);
		}
	}
}
#pragma warning restore
