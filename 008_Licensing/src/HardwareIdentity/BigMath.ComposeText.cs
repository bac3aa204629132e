/*
 * Builds machine-identity strings from the current user, processor, BIOS, disk, baseboard and
 * folder-path values, each included or skipped by a boolean flag. The first two methods join the
 * chosen raw values in a fixed order, with the ResolveValue(3564) string between them. The last
 * two pass each chosen value through GetDeviceKey and append two of the returned bytes as text.
 * For a skipped value, they take the bytes from a GetDeviceKey of the text built so far instead,
 * so each part depends on all earlier parts. Changing any order, byte index or flag meaning
 * changes every identity string these methods produce.
 */
using System.Runtime.CompilerServices;

namespace HardwareIdentity
{
	internal sealed partial class BigMath
	{
		/// <summary>
		/// Joins the user, processor, BIOS and disk values in that order, leaving out each one
		/// whose flag is false. With all four flags false the result is the empty string. With only
		/// processor and BIOS set, it is the processor value, the separator, then the BIOS value,
		/// with no separator at either end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ComposeFirstPart(bool includeUser, bool includeProcessor, bool includeBios, bool includeDisk)
		{
			string text = "";
			if (includeUser)
			{
				text = (string)GetCurrentUser();
			}
			if (includeProcessor)
			{
				// The separator is added only when text is non-empty. So if the user name comes
				// back empty, no separator appears before the processor value.
				if (GetStringLength(text) > 0)
				{
					text = (string)ConcatStrings(text, ResolveValue(3564));
				}
				text = (string)ConcatStrings(text, GetProcessorId());
			}
			if (includeBios)
			{
				if (GetStringLength(text) > 0)
				{
					text = (string)ConcatStrings(text, ResolveValue(3564));
				}
				text = (string)ConcatStrings(text, GetBiosVersion());
			}
			if (includeDisk)
			{
				if (GetStringLength(text) > 0)
				{
					text = (string)ConcatStrings(text, ResolveValue(3564));
				}
				text = (string)ConcatStrings(text, GetDiskSerial());
			}
			return text;
		}

		/// <summary>
		/// Uses the same joining rules as ComposeFirstPart, except that the last optional part is
		/// the baseboard value instead of the disk serial.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ComposeSecondPart(bool includeUser, bool includeProcessor, bool includeBios, bool includeBaseBoard)
		{
			string text = "";
			if (includeUser)
			{
				text = (string)GetCurrentUser();
			}
			if (includeProcessor)
			{
				if (GetStringLength(text) > 0)
				{
					text = (string)ConcatStrings(text, ResolveValue(3564));
				}
				text = (string)ConcatStrings(text, GetProcessorId());
			}
			if (includeBios)
			{
				if (GetStringLength(text) > 0)
				{
					text = (string)ConcatStrings(text, ResolveValue(3564));
				}
				text = (string)ConcatStrings(text, GetBiosVersion());
			}
			if (includeBaseBoard)
			{
				if (GetStringLength(text) > 0)
				{
					text = (string)ConcatStrings(text, ResolveValue(3564));
				}
				text = (string)ConcatStrings(text, GetBaseBoardId());
			}
			return text;
		}

