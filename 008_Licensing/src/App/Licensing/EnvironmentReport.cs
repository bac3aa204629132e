/*
 * Builds machine fingerprint strings from four parts chosen by boolean flags, each part read
 * through GetPartA to GetPartD or one of its variants. BuildShortText joins the raw part values
 * with the separator string from resource 3534. The other three methods run one fixed sequence:
 * for each included part they append two formatted bytes of ComputeHash over its encoded text, and
 * for each excluded part they hash the text built so far instead. They finish with two bytes from
 * a hash of the whole string. Because the filler for excluded parts and the closing pair depend on
 * everything before them, the steps must run in this order.
 */
namespace App.Licensing {
	internal sealed partial class EnvironmentReport {
		/// <summary>
		/// Returns an empty string when all four flags are false. A separator is added only when
		/// text is already non-empty, so there is never a leading one; with only the second and
		/// third flags set, the result is part B, separator, part C. If GetPartA returns an empty
		/// string, the separator before part B is skipped as well.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BuildShortText(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
			string text = "";
			if (includeFirst == true) {
				text = (string)GetPartA();
			}
			if (includeSecond == true) {
				if (GetLength(text) > 0) {
					text = (string)Concat(text, GetResourceString(3534));
				}
				text = (string)Concat(text, GetPartB());
			}
			if (includeThird == true) {
				if (GetLength(text) > 0) {
					text = (string)Concat(text, GetResourceString(3534));
				}
				text = (string)Concat(text, GetPartC());
			}
			if (includeFourth == true) {
				if (GetLength(text) > 0) {
					text = (string)Concat(text, GetResourceString(3534));
				}
				text = (string)Concat(text, GetPartD());
			}
			return text;
		}

		/// <summary>
		/// Only the source of the fourth part, GetPartDDecoded, sets this method apart from
		/// BuildTaggedText and BuildChecksumText. ComputeHash must return at least 16 bytes, since
		/// indices up to 15 are read.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BuildDecodedText(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
			string text = "";
			byte[] firstHash, secondHash, thirdHash, fourthHash, finalHash;
			// Initialize(true) runs once before any ComputeHash call in the three hashing methods;
			// BuildShortText does not call it.
			Initialize(true);
			if (includeFirst == true) {
				firstHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartA()));
				// An included part contributes bytes 3 and 11 of its hash, each formatted with the
				// resource 6630 format string, and then the separator.
				text = (string)Concat(text, firstHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, firstHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				// Without the first part, text starts as the resource 6638 string alone, with no
				// bytes or separator, and the later fallbacks hash that string.
				text = (string)GetResourceString(6638);
			}
			if (includeSecond == true) {
				secondHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartB()));
				text = (string)Concat(text, secondHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, secondHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				// A missing second part is replaced by bytes 15 and 7 of a hash over the text so
				// far, so the filler depends on the first part's result; with the first part
				// excluded, this hashes the 6638 string.
				secondHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
				text = (string)Concat(text, secondHash[15].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, secondHash[7].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			}
			if (includeThird == true) {
				thirdHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartC()));
				text = (string)Concat(text, thirdHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, thirdHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				// Each fallback position reads its own byte pair: 15 and 7 for the second part, 2
				// and 14 here, 1 and 9 for the fourth.
				thirdHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
				text = (string)Concat(text, thirdHash[2].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, thirdHash[14].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			}
			if (includeFourth == true) {
				fourthHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartDDecoded()));
				text = (string)Concat(text, fourthHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, fourthHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				fourthHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
				text = (string)Concat(text, fourthHash[1].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, fourthHash[9].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			}
			// The closing pair, bytes 1 and 9 of a hash over the whole string, has no trailing
			// separator. With all flags set, the result is four groups of two formatted bytes,
			// each ending in the separator, then this pair.
			finalHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
			text = (string)Concat(text, finalHash[1].ToString((string)GetResourceString(6630)));
			text = (string)Concat(text, finalHash[9].ToString((string)GetResourceString(6630)));
			return text;
		}

		/// <summary>
		/// Runs the same steps as BuildDecodedText; the only difference in the code is that the
		/// fourth part is read through GetPartDTagged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BuildTaggedText(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
			string text = "";
			byte[] firstHash, secondHash, thirdHash, fourthHash, finalHash;
			Initialize(true);
			if (includeFirst == true) {
				firstHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartA()));
				text = (string)Concat(text, firstHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, firstHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				text = (string)GetResourceString(6638);
			}
			if (includeSecond == true) {
				secondHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartB()));
				text = (string)Concat(text, secondHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, secondHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				secondHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
				text = (string)Concat(text, secondHash[15].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, secondHash[7].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			}
			if (includeThird == true) {
				thirdHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartC()));
				text = (string)Concat(text, thirdHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, thirdHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				thirdHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
				text = (string)Concat(text, thirdHash[2].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, thirdHash[14].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			}
			if (includeFourth == true) {
				// The value from GetPartDTagged is hashed like the other parts, and its two bytes
				// feed into the closing pair as well.
				fourthHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartDTagged()));
				text = (string)Concat(text, fourthHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, fourthHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				fourthHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
				text = (string)Concat(text, fourthHash[1].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, fourthHash[9].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			}
			finalHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
			text = (string)Concat(text, finalHash[1].ToString((string)GetResourceString(6630)));
			text = (string)Concat(text, finalHash[9].ToString((string)GetResourceString(6630)));
			return text;
		}

		/// <summary>
		/// Runs the same steps again, with GetPartDChecksum as the fourth part's source. A change
		/// to the shared steps has to be made in all three hashing methods for their formats to
		/// stay aligned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BuildChecksumText(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
			string text = "";
			byte[] firstHash, secondHash, thirdHash, fourthHash, finalHash;
			Initialize(true);
			if (includeFirst == true) {
				firstHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartA()));
				text = (string)Concat(text, firstHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, firstHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				text = (string)GetResourceString(6638);
			}
			if (includeSecond == true) {
				secondHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartB()));
				text = (string)Concat(text, secondHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, secondHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				secondHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
				text = (string)Concat(text, secondHash[15].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, secondHash[7].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			}
			if (includeThird == true) {
				thirdHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartC()));
				text = (string)Concat(text, thirdHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, thirdHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				thirdHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
				text = (string)Concat(text, thirdHash[2].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, thirdHash[14].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			}
			if (includeFourth == true) {
				fourthHash = (byte[])ComputeHash(GetBytes(GetEncoding(), GetPartDChecksum()));
				text = (string)Concat(text, fourthHash[3].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, fourthHash[11].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			} else {
				// This branch does not call GetPartDChecksum, so with the fourth flag false all
				// three hashing methods derive the fourth group from the same text in the same
				// way.
				fourthHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
				text = (string)Concat(text, fourthHash[1].ToString((string)GetResourceString(6630)));
				text = (string)Concat(text, fourthHash[9].ToString((string)GetResourceString(6630)), GetResourceString(3534));
			}
			// The closing bytes are taken over the complete text, every separator included, so any
			// change to earlier formatting or order also changes them.
			finalHash = (byte[])ComputeHash(GetBytes(GetEncoding(), text));
			text = (string)Concat(text, finalHash[1].ToString((string)GetResourceString(6630)));
			text = (string)Concat(text, finalHash[9].ToString((string)GetResourceString(6630)));
			return text;
		}
	}
}
