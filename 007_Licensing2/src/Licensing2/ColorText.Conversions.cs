/*
 * Converts strings and byte arrays to and from encoded forms by passing them through in-memory
 * streams and block or cipher routines kept elsewhere in ColorText. Input strings become byte
 * arrays in one of two ways: one byte per character, or one byte per three-character group. The
 * bytes are written to a MemoryStream, which is rewound and handed with a fresh ColorText instance
 * to a reader or cipher routine; the resulting bytes are then rebuilt into a string or a DateTime.
 * The static constructor runs a bootstrap call and then resets shared static text and flag fields.
 * The other members are thin object-typed wrappers over stream, encoding, directory,
 * symmetric-cipher, WMI and message-box calls.
 */
using System;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Licensing2
{
	internal sealed partial class ColorText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime ParseDateTime(object e)
		{
			// The input holds one byte per three characters, and integer division drops any
			// leftover characters: a 10-character string gives 3 bytes and its last character is
			// ignored.
			byte[] array = new byte[ColorText.GetStringLength(e) / 3];
			for (int i = 0; i < ColorText.GetStringLength(e) / 3; i++)
			{
				// ExtractSubstring receives offset i*3 and length 3, so chunk 0 starts at 0, chunk
				// 1 at 3, and so on.
				array[i] = ColorText.ParseByte(ColorText.ExtractSubstring(e, i * 3, 3));
			}
			MemoryStream memoryStream = new MemoryStream();
			ColorText.WriteStream(memoryStream, array, 0, array.Length);
			// Write leaves the position at the end of the data, so the stream must be rewound to 0
			// before the block reader can see any bytes.
			ColorText.SetStreamPosition(memoryStream, 0L);
			ColorText colorText = new ColorText();
			array = (byte[])ColorText.ReadStreamBlock(colorText, memoryStream, true);
			// The decoded block must hold at least four bytes. Bytes 0 and 1 are each formatted
			// with the same resource format string, joined and parsed as the year. Bytes 2 and 3
			// are the month and day, and DateTime throws if they fall outside the calendar.
			return new DateTime(ColorText.ParseInt(ColorText.ConcatStrings(array[0].ToString((string)ColorText.GetLocalizedString(14408)), array[1].ToString((string)ColorText.GetLocalizedString(14408)))), (int)array[2], (int)array[3]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ByteArrayToHexString(object e)
		{
			string text = "";
			for (int i = 0; i < ((Array)e).Length; i++)
			{
				// Each byte is formatted with the format string fetched for resource id 14392 and
				// appended in array order; an empty array returns "".
				text = (string)ColorText.ConcatStrings(text, ((byte[])e)[i].ToString((string)ColorText.GetLocalizedString(14392)));
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptBytesToString(object e)
		{
			MemoryStream memoryStream = new MemoryStream();
			// The argument is cast to Array only to get its length; WriteStream casts it to
			// byte[], so any other type fails there.
			ColorText.WriteStream(memoryStream, e, 0, ((Array)e).Length);
			ColorText.SetStreamPosition(memoryStream, 0L);
			ColorText colorText = new ColorText();
			return (string)ColorText.FetchBufferA(ColorText.WriteStreamBlock(colorText, memoryStream, true));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncryptString(object e, object o)
		{
			byte[] array = new byte[ColorText.GetStringLength(e)];
			for (int i = 0; i < ColorText.GetStringLength(e); i++)
			{
				// Convert.ToByte(char) throws OverflowException for any character above U+00FF, so
				// the input must stay within one byte per character.
				array[i] = ColorText.ToByte(ColorText.GetCharAt(e, i));
			}
			MemoryStream memoryStream = new MemoryStream();
			ColorText.WriteStream(memoryStream, array, 0, array.Length);
			ColorText.SetStreamPosition(memoryStream, 0L);
			ColorText colorText = new ColorText();
			// This is the same sequence as in DecryptString, and both use ApplyCipherBlock; the
			// only difference is that this result also passes through FetchBufferB.
			byte[] value = (byte[])ColorText.ApplyCipherBlock(colorText, memoryStream, o, true);
			return (string)ColorText.FetchBufferB(ColorText.EncodeBase642(value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptString(object e, object o)
		{
			byte[] array = new byte[ColorText.GetStringLength(e)];
			for (int i = 0; i < ColorText.GetStringLength(e); i++)
			{
				array[i] = ColorText.ToByte(ColorText.GetCharAt(e, i));
			}
			MemoryStream memoryStream = new MemoryStream();
			ColorText.WriteStream(memoryStream, array, 0, array.Length);
			ColorText.SetStreamPosition(memoryStream, 0L);
			ColorText colorText = new ColorText();
			byte[] value = (byte[])ColorText.ApplyCipherBlock(colorText, memoryStream, o, true);
			return (string)ColorText.EncodeBase642(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DecryptBytesWithKey(object e, object o)
		{
			// The input is decoded first, then streamed and passed with the key o to
			// ApplyDecipherBlock.
			byte[] array = (byte[])ColorText.DecodeBase64(e);
			MemoryStream memoryStream = new MemoryStream();
			ColorText.WriteStream(memoryStream, array, 0, array.Length);
			ColorText.SetStreamPosition(memoryStream, 0L);
			ColorText colorText = new ColorText();
			byte[] value = (byte[])ColorText.ApplyDecipherBlock(colorText, memoryStream, o, true);
			string text = "";
			for (int i = 0; i < value.Length; i++)
			{
				// Each output byte becomes the char with the same code (0 to 255), so the string
				// has exactly one character per decrypted byte.
				text = (string)ColorText.ConcatObjects(text, (object)(char)value[i]);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string EncodeBase64(object e)
		{
			byte[] array = new byte[ColorText.GetStringLength(e)];
			for (int i = 0; i < ColorText.GetStringLength(e); i++)
			{
				array[i] = ColorText.ToByte(ColorText.GetCharAt(e, i));
			}
			// Characters are narrowed to single bytes the same way as in EncryptString before the
			// array is handed to ForwardValue.
			return (string)ColorText.ForwardValue(array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ByteArrayToText(object e)
		{
			byte[] array = new byte[ColorText.GetStringLength(e) / 3];
			for (int i = 0; i < ColorText.GetStringLength(e) / 3; i++)
			{
				array[i] = ColorText.ParseByte(ColorText.ExtractSubstring(e, i * 3, 3));
			}
			MemoryStream memoryStream = new MemoryStream();
			ColorText.WriteStream(memoryStream, array, 0, array.Length);
			ColorText.SetStreamPosition(memoryStream, 0L);
			ColorText colorText = new ColorText();
			array = (byte[])ColorText.ReadStreamBlock(colorText, memoryStream, true);
			string text = "";
			for (int j = 0; j < array.Length; j++)
			{
				// Unlike ParseDateTime, the whole decoded block is kept, and each byte is mapped
				// to a character through ByteToChar.
				text = (string)ColorText.ConcatObjects(text, (object)ColorText.ByteToChar(array[j]));
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ColorText()
		{
			// Runs once, before the first use of any ColorText member. The bootstrap call comes
			// before the field assignments, so any field it sets is overwritten with the empty or
			// false values below.
			ColorText.ResetState();
			ColorText.ResultText = "";
			ColorText.ResultReady = false;
			ColorText.InputText = "";
			ColorText.InputValid = false;
			ColorText.KeyText = "";
			ColorText.KeyLoaded = false;
			ColorText.fFnRW2aiti = "";
			ColorText.SaltApplied = false;
			ColorText.IvText = "";
			ColorText.upIRYZVE6Q = false;
			ColorText.PrefixText = "";
			ColorText.nwrROLVP7x = false;
			ColorText.SuffixText = "";
			ColorText.SuffixApplied = false;
			ColorText.SeparatorText = "";
			ColorText.SeparatorApplied = false;
			ColorText.OutputText = "";
			ColorText.OutputReady = false;
			ColorText.MessageText = "";
			ColorText.w5ARBE6KCU = false;
			ColorText.TitleText = "";
			ColorText.TitleShown = false;
			ColorText.HeaderText = "";
			ColorText.HeaderShown = false;
			ColorText.FooterText = "";
			ColorText.FooterShown = false;
			ColorText.DefaultText = "";
			ColorText.DefaultShown = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocalizedString(int e)
		{
			// Callers cast the returned object to string and use it as a format string.
			return Resources.MessageText.FIyaqvwmsm(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object e)
		{
			// Throws InvalidCastException for a non-string and NullReferenceException for null.
			return ((string)e).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object e, object o)
		{
			// String concatenation treats a null operand as "", so ConcatStrings(null, null)
			// returns "".
			return (string)e + (string)o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetState()
		{
			Bootstrap.Initializer.Sy3EMVBzD8AjR();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetStreamLength(object e)
		{
			return ((Stream)e).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ReadStream(object e, object o, int t, int u)
		{
			// May read fewer than u bytes; the return value is the count actually read, and 0
			// means the end of the stream.
			return ((Stream)e).Read((byte[])o, t, u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStream(object e, object o, int t, int u)
		{
			((Stream)e).Write((byte[])o, t, u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseStream(object e)
		{
			((Stream)e).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUnicodeEncoding()
		{
			// UTF-16 little-endian: each char in the BMP maps to two bytes.
			return Encoding.Unicode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodingBytes(object e, object o)
		{
			return ((Encoding)e).GetBytes((string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryName(object e)
		{
			// Returns null for a root path or null input.
			return Path.GetDirectoryName((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDirectory(object e)
		{
			// Succeeds without error if the directory already exists, returning its DirectoryInfo.
			return Directory.CreateDirectory((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodingString(object e, object o, int t, int u)
		{
			return ((Encoding)e).GetString((byte[])o, t, u);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetCharAt(object e, int o)
		{
			// Throws IndexOutOfRangeException when o is outside 0..Length-1.
			return ((string)e)[o];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte ToByte(char e)
		{
			return Convert.ToByte(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWmiObjects()
		{
			return Resources.MessageText.TyiarJCpnV();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCipherMode(object e, CipherMode o)
		{
			((SymmetricAlgorithm)e).Mode = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateEncryptor2(object e, object o, object t)
		{
			// The key and IV arrays must match the algorithm's key size and block size, or
			// creation throws.
			return ((SymmetricAlgorithm)e).CreateEncryptor((byte[])o, (byte[])t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToByteArray(object e)
		{
			// Returns the whole buffer regardless of the current position.
			return ((MemoryStream)e).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FlushCryptoStream(object e)
		{
			((CryptoStream)e).FlushFinalBlock();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFourStrings(object e, object o, object t, object u)
		{
			return (string)e + (string)o + (string)t + (string)u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object e)
		{
			return MessageBox.Show((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDecryptor2(object e, object o, object t)
		{
			return ((SymmetricAlgorithm)e).CreateDecryptor((byte[])o, (byte[])t);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetManagementInstances(object e)
		{
			// Enumerating the returned collection runs the WMI query.
			return ((ManagementClass)e).GetInstances();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCollectionEnumerator(object e)
		{
			return ((ManagementObjectCollection)e).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentObject(object e)
		{
			// Valid only after MoveNext on the enumerator has returned true.
			return ((ManagementObjectCollection.ManagementObjectEnumerator)e).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetObjectProperties(object e)
		{
			return ((ManagementBaseObject)e).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyByName(object e, object o)
		{
			// Throws ManagementException when the object has no property with this name.
			return ((PropertyDataCollection)e)[(string)o];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyValue(object e)
		{
			// May be null when the WMI property has no value.
			return ((PropertyData)e).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeMethodWithArgs(object e, object o, object t, object u)
		{
			((LicenseRecord)e).s2WhqW2fwF((string)o, (string)t, (string)u);
		}
	}
}
