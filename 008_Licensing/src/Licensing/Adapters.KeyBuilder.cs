/*
 * BuildPayloadText takes text composed by Adapters, derives a digest and a CRC-32 checksum from
 * it, and formats their bytes into one string. It cuts the first twenty characters into five
 * four-character groups and keeps the outcome in the static cachedHandle, which the static
 * constructor empties. The rest of KeyBuilder is single-call wrappers. Each casts its object
 * arguments to string, WMI, drawing or list types and forwards to the framework or to other
 * Adapters members, so a wrong argument type surfaces as an InvalidCastException inside the
 * wrapper. RandomKeyProvider derives from RSA and holds key parts as Adapters.BigNumber values. It
 * checks block length and range against the modulus before exponentiation.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        internal partial class KeyBuilder
        {
            /// <summary>
            /// The work runs until a non-empty value is stored, including a stored fallback. After
            /// that every call returns that value, so later changes in the underlying text are not
            /// picked up.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string BuildPayloadText()
            {
                // cachedHandle starts as "" from the static constructor, so the first call falls
                // through to the computation.
                if (GetTextLength(cachedHandle) > 0)
                {
                    return (string)cachedHandle;
                }
                try
                {
                    // This one text is the only input to both the digest and the checksum, so any
                    // change in it changes the identifier.
                    string text = (string)GetSessionHandle(true, true, true, false);
                    byte[] digest = (byte[])DecodeBytes(text);
                    // Crc32.InitDefault runs between the digest and the checksum, immediately
                    // before ComputeCrc32Bytes reads the same text.
                    FlushPending();
                    byte[] checksum = (byte[])ReadData(text);
                    // text is reused as the output buffer. It is cleared, then filled with the
                    // checksum bytes followed by the digest bytes, each formatted with the format
                    // string resolved from id 7266.
                    text = "";
                    for (int i = 0; i < checksum.Length; i++)
                    {
                        text = (string)ConcatTwoStrings(text, checksum[i].ToString((string)ResolveString(7266)));
                    }
                    for (int i = 0; i < digest.Length; i++)
                    {
                        text = (string)ConcatTwoStrings(text, digest[i].ToString((string)ResolveString(7266)));
                    }
                    // Checksum characters come first, so digest characters count only after them.
                    // If all formatted bytes give fewer than 20 characters, Substring throws
                    // ArgumentOutOfRangeException and the catch stores the fallback.
                    text = (string)SliceString(text, 0, 20);
                    // Nine slots alternate five four-character groups with four copies of the
                    // separator from id 4170. For characters c0 to c19 the result is c0-c3,
                    // separator, c4-c7, separator, c8-c11, separator, c12-c15, separator, c16-c19:
                    // 20 characters plus four times the separator length.
                    string[] parts = new string[9];
                    parts[0] = (string)SliceString(text, 0, 4);
                    parts[1] = (string)ResolveString(4170);
                    parts[2] = (string)SliceString(text, 4, 4);
                    parts[3] = (string)ResolveString(4170);
                    parts[4] = (string)SliceString(text, 8, 4);
                    parts[5] = (string)ResolveString(4170);
                    parts[6] = (string)SliceString(text, 12, 4);
                    parts[7] = (string)ResolveString(4170);
                    parts[8] = (string)SliceString(text, 16, 4);
                    text = (string)JoinStrings(parts);
                    cachedHandle = text;
                }
                catch
                {
                    // Any exception from composing, hashing, formatting or slicing lands here and
                    // stores the string from id 7824. If that string is non-empty, later calls
                    // return it without retrying.
                    cachedHandle = ResolveString(7824);
                }
                return (string)cachedHandle;
            }

            /// <summary>
            /// ReleaseResources and ResetState run before any field is assigned. cachedHandle must
            /// start as a string because BuildPayloadText casts it before its try block.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static KeyBuilder()
            {
                ReleaseResources();
                ResetState();
                cachedHandle = "";
                IsInitialized = true;
                IsReady = true;
                d8ywaidXJE = true;
                IsEnabled = false;
                cachedKey = "";
                cachedSource = "";
                cachedBuffer = new ArrayList();
                GK8wBmitdS = new ArrayList();
                isCompleted = false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ResolveString(int id)
            {
                return Codec.ResourceLookup.GetString(id);
            }

            /// <summary>
            /// Forwards the four flags unchanged; BuildPayloadText passes true, true, true, false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetSessionHandle(bool first, bool second, bool third, bool fourth)
            {
                return Adapters.ComposeHardwareText(first, second, third, fourth);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object DecodeBytes(object text)
            {
                return Adapters.ComputeDigest(text);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void FlushPending()
            {
                Adapters.Crc32.InitDefault();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadData(object text)
            {
                return Adapters.Crc32.ComputeCrc32Bytes(text);
            }

            /// <summary>
            /// string.Concat treats a null argument as empty, so a null first operand yields just
            /// the second string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatTwoStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            /// <summary>
            /// Substring throws ArgumentOutOfRangeException when start plus length exceeds the text
            /// length.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object SliceString(object text, int start, int length)
            {
                return ((string)text).Substring(start, length);
            }

            /// <summary>
            /// Null entries are concatenated as empty strings; a null array throws
            /// ArgumentNullException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object JoinStrings(object parts)
            {
                return string.Concat((string[])parts);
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

            /// <summary>
            /// This method and the four after it do no work of their own; each forwards its flags,
            /// in the same order, to a different Adapters composition method.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateCipher(bool first, bool second, bool third, bool fourth)
            {
                return Adapters.ComposeTextFromFlagsB(first, second, third, fourth);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateHasher(bool first, bool second, bool third, bool fourth)
            {
                return Adapters.ComposeTextFromFlagsA(first, second, third, fourth);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateEncryptor(bool first, bool second, bool third, bool fourth)
            {
                return Adapters.ComposeTextFromByteDigestsA(first, second, third, fourth);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateDecryptor(bool first, bool second, bool third, bool fourth)
            {
                return Adapters.ComposeTextFromByteDigestsB(first, second, third, fourth);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateSigner(bool first, bool second, bool third, bool fourth)
            {
                return Adapters.ComposeTextFromByteDigestsC(first, second, third, fourth);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ResetState()
            {
                Diagnostics.InitializationHelper.Initialize();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatThreeStrings(object first, object second, object third)
            {
                return string.Concat((string)first, (string)second, (string)third);
            }

            /// <summary>
            /// Convert.ToByte returns 0 for null, throws FormatException for non-numeric text, and
            /// throws OverflowException outside 0 to 255, as for "256".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static byte ParseByte(object text)
            {
                return Convert.ToByte((string)text);
            }

            /// <summary>
            /// The three-argument Color.FromArgb sets alpha to 255 and throws ArgumentException
            /// when a component lies outside 0 to 255.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color MakeColor(int red, int green, int blue)
            {
                return Color.FromArgb(red, green, blue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DrawIconAt(object graphics, object icon, int x, int y)
            {
                ((Graphics)graphics).DrawIcon((Icon)icon, x, y);
            }

            /// <summary>
            /// ToUpper uses the current culture, so results can differ between culture settings, as
            /// with the Turkish dotted i.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ToUpperText(object text)
            {
                return ((string)text).ToUpper();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReplaceText(object text, object oldValue, object newValue)
            {
                return ((string)text).Replace((string)oldValue, (string)newValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object TrimText(object text)
            {
                return ((string)text).Trim();
            }

            /// <summary>
            /// A null argument makes Length throw NullReferenceException, and a non-string argument
            /// throws InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetTextLength(object text)
            {
                return ((string)text).Length;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RunInit()
            {
                InitializeState();
            }

            /// <summary>
            /// Both sides are cast to string, so the comparison is by value rather than by object
            /// reference.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsNotEqual(object first, object second)
            {
                return (string)first != (string)second;
            }

            /// <summary>
            /// ArrayList.Contains compares with Equals, so a string matches an equal string stored
            /// as a different instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ListContains(object list, object item)
            {
                return ((ArrayList)list).Contains(item);
            }

            /// <summary>
            /// Encoding.Unicode is UTF-16 little-endian, so EncodeText with it turns "AB" into four
            /// bytes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetUnicodeEncoding()
            {
                return Encoding.Unicode;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetDefaultEncoder()
            {
                return Adapters.ReadManagementClassValue();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object EncodeText(object encoding, object text)
            {
                return ((Encoding)encoding).GetBytes((string)text);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ProcessBlock(object block)
            {
                return Codec.ResourceLookup.Transform(block);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateContext()
            {
                return Adapters.BuildCombinedKey();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object AcquireValue()
            {
                return Adapters.SessionProvider.Acquire();
            }

            /// <summary>
            /// Returns the index at which the item was stored, equal to the list's Count before the
            /// call.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int AddItem(object list, object item)
            {
                return ((ArrayList)list).Add(item);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object QueryInstances(object managementClass)
            {
                return ((ManagementClass)managementClass).GetInstances();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetResultEnumerator(object collection)
            {
                return ((ManagementObjectCollection)collection).GetEnumerator();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetCurrentObject(object enumerator)
            {
                return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
            }

            /// <summary>
            /// The indexer returns the raw WMI property value as object, which may be null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetPropertyValue(object managementObject, object propertyName)
            {
                return ((ManagementBaseObject)managementObject)[(string)propertyName];
            }

            /// <summary>
            /// Returns false once the results are exhausted; the usual order is MoveNextItem, then
            /// GetCurrentObject.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool MoveNextItem(object enumerator)
            {
                return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
            }

            /// <summary>
            /// Throws InvalidCastException when the argument does not implement IDisposable.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DisposeResource(object resource)
            {
                ((IDisposable)resource).Dispose();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateDefaultHost()
            {
                return Adapters.GetMatchedSerialNumber();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateDefaultStore()
            {
                return Adapters.GetDeviceName();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object CreateDefaultProvider()
            {
                return Adapters.GetProviderName();
            }

            /// <summary>
            /// ManagementObjectSearcher.Get executes the query at call time, so each call queries
            /// WMI again.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object RunQuery(object searcher)
            {
                return ((ManagementObjectSearcher)searcher).Get();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsEqual(object first, object second)
            {
                return (string)first == (string)second;
            }

            /// <summary>
            /// Throws IndexOutOfRangeException for an index outside 0 to Length minus 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static char GetCharAt(object text, int index)
            {
                return ((string)text)[index];
            }

            /// <summary>
            /// Convert.ToChar(int) throws OverflowException below 0 or above 65535; 65 gives 'A'.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static char ParseChar(int value)
            {
                return Convert.ToChar(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ReleaseResources()
            {
                AppHost.CleanupHelper.Cleanup();
            }
        }

        internal partial class RandomKeyProvider : RSA
        {
            private static object DigestPrefix;
            /// <summary>
            /// Block length in bytes that DecryptData demands for its input and passes as the
            /// target length for its output.
            /// </summary>
            private int keySizeBytes;
            private object Modulus;
            /// <summary>
            /// Holds the public exponent taken from RSAParameters.Exponent; this is the power
            /// DecryptData applies.
            /// </summary>
            private object ScratchNumber6;
            private object ScratchNumber5;
            private object ScratchNumber4;
            private object ScratchNumber3;
            private object ScratchNumber2;
            private object ScratchNumber1;
            /// <summary>
            /// Holds the private exponent D, and is null after a public-only import.
            /// </summary>
            private object Exponent;

            /// <summary>
            /// keySizeBytes is set to 128, a 1024-bit modulus, after the setup calls on every path.
            /// ConfigureKeySizes runs only when IsAlternatePath returns false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RandomKeyProvider()
            {
                PrepareProvider();
                IsPrimaryPath();
                if (!IsAlternatePath())
                {
                    ConfigureKeySizes(this);
                }
                keySizeBytes = 128;
            }

            /// <summary>
            /// The setup calls run only when IsPrimaryPath returns true. Integer division
            /// truncates, so 2048 gives 256 and 1020 gives 127.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RandomKeyProvider(int keySize)
            {
                if (IsPrimaryPath())
                {
                    IsPrimaryPath();
                    PrepareProvider();
                    ConfigureKeySizes(this);
                }
                keySizeBytes = keySize / 8;
            }

            /// <summary>
            /// Modulus and the public exponent are wrapped unconditionally, while each private part
            /// is wrapped only when supplied. keySizeBytes is left unchanged here, so it must
            /// already match the modulus length.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void ImportParameters(RSAParameters parameters)
            {
                Modulus = new Adapters.BigNumber(parameters.Modulus);
                ScratchNumber6 = new Adapters.BigNumber(parameters.Exponent);
                ScratchNumber5 = !AreSame(parameters.P, null) ? new Adapters.BigNumber(parameters.P) : null;
                ScratchNumber4 = !AreSame(parameters.Q, null) ? new Adapters.BigNumber(parameters.Q) : null;
                ScratchNumber3 = !AreSame(parameters.DP, null) ? new Adapters.BigNumber(parameters.DP) : null;
                ScratchNumber2 = !AreSame(parameters.DQ, null) ? new Adapters.BigNumber(parameters.DQ) : null;
                ScratchNumber1 = !AreSame(parameters.InverseQ, null) ? new Adapters.BigNumber(parameters.InverseQ) : null;
                Exponent = !AreSame(parameters.D, null) ? new Adapters.BigNumber(parameters.D) : null;
            }

            /// <summary>
            /// With includePrivateParameters false, only the modulus and public exponent are
            /// returned. Otherwise the body repeats from a fresh default structure while
            /// IsPrimaryPath returns false, and the last three private parts are added only after
            /// it returns true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override RSAParameters ExportParameters(bool includePrivateParameters)
            {
                RSAParameters parameters;
                IsPrimaryPath();
                IsAlternatePath();
                do
                {
                    parameters = default(RSAParameters);
                    parameters.Modulus = (byte[])GetBytes(Modulus);
                    parameters.Exponent = (byte[])GetBytes(ScratchNumber6);
                    if (!includePrivateParameters)
                    {
                        return parameters;
                    }
                    parameters.P = (byte[])GetBytes(ScratchNumber5);
                    parameters.Q = (byte[])GetBytes(ScratchNumber4);
                    parameters.DP = (byte[])GetBytes(ScratchNumber3);
                }
                while (!IsPrimaryPath());
                parameters.DQ = (byte[])GetBytes(ScratchNumber2);
                parameters.InverseQ = (byte[])GetBytes(ScratchNumber1);
                parameters.D = (byte[])GetBytes(Exponent);
                return parameters;
            }

            /// <summary>
            /// Checks run in order: exact length, then modulus present, then value below modulus.
            /// Only after all three pass is the public exponent applied. For a 128-byte key, a 127-
            /// or 129-byte input fails the first check.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] DecryptData(byte[] data)
            {
                if (data.Length != keySizeBytes)
                {
                    throw new ArgumentException((string)LookupString(7968));
                }
                Adapters.BigNumber value = null;
                // With no modulus imported, value stays null, and the method throws with the
                // message from id 8040 unless IsAlternatePath returns true.
                if (!AreSame(Modulus, null))
                {
                    value = new Adapters.BigNumber(data);
                }
                else
                {
                    IsPrimaryPath();
                    if (!IsAlternatePath())
                    {
                        throw new ArgumentException((string)LookupString(8040));
                    }
                }
                // A block whose value equals or exceeds the modulus is rejected with the message
                // from id 8066.
                if (IsAtLeast(value, Modulus))
                {
                    throw new ArgumentException((string)LookupString(8066));
                }
                // ModPow receives the block, the public exponent held in ScratchNumber6, and the
                // modulus.
                value = (Adapters.BigNumber)ModPow(value, ScratchNumber6, Modulus);
                byte[] bytes = (byte[])GetBytes(value);
                // PadLeft receives keySizeBytes, the same length the input had to have.
                return PadLeft(bytes, keySizeBytes);
            }
        }
    }
}
