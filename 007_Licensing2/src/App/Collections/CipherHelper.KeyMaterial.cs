using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using PaddleSDK;
using System.Collections;
using System.Management;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Imaging;
namespace App.Collections
{
	internal sealed partial class CipherHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetKeyMaterial()
		{
			return ReadProcessorId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIvMaterial()
		{
			return ReadManufacturer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSaltValue()
		{
			return ReadUuid();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPassword()
		{
			return ReadPasswordSource();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIterationCount()
		{
			return ReadBiosSerial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHashName()
		{
			return ReadCompositeId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingsCache()
		{
			return GetFirstDeviceKey();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMachineKeyStore(bool useMachineStore)
		{
			RSACryptoServiceProvider.UseMachineKeyStore = useMachineStore;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ProcessValue(object value)
		{
			return Converters.Lookup.Resolve(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWorkingDirectory()
		{
			return ReadWorkingDirectory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHostName()
		{
			return ReadSerialNumber();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserName()
		{
			return GetMatchingAdapterSerial();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object first, object second)
		{
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object text)
		{
			return ((string)text).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitByChars(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SearchManagementObjects(object searcher)
		{
			return ((ManagementObjectSearcher)searcher).Get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWmiProperty(object managementObject, object propertyName)
		{
			return ((ManagementBaseObject)managementObject)[(string)propertyName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringNotEquals(object first, object second)
		{
			return (string)first != (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char IntToChar(int value)
		{
			return Convert.ToChar(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddToList(object list, object item)
		{
			return ((ArrayList)list).Add(item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListEnumerator(object list)
		{
			return ((ArrayList)list).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveEnumeratorNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTempValue()
		{
			return TempValueSource.GetValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWmiObjects(object searcher)
		{
			return ((ManagementObjectSearcher)searcher).Get();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStoredValue()
		{
			return StoredValueSource.GetValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFvhValue()
		{
			return ReadMacAddress();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPssuValue()
		{
			return GetCachedFirstValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTxrValue()
		{
			return GetCachedSecondValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object values)
		{
			return string.Concat((string[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRtValue()
		{
			return QueryPrimaryIdentifier();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetJtxValue()
		{
			return QuerySecondaryIdentifier();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAxValue()
		{
			return QueryTertiaryIdentifier();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringText(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte TextToByte(object text)
		{
			return Convert.ToByte((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte IntToByte(int value)
		{
			return Convert.ToByte(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStreamPosition(object stream, long position)
		{
			((Stream)stream).Position = position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecryptFromStream(object helper, object stream, bool flag)
		{
			return ((CipherHelper)helper).DecryptStream((MemoryStream)stream, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseIntText(object text)
		{
			return Convert.ToInt32((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncryptToStream(object helper, object stream, bool flag)
		{
			return ((CipherHelper)helper).EncryptStream((MemoryStream)stream, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveValue(object value)
		{
			return BytesToHex(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DecryptBlock(object helper, object stream, object iv, bool flag)
		{
			return ((CipherHelper)helper).EncryptStreamWithIv((MemoryStream)stream, (byte[])iv, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ExtractValue(object value)
		{
			return ComputeSha256HexString(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FromBase64Text(object text)
		{
			return Convert.FromBase64String((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncryptBlock(object helper, object stream, object iv, bool flag)
		{
			return ((CipherHelper)helper).ProcessCipherStream((MemoryStream)stream, (byte[])iv, flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second)
		{
			return string.Concat(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char ByteToChar(byte value)
		{
			return Convert.ToChar(value);
		}

		internal partial class ColorCodec
		{
			private static object NameBuffer;

			private static object ValueBuffer;

			private static object PendingItems;

			private static object CachedItems;

			private static bool ReadyFlag;

			internal static object CachedObject;

			internal static bool HelperReady;

			internal static bool IsReady;

			internal static bool HasValue;

			internal static bool FallbackEnabled;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetSeparator()
			{
				return (string)ResolveByIndex(14494);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string BuildKeyVariantA(bool first, bool second, bool third, bool fourth)
			{
				string text = (string)BuildFlagsValue(first, second, third, fourth);
				byte[] array = (byte[])WrapValue(text);
				ReleaseHandles();
				byte[] array2 = (byte[])ConvertValue(text);
				text = "";
				for (int i = 0; i < array2.Length; i++)
				{
					text = (string)ConcatText(text, array2[i].ToString((string)ResolveByIndex(13850)));
				}
				for (int num = 0; num < array.Length; num++)
				{
					text = (string)ConcatText(text, array[num].ToString((string)ResolveByIndex(13850)));
				}
				text = (string)SubstringOf(text, 0, 20);
				string[] array3 = new string[9];
				array3[0] = (string)SubstringOf(text, 0, 4);
				array3[1] = (string)ResolveByIndex(13844);
				array3[2] = (string)SubstringOf(text, 4, 4);
				array3[3] = (string)ResolveByIndex(13844);
				array3[4] = (string)SubstringOf(text, 8, 4);
				array3[5] = (string)ResolveByIndex(13844);
				array3[6] = (string)SubstringOf(text, 12, 4);
				array3[7] = (string)ResolveByIndex(13844);
				array3[8] = (string)SubstringOf(text, 16, 4);
				return (string)JoinStrings(array3);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string BuildKeyVariantB(bool first, bool second, bool third, bool fourth)
			{
				string text = (string)BuildOptionsA(first, second, third, fourth);
				byte[] array = (byte[])WrapValue(text);
				ReleaseHandles();
				byte[] array2 = (byte[])ConvertValue(text);
				text = "";
				for (int i = 0; i < array2.Length; i++)
				{
					text = (string)ConcatText(text, array2[i].ToString((string)ResolveByIndex(13850)));
				}
				for (int num = 0; num < array.Length; num++)
				{
					text = (string)ConcatText(text, array[num].ToString((string)ResolveByIndex(13850)));
				}
				text = (string)SubstringOf(text, 0, 20);
				string[] array3 = new string[9];
				array3[0] = (string)SubstringOf(text, 0, 4);
				array3[1] = (string)ResolveByIndex(13844);
				array3[2] = (string)SubstringOf(text, 4, 4);
				array3[3] = (string)ResolveByIndex(13844);
				array3[4] = (string)SubstringOf(text, 8, 4);
				array3[5] = (string)ResolveByIndex(13844);
				array3[6] = (string)SubstringOf(text, 12, 4);
				array3[7] = (string)ResolveByIndex(13844);
				array3[8] = (string)SubstringOf(text, 16, 4);
				return (string)JoinStrings(array3);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string BuildKeyVariantC(bool first, bool second, bool third, bool fourth)
			{
				string text = (string)BuildOptionsB(first, second, third, fourth);
				byte[] array = (byte[])WrapValue(text);
				ReleaseHandles();
				byte[] array2 = (byte[])ConvertValue(text);
				text = "";
				for (int i = 0; i < array2.Length; i++)
				{
					text = (string)ConcatText(text, array2[i].ToString((string)ResolveByIndex(13850)));
				}
				for (int num = 0; num < array.Length; num++)
				{
					text = (string)ConcatText(text, array[num].ToString((string)ResolveByIndex(13850)));
				}
				text = (string)SubstringOf(text, 0, 20);
				string[] array3 = new string[9];
				array3[0] = (string)SubstringOf(text, 0, 4);
				array3[1] = (string)ResolveByIndex(13844);
				array3[2] = (string)SubstringOf(text, 4, 4);
				array3[3] = (string)ResolveByIndex(13844);
				array3[4] = (string)SubstringOf(text, 8, 4);
				array3[5] = (string)ResolveByIndex(13844);
				array3[6] = (string)SubstringOf(text, 12, 4);
				array3[7] = (string)ResolveByIndex(13844);
				array3[8] = (string)SubstringOf(text, 16, 4);
				return (string)JoinStrings(array3);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetKeyA(bool first, bool second, bool third, bool fourth)
			{
				return (string)BuildOptionsC(first, second, third, fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetKeyB(bool first, bool second, bool third, bool fourth)
			{
				return (string)BuildOptionsD(first, second, third, fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static string GetKeyC(bool first, bool second, bool third, bool fourth)
			{
				return (string)BuildOptionsE(first, second, third, fourth);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private ColorCodec()
			{
				ResetState();
				InitializeInstance(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static string ToHex(Color color)
			{
				byte r = color.R;
				return (string)ConcatThree(r.ToString((string)ResolveByIndex(14470)), color.G.ToString((string)ResolveByIndex(14470)), color.B.ToString((string)ResolveByIndex(14470)));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static Color FromHex(object text)
			{
				return MakeColor(ParseByte(SubstringOf(text, 0, 3)), ParseByte(SubstringOf(text, 3, 3)), ParseByte(SubstringOf(text, 6, 3)));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static void CopyBytes(object target, object source)
			{
				DrawIconAt(source, target, 0, 0);
			}
		}
	}
}