		/// <summary>
		/// Each of the four steps appends two bytes of a GetDeviceKey result, formatted with the
		/// ResolveValue(6660) format, and then the separator. A final step appends two more bytes
		/// with no separator after them. Byte indices up to 15 are read, so every GetDeviceKey
		/// result must hold at least 16 bytes or the method throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ComposeFromByteArrays(bool includeUser, bool includeProcessor, bool includeBios, bool includeAppData)
		{
			string text = "";
			// Set before the first GetDeviceKey call, so every derivation in this method comes
			// after it.
			SetMachineKeyStore(true);
			if (includeUser)
			{
				byte[] userKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetCurrentUser()));
				text = (string)ConcatStrings(text, userKey[3].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, userKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			else
			{
				// Without a user value, the text starts from the ResolveValue(6668) string, and
				// the processor fallback below derives its bytes from that.
				text = (string)ResolveValue(6668);
			}
			if (includeProcessor)
			{
				byte[] processorKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetProcessorId()));
				text = (string)ConcatStrings(text, processorKey[3].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, processorKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			else
			{
				// For a skipped processor, bytes 15 and 7 of the running text's key are used.
				// These differ from the 3 and 11 taken from real values, and the result still
				// depends on the user part.
				byte[] textKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), text));
				text = (string)ConcatStrings(text, textKey[15].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, textKey[7].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			if (includeBios)
			{
				byte[] biosKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetBiosVersion()));
				text = (string)ConcatStrings(text, biosKey[3].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, biosKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			else
			{
				// For a skipped BIOS, bytes 2 and 14 of the running text's key are used.
				byte[] textKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), text));
				text = (string)ConcatStrings(text, textKey[2].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, textKey[14].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			if (includeAppData)
			{
				byte[] pathKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetAppDataPath()));
				text = (string)ConcatStrings(text, pathKey[3].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, pathKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			else
			{
				// For a skipped app-data path, bytes 1 and 9 of the running text's key are used.
				byte[] textKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), text));
				text = (string)ConcatStrings(text, textKey[1].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, textKey[9].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			// Ends with bytes 1 and 9 from the key of the whole text, so the ending depends on
			// every part before it. No separator follows them.
			byte[] finalKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), text));
			text = (string)ConcatStrings(text, finalKey[1].ToString((string)ResolveValue(6660)));
			text = (string)ConcatStrings(text, finalKey[9].ToString((string)ResolveValue(6660)));
			return text;
		}

		/// <summary>
		/// Runs the same steps, byte indices and fallbacks as ComposeFromByteArrays. The only
		/// difference is that the last optional value is the temporary folder path rather than the
		/// app-data path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ComposeAlternateText(bool includeUser, bool includeProcessor, bool includeBios, bool includeTempPath)
		{
			string text = "";
			SetMachineKeyStore(true);
			if (includeUser)
			{
				byte[] userKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetCurrentUser()));
				text = (string)ConcatStrings(text, userKey[3].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, userKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			else
			{
				// Without a user value, the text starts from the ResolveValue(6668) string, as in
				// ComposeFromByteArrays.
				text = (string)ResolveValue(6668);
			}
			if (includeProcessor)
			{
				byte[] processorKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetProcessorId()));
				text = (string)ConcatStrings(text, processorKey[3].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, processorKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			else
			{
				byte[] textKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), text));
				text = (string)ConcatStrings(text, textKey[15].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, textKey[7].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			if (includeBios)
			{
				byte[] biosKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetBiosVersion()));
				text = (string)ConcatStrings(text, biosKey[3].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, biosKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			else
			{
				byte[] textKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), text));
				text = (string)ConcatStrings(text, textKey[2].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, textKey[14].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			if (includeTempPath)
			{
				byte[] pathKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), GetTempPath()));
				text = (string)ConcatStrings(text, pathKey[3].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, pathKey[11].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			else
			{
				// For a skipped temp path, bytes 1 and 9 of the running text's key are used, the
				// same indices as the app-data fallback.
				byte[] textKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), text));
				text = (string)ConcatStrings(text, textKey[1].ToString((string)ResolveValue(6660)));
				text = (string)ConcatThreeStrings(text, textKey[9].ToString((string)ResolveValue(6660)), ResolveValue(3564));
			}
			// Ends with two bytes of the key of the full text and no trailing separator.
			byte[] finalKey = (byte[])GetDeviceKey(GetEncodingBytes(GetUnicodeEncoding(), text));
			text = (string)ConcatStrings(text, finalKey[1].ToString((string)ResolveValue(6660)));
			text = (string)ConcatStrings(text, finalKey[9].ToString((string)ResolveValue(6660)));
			return text;
		}
	}
}
