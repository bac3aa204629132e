/*
 * Wraps single framework calls or calls into related types behind static methods that take untyped
 * object arguments, cast each one to the concrete type, and forward it. They cover string
 * operations, stream reads and writes, Base64, number, enum and colour conversion, hashtable
 * updates, and the owner's encrypt and decrypt calls. Several helpers come in inverse pairs:
 * EncodeBase64 and DecodeBase64, ColorToValue and ValueToColor, SerializePayload and
 * DeserializePayload. The nested structs after them are sequential layouts, with fixed-size inline
 * strings and arrays, for passing data to native code.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Licensing2
{
	internal sealed partial class ColorText
	{
		internal sealed partial class LicenseData
		{
			/// <summary>
			/// Every helper carries NoInlining, so the JIT keeps it as a separate call. A cast
			/// throws InvalidCastException when an argument has another runtime type.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AdvanceEnumerator(object enumerator)
			{
				// Returns false once the enumerator has moved past its last element. It must be
				// called before the first read of Current.
				return ((IEnumerator)enumerator).MoveNext();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetNodeValue(object node)
			{
				return ((ColorText.ChunkStream)node).FZVBOdAhQa();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddNodeEntry(object list, object record)
			{
				((ColorText.EntryList)list).InsertRegistry((ColorText.LicenseRecord)record);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object JoinThreeStrings(object first, object second, object third)
			{
				// string.Concat treats a null element as empty, so ("a", null, "c") gives "ac".
				return string.Concat(new string[]
				{
					(string)first,
					(string)second,
					(string)third
				});
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ColorToValue(Color color)
			{
				return ColorText.BclForwarders.FormatColor(color);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object EncodeBase64(object bytes)
			{
				// Each 3 input bytes become 4 characters, with '=' padding at the end, so 5 bytes
				// yield 8 characters.
				return Convert.ToBase64String((byte[])bytes);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void WriteNodeTo(object node, object writer)
			{
				((ColorText.ChunkStream)node).PUjsZr2Gf8((TextWriter)writer);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object StreamToBytes(object stream)
			{
				// ToArray copies the whole contents of the stream regardless of its current
				// Position.
				return ((MemoryStream)stream).ToArray();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseWriter(object writer)
			{
				((TextWriter)writer).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseStream(object stream)
			{
				((Stream)stream).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SerializePayload(object owner, object stream, bool flag)
			{
				// Passes the flag through unchanged to EncryptStream. DeserializePayload is the
				// matching call to DecryptStream.
				return ((ColorText)owner).EncryptStream((MemoryStream)stream, flag);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void WriteBytes(object stream, object buffer, int offset, int count)
			{
				((Stream)stream).Write((byte[])buffer, offset, count);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetParentDirectory(object path)
			{
				// Returns null for a root path or a null input, so callers that use the result
				// must allow for null.
				return Path.GetDirectoryName((string)path);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ToUpperText(object text)
			{
				// ToUpper uses the current culture, so the same text can upper-case differently
				// under different regional settings.
				return ((string)text).ToUpper();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int IndexOfText(object text, object value)
			{
				// This is a culture-sensitive search. It returns -1 when the value is absent and 0
				// when the value is empty.
				return ((string)text).IndexOf((string)value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetTextLength(object text)
			{
				return ((string)text).Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SubstringFrom(object text, int startIndex)
			{
				// A startIndex equal to Length gives an empty string. A larger startIndex throws
				// ArgumentOutOfRangeException.
				return ((string)text).Substring(startIndex);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimChars(object text, object trimChars)
			{
				// A null or empty trimChars array trims white space instead.
				return ((string)text).Trim((char[])trimChars);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char GetCharAt(object text, int index)
			{
				return ((string)text)[index];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool IsRootedPath(object path)
			{
				return Path.IsPathRooted((string)path);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatThreeObjects(object first, object second, object third)
			{
				// The object overload calls ToString on each argument and treats null as empty, so
				// (1, "-", 2) gives "1-2".
				return string.Concat(new object[]
				{
					first,
					second,
					third
				});
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimText(object text)
			{
				return ((string)text).Trim();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetNodeName(object node, object name)
			{
				((ColorText.ChunkStream)node).CnhszL33pG((string)name);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FindEntry(object list, object key)
			{
				return ((ColorText.EntryList)list).wt93J26867((string)key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object LookupNode(object record, object key)
			{
				return ((ColorText.LicenseRecord)record).zGGhfHrlnh((string)key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ParseBool(object text)
			{
				// Accepts "true" or "false" in any letter case, with surrounding white space
				// allowed. Any other text throws FormatException.
				return bool.Parse((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ParseInt(object text)
			{
				// A null string gives 0, while empty or non-numeric text throws FormatException
				// and out-of-range digits throw OverflowException.
				return Convert.ToInt32((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CheckValueText(object state, object text)
			{
				((ColorText.ActivationState)state).Load((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SplitText(object text, object separators)
			{
				// Adjacent separators produce empty elements, so "a;;b" split on ';' gives three
				// items.
				return ((string)text).Split((char[])separators);
			}

			/// <summary>
			/// Add throws ArgumentException when the key is already present. It never replaces an
			/// existing entry.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddTableEntry(object table, object key, object value)
			{
				((Hashtable)table).Add(key, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static RuntimeTypeHandle GetTypeHandle(int token)
			{
				// The integer token is turned into a handle, which ResolveType converts into the
				// Type that ParseEnumValue needs.
				return RuntimeHandleHelper.TypeHandleProvider.CgbEMVOa3goId(token);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Type ResolveType(RuntimeTypeHandle handle)
			{
				return Type.GetTypeFromHandle(handle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ParseEnumValue(Type enumType, object text)
			{
				// Matching is case-sensitive. Numeric text is accepted even when no member has
				// that value, and comma-separated names are combined.
				return Enum.Parse(enumType, (string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool TextEquals(object left, object right)
			{
				// Compares ordinally. Two nulls are equal, and null never equals an empty string.
				return (string)left == (string)right;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SubstringRange(object text, int startIndex, int length)
			{
				// Throws ArgumentOutOfRangeException unless startIndex plus length stays within
				// the text.
				return ((string)text).Substring(startIndex, length);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Color ValueToColor(object value)
			{
				return ColorText.BclForwarders.ParseColor(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object DecodeBase64(object text)
			{
				// Throws FormatException for characters outside the Base64 alphabet or a length
				// that is not a multiple of 4 once white space is ignored.
				return Convert.FromBase64String((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static byte ParseByte(object text)
			{
				// Text above 255 or below 0 throws OverflowException, and null gives 0.
				return Convert.ToByte((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetStreamPosition(object stream, long position)
			{
				((Stream)stream).Position = position;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ClearTable(object table)
			{
				((Hashtable)table).Clear();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object DeserializePayload(object owner, object stream, bool flag)
			{
				return ((ColorText)owner).DecryptStream((MemoryStream)stream, flag);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static long GetStreamLength(object stream)
			{
				// Length throws NotSupportedException on streams that cannot seek.
				return ((Stream)stream).Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ReadBytes(object stream, object buffer, int offset, int count)
			{
				// Read may return fewer bytes than count, and 0 means the end of the stream, so a
				// caller that needs exactly count bytes must loop.
				return ((Stream)stream).Read((byte[])buffer, offset, count);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool MatchValues(object first, object second, object third)
			{
				// Returns the result of TryDecryptBlock unchanged.
				return ColorText.ActivationState.TryDecryptBlock(first, second, third);
			}
		}

		/// <summary>
		/// Fields stay in declared order so that native code finds them at matching offsets.
		/// ByValTStr fields are marshalled as inline character buffers of the stated size, and
		/// longer strings are truncated to fit with a terminator.
		/// </summary>
		internal struct AdapterInfoStruct
		{
			public nint Link;

			public int Id;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string FilePath;

			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
			public string ClassName;

			public uint Style;

			/// <summary>
			/// Marshalled inline as exactly 8 bytes rather than as a pointer.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] Padding;

			public int Count2;
			public uint Flags;
			public uint Mask;

			public nint Owner;

			public ColorText.Bounds MinBounds;

			public ColorText.Bounds MaxBounds;

			public ColorText.Bounds CurrentBounds;

			/// <summary>
			/// By default a bool field marshals as a 4-byte Win32 BOOL, not as a single byte.
			/// </summary>
			public bool IsVisible;
			public ColorText.Bounds NormalBounds;
			public ColorText.Bounds RestoredBounds;
			public int X;
			public int Y;
		}

		/// <summary>
		/// Embeds two NameBuffer values directly, each an inline buffer of 16 characters, so the
		/// whole struct is copied by value without any pointers.
		/// </summary>
		internal struct Bounds
		{
			public nint Handle;

			public ColorText.NameBuffer Low;
			public ColorText.NameBuffer High;

			public int Flags;
		}

		internal struct NameBuffer
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string Name;
		}

		private struct StorageDescriptor
		{
			public uint FileSize;

			public uint EntryCount;
			/// <summary>
			/// With the default ANSI character set, char fields in a marshalled struct occupy one
			/// byte each.
			/// </summary>
			public char Separator;

			public char Terminator;

			public byte MajorVersion;

			public byte MinorVersion;
			public uint Offset;

			public uint Length;

			public uint Checksum;

			public uint Crc;

			public ColorText.ResourceHandle Handle;

			public uint Reserved;

			public nint DataPointer;
		}

		/// <summary>
		/// The two enum fields marshal as their underlying integer types, followed by a
		/// pointer-sized tag.
		/// </summary>
		private struct StorageQueryInput
		{
			public ColorText.QueryType First;

			public ColorText.QueryFlags Second;

			public nint Tag;
		}
	}
}
