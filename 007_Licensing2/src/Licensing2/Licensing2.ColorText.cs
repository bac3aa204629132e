/*
 * Verifies RSA signatures with hand-written modular arithmetic, and supplies a set of forwarders
 * that take `object` arguments and pass them, cast to concrete types, to string, collection,
 * drawing, WMI and encoding calls. A signature check runs VerifySignatureData → FormatValue (to
 * get the digest) → VerifyPkcs1Padding. That in turn calls EncryptBlock, which raises the
 * signature to the public exponent modulo the modulus, and then checks the recovered block byte by
 * byte. Key material enters through ImportParameters and stays in fields typed `object` that hold
 * ColorText.BigNumber values. Dispose drops those values, after which both block operations throw.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Management;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Licensing2
{
	internal sealed partial class ColorText
	{
		internal partial class BclForwarders
		{
			/// <summary>
			/// Every forwarder casts its `object` arguments to the concrete type it needs, so an
			/// argument of the wrong type throws InvalidCastException. NoInlining keeps each
			/// forwarder a separate call.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SubstringBoxed(object text, int start, int length)
			{
				// Throws ArgumentOutOfRangeException when start or start+length falls outside the
				// string. For example, Substring("abcd", 1, 2) gives "bc".
				return ((string)text).Substring(start, length);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatArray(object values)
			{
				return string.Concat((string[])values);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ReturnTrue()
			{
				return true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ReturnFalse()
			{
				return false;
			}

			/// <summary>
			/// These five forwarders pass the same four flags, in the same order, to five different
			/// ColorText builders.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CombineFlagsA(bool b0, bool b1, bool b2, bool b3)
			{
				return ColorText.BuildSummaryText(b0, b1, b2, b3);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CombineFlagsB(bool b0, bool b1, bool b2, bool b3)
			{
				return ColorText.BuildStringFromFlags(b0, b1, b2, b3);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CombineFlagsC(bool b0, bool b1, bool b2, bool b3)
			{
				return ColorText.ComposeStringFromByteSlices(b0, b1, b2, b3);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CombineFlagsD(bool b0, bool b1, bool b2, bool b3)
			{
				return ColorText.ComposeStringFromByteBlocks(b0, b1, b2, b3);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CombineFlagsE(bool b0, bool b1, bool b2, bool b3)
			{
				return ColorText.ComposeStringFromByteParts(b0, b1, b2, b3);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InvokeSharedReset()
			{
				Bootstrap.Initializer.Reset();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatThree(object s0, object s1, object s2)
			{
				return string.Concat((string)s0, (string)s1, (string)s2);
			}

			/// <summary>
			/// Convert.ToByte(string) parses decimal text. A null string gives 0, non-numeric text
			/// throws FormatException, and a value such as "256" throws OverflowException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static byte ParseByte(object s)
			{
				return System.Convert.ToByte((string)s);
			}

			/// <summary>
			/// The three-int overload of Color.FromArgb reads its arguments as red, green and blue,
			/// with alpha fixed at 255. So the value passed as alpha becomes red, red becomes
			/// green, and green becomes blue. Each must be 0–255 or ArgumentException is thrown.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color ColorFromArgb(int alpha, int red, int green)
			{
				return System.Drawing.Color.FromArgb(alpha, red, green);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DrawIconOnGraphics(object graphics, object icon, int x, int y)
			{
				((System.Drawing.Graphics)graphics).DrawIcon((System.Drawing.Icon)icon, x, y);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ToUpperText(object text)
			{
				// ToUpper() uses the current culture, so the result can differ between machines
				// with different culture settings.
				return ((string)text).ToUpper();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReplaceText(object text, object oldValue, object newValue)
			{
				// String.Replace throws when oldValue is null or empty. A null newValue removes
				// every match.
				return ((string)text).Replace((string)oldValue, (string)newValue);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimText(object text)
			{
				return ((string)text).Trim();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetStringLength(object text)
			{
				return ((string)text).Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RunInitialization()
			{
				ColorText.Initialize();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool StringNotEquals(object left, object right)
			{
				// The string == and != operators compare ordinally and accept null, so two null
				// arguments count as equal.
				return (string)left != (string)right;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ArrayListContains(object list, object item)
			{
				// ArrayList.Contains compares with Equals. Add (used below) returns the index at
				// which the item was stored.
				return ((System.Collections.ArrayList)list).Contains(item);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetUnicodeEncoding()
			{
				// Encoding.Unicode is little-endian UTF-16, so EncodingGetBytes gives two bytes
				// per UTF-16 code unit. For example, "AB" becomes 4 bytes.
				return System.Text.Encoding.Unicode;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetDefaultProvider()
			{
				return ColorText.CreateDefaultProvider();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object EncodingGetBytes(object encoding, object text)
			{
				return ((System.Text.Encoding)encoding).GetBytes((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object InvokeExternalTransform(object value)
			{
				return CipherHost.ITransform.Apply(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetCurrentContext()
			{
				return ColorText.ResolveCurrentContext();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetNativeBuffer()
			{
				return ColorText.BufferProvider.GetBuffer();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ArrayListAdd(object list, object item)
			{
				return ((System.Collections.ArrayList)list).Add(item);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ManagementClassGetInstances(object managementClass)
			{
				// The WMI forwarders follow the standard enumeration order: GetInstances or Get
				// gives a collection, GetEnumerator gives an enumerator, and MoveNext must return
				// true before Current is read. Collections and enumerators should be passed to
				// DisposeObject when done.
				return ((System.Management.ManagementClass)managementClass).GetInstances();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ManagementCollectionEnumerator(object collection)
			{
				return ((System.Management.ManagementObjectCollection)collection).GetEnumerator();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ManagementEnumeratorCurrent(object enumerator)
			{
				return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetManagementProperty(object managementObject, object propertyName)
			{
				// The indexer looks up a property by name and throws ManagementException when the
				// class has no such property.
				return ((System.Management.ManagementBaseObject)managementObject)[(string)propertyName];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ManagementEnumeratorMoveNext(object enumerator)
			{
				return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeObject(object disposable)
			{
				((System.IDisposable)disposable).Dispose();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetManagementScope()
			{
				return ColorText.CreateManagementScope();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetCachedSearcher()
			{
				return ColorText.QueryAlternateLastSegment();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetQueryResult()
			{
				return ColorText.CollectWmiValues();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ManagementSearcherGet(object searcher)
			{
				return ((System.Management.ManagementObjectSearcher)searcher).Get();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool StringEquals(object left, object right)
			{
				return (string)left == (string)right;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char StringCharAt(object text, int index)
			{
				// Throws IndexOutOfRangeException when index is negative or not less than the
				// length.
				return ((string)text)[index];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char IntToChar(int value)
			{
				// Convert.ToChar(int) throws OverflowException for values below 0 or above 65535.
				// For example, 65 gives 'A'.
				return System.Convert.ToChar(value);
			}
		}

		internal partial class CipherState : System.Security.Cryptography.RSA
		{
			/// <summary>
			/// The default key length is 128 bytes, which is 1024 bits. Every block passed to
			/// EncryptBlock or DecryptBlock must be exactly this many bytes long.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CipherState()
			{
				CipherState.InitializeRuntime();
				CipherState.InitializeBase(this);
				this.keySizeBytes = 128;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CipherState(int keySize)
			{
				CipherState.InitializeRuntime();
				CipherState.InitializeBase(this);
				// Integer division drops any remainder bits. For example, 2048 gives 256 bytes and
				// 1020 gives 127.
				this.keySizeBytes = keySize / 8;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void ImportParameters(System.Security.Cryptography.RSAParameters parameters)
			{
				// Modulus and Exponent are always converted. Each other part is stored only when
				// present and is null otherwise, so a public-only import leaves privateD null, and
				// DecryptBlock then refuses to run.
				this.modulus = new ColorText.BigNumber(parameters.Modulus);
				this.exponent = new ColorText.BigNumber(parameters.Exponent);
				this.primeP = ((!CipherState.SameReference(parameters.P, null)) ? new ColorText.BigNumber(parameters.P) : null);
				this.primeQ = ((!CipherState.SameReference(parameters.Q, null)) ? new ColorText.BigNumber(parameters.Q) : null);
				this.exponentDP = ((!CipherState.SameReference(parameters.DP, null)) ? new ColorText.BigNumber(parameters.DP) : null);
				this.exponentDQ = ((!CipherState.SameReference(parameters.DQ, null)) ? new ColorText.BigNumber(parameters.DQ) : null);
				this.inverseQ = ((!CipherState.SameReference(parameters.InverseQ, null)) ? new ColorText.BigNumber(parameters.InverseQ) : null);
				this.privateD = ((!CipherState.SameReference(parameters.D, null)) ? new ColorText.BigNumber(parameters.D) : null);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override System.Security.Cryptography.RSAParameters ExportParameters(bool includePrivateParameters)
			{
				System.Security.Cryptography.RSAParameters result = default(System.Security.Cryptography.RSAParameters);
				result.Modulus = (byte[])CipherState.ExtractValue(this.modulus);
				result.Exponent = (byte[])CipherState.ExtractValue(this.exponent);
				// With includePrivateParameters false, the private members keep their default
				// value of null in the returned struct.
				if (includePrivateParameters)
				{
					result.P = (byte[])CipherState.ExtractValue(this.primeP);
					result.Q = (byte[])CipherState.ExtractValue(this.primeQ);
					result.DP = (byte[])CipherState.ExtractValue(this.exponentDP);
					result.DQ = (byte[])CipherState.ExtractValue(this.exponentDQ);
					result.InverseQ = (byte[])CipherState.ExtractValue(this.inverseQ);
					result.D = (byte[])CipherState.ExtractValue(this.privateD);
				}
				return result;
			}

			/// <summary>
			/// Raw RSA with the public exponent: c = m^e mod n, with no padding added. The input
			/// must be exactly keySizeBytes long, a key must be imported, and the input read as a
			/// number must be less than the modulus.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] EncryptBlock(byte[] data)
			{
				if (data.Length != this.keySizeBytes)
				{
					throw new System.ArgumentException((string)CipherState.BoxInt(14642));
				}
				if (CipherState.SameReference(this.modulus, null))
				{
					throw new System.ArgumentException((string)CipherState.BoxInt(14714));
				}
				ColorText.BigNumber number = new ColorText.BigNumber(data);
				if (CipherState.IsGreaterOrEqual(number, this.modulus))
				{
					throw new System.ArgumentException((string)CipherState.BoxInt(14740));
				}
				number = (ColorText.BigNumber)CipherState.ModPow(number, this.exponent, this.modulus);
				byte[] array = (byte[])CipherState.ExtractValue(number);
				// ModPow can produce a value with fewer significant bytes than the key. Resizing
				// to keySizeBytes keeps the output at a fixed width, so callers such as
				// VerifyPkcs1Padding can index it by position.
				return CipherState.ResizeBytes(array, this.keySizeBytes);
			}

			/// <summary>
			/// Applies the private exponent d directly; the stored P, Q, DP, DQ and InverseQ values
			/// play no part here. Key length and modulus bounds are checked the same way as in
			/// EncryptBlock.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] DecryptBlock(byte[] data)
			{
				if (data.Length != this.keySizeBytes)
				{
					throw new System.ArgumentException((string)CipherState.BoxInt(14642));
				}
				if (CipherState.SameReference(this.privateD, null))
				{
					throw new System.ArgumentException((string)CipherState.BoxInt(14786));
				}
				ColorText.BigNumber number = new ColorText.BigNumber(data);
				if (CipherState.IsGreaterOrEqual(number, this.modulus))
				{
					throw new System.ArgumentException((string)CipherState.BoxInt(14740));
				}
				number = (ColorText.BigNumber)CipherState.ModPow(number, this.privateD, this.modulus);
				byte[] array = (byte[])CipherState.ExtractValue(number);
				return CipherState.ResizeBytes(array, this.keySizeBytes);
			}

			/// <summary>
			/// Recovers the signed block with the public key, then expects 00 01, a run of FF
			/// bytes, a 00 separator, and exactly 34 bytes after it: an 18-byte header followed by
			/// a 16-byte digest. With a 128-byte key, the separator must sit at index 93 and the FF
			/// run fills indices 2–92.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifyPkcs1Padding(byte[] digest, byte[] signature)
			{
				if (signature.Length != this.keySizeBytes)
				{
					return false;
				}
				byte[] block = this.EncryptBlock(signature);
				// Both a wrong-length signature (checked above) and a wrong prefix return false
				// rather than throwing. A signature numerically at or above the modulus still
				// throws from EncryptBlock.
				if (block[0] != 0 || block[1] != 1)
				{
					return false;
				}
				int length = block.Length;
				int i = 2;
				while (i < length - 1)
				{
					byte current = block[i];
					if (current == 0)
					{
						i++;
						// Only the first zero byte is treated as the separator, and the tail after
						// it must be exactly 34 bytes. Any other position rejects the block.
						if (length - i != 34)
						{
							return false;
						}
						// Byte 13 of the header must be 5 and is then overwritten with 0 before
						// comparison, so headerPrefix must hold 0 at that offset for a valid
						// signature to match.
						if (block[i + 13] != 5)
						{
							return false;
						}
						block[i + 13] = 0;
						if (!this.MatchBytesRange(block, i, (byte[])CipherState.headerPrefix, 0, 18))
						{
							return false;
						}
						// Compares block bytes i+18 to i+33 with the first 16 bytes of digest. A
						// digest shorter than 16 bytes makes MatchBytesRange throw
						// IndexOutOfRangeException.
						return this.MatchBytesRange(block, i + 18, digest, 0, 16);
					}
					if (current != byte.MaxValue)
					{
						return false;
					}
					i++;
				}
				// Reached when no zero separator appears before the last byte.
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifySignatureData(byte[] data, byte[] signature)
			{
				// FormatValue supplies the digest of data, and its first 16 bytes are compared
				// against the tail of the recovered block.
				byte[] digest = (byte[])CipherState.FormatValue(data);
				return this.VerifyPkcs1Padding(digest, signature);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] EncryptValue(byte[] rgb)
			{
				return this.EncryptBlock(rgb);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] DecryptValue(byte[] rgb)
			{
				return this.DecryptBlock(rgb);
			}

			public override string KeyExchangeAlgorithm
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (string)CipherState.BoxInt(14828);
				}
			}

			public override string SignatureAlgorithm
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return (string)CipherState.BoxInt(14862);
				}
			}

			public override int KeySize
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.keySizeBytes * 8;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					// The key size is fixed by the constructor, so any attempt to set it throws.
					throw new System.ArgumentException();
				}
			}

			/// <summary>
			/// Clears only this object's references to the key values. Afterwards EncryptBlock
			/// throws because modulus is null, and DecryptBlock throws because privateD is null.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void Dispose(bool disposing)
			{
				this.privateD = null;
				this.inverseQ = null;
				this.exponentDQ = null;
				this.exponentDP = null;
				this.primeQ = null;
				this.primeP = null;
				this.exponent = null;
				this.modulus = null;
			}

			/// <summary>
			/// Returns true when count is 0. The caller must ensure both ranges lie within their
			/// arrays, or an IndexOutOfRangeException is thrown.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool MatchBytesRange(byte[] source, int sourceOffset, byte[] target, int targetOffset, int count)
			{
				for (int i = 0; i < count; i++)
				{
					if (source[i + sourceOffset] != target[i + targetOffset])
					{
						return false;
					}
				}
				return true;
			}

			/// <summary>
			/// The 18 header bytes expected just after the separator in a signature block, compared
			/// after byte 13 of the block has been set to 0.
			/// </summary>
			private static object headerPrefix;

			/// <summary>
			/// Key length in bytes; KeySize reports it times 8.
			/// </summary>
			private int keySizeBytes;

			private object modulus;

			private object exponent;

			private object primeP;

			private object primeQ;

			private object exponentDP;

			private object exponentDQ;

			private object inverseQ;

			private object privateD;
		}
	}
}
