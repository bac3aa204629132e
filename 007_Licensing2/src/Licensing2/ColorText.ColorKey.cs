using System.Drawing;

namespace Licensing2
{
	internal sealed partial class ColorText
	{
		internal partial class BclForwarders
		{
			internal static string BuildColorKey(bool e, bool o, bool t, bool u)
			{
				string value = (string)CombineFlagsB(e, o, t, u);
				byte[] bytes = (byte[])GetPrimaryBytes(value);
				RunSharedCheck();
				byte[] bytes2 = (byte[])GetSecondaryBytes(value);
				value = "";
				for (int num = 0; num < bytes2.Length; num++)
				{
					value = (string)ConcatTwo(value, bytes2[num].ToString((string)DecryptString(13772)));
				}
				for (int num2 = 0; num2 < bytes.Length; num2++)
				{
					value = (string)ConcatTwo(value, bytes[num2].ToString((string)DecryptString(13772)));
				}
				value = (string)SubstringBoxed(value, 0, 20);
				string[] array = new string[9];
				array[0] = (string)SubstringBoxed(value, 0, 4);
				array[1] = (string)DecryptString(13766);
				array[2] = (string)SubstringBoxed(value, 4, 4);
				array[3] = (string)DecryptString(13766);
				array[4] = (string)SubstringBoxed(value, 8, 4);
				array[5] = (string)DecryptString(13766);
				array[6] = (string)SubstringBoxed(value, 12, 4);
				array[7] = (string)DecryptString(13766);
				array[8] = (string)SubstringBoxed(value, 16, 4);
				value = (string)ConcatArray(array);
				return value;
			}

			internal static string BuildPrimaryKey(bool e, bool o, bool t, bool u)
			{
				return (string)CombineFlagsC(e, o, t, u);
			}

			internal static string BuildSecondaryKey(bool e, bool o, bool t, bool u)
			{
				return (string)CombineFlagsD(e, o, t, u);
			}

			internal static string BuildTertiaryKey(bool e, bool o, bool t, bool u)
			{
				return (string)CombineFlagsE(e, o, t, u);
			}

			public static string FormatColor(System.Drawing.Color e)
			{
				byte r = e.R;
				return (string)ConcatThree(r.ToString((string)DecryptString(14392)), e.G.ToString((string)DecryptString(14392)), e.B.ToString((string)DecryptString(14392)));
			}

			public static System.Drawing.Color ParseColor(object e)
			{
				return ColorFromArgb(ParseByte(SubstringBoxed(e, 0, 3)), ParseByte(SubstringBoxed(e, 3, 3)), ParseByte(SubstringBoxed(e, 6, 3)));
			}

			public static void CopyInto(object e, object o)
			{
				DrawIconOnGraphics(o, e, 0, 0);
			}

			private BclForwarders()
			{
				InvokeSharedReset();
				InitializeInstance(this);
			}

			internal static bool ValidateKey(object e, bool o, bool t, bool u, bool v)
			{
				if (e == null)
				{
					return false;
				}
				string text = (string)TrimText(ReplaceText(ToUpperText(e), DecryptString(13766), ""));
				if (GetStringLength(text) < 16)
				{
					return false;
				}
				RunInitialization();
				if (o && StringNotEquals(SubstringBoxed(text, 0, 4), firstTag))
				{
					return false;
				}
				if (t && !ArrayListContains(lockTarget, SubstringBoxed(text, 4, 4)))
				{
					return false;
				}
				if (u && StringNotEquals(SubstringBoxed(text, 8, 4), sharedBuffer))
				{
					return false;
				}
				if (v && !ArrayListContains(fourthTag, SubstringBoxed(text, 12, 4)))
				{
					return false;
				}
				return true;
			}
		}
	}
}
