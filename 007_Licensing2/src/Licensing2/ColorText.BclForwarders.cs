/*
 * Static forwarders that each cast their object arguments to a concrete type and make a single
 * call into the base class library, WMI, or another class of this assembly, marked NoInlining so
 * every forwarder stays a separate method. The nested BclForwarders class holds static flags and
 * slots, plus two methods that turn four booleans into a grouped code. They turn a helper's string
 * into two byte arrays and format every byte with a looked-up format string. They then keep the
 * first 20 characters and join five four-character groups around four separator strings.
 */
namespace Licensing2 {
    using System;
    using System.Collections;
    using System.IO;
    using System.Management;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;

    internal sealed partial class ColorText {
        /// <summary>
        /// Each forwarder casts before calling, so passing an object of the wrong runtime type
        /// throws InvalidCastException here rather than inside the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ReadNodeValue(object stream) => ((ChunkStream)stream).FZVBOdAhQa();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void HandleEvent(object list, object record) => ((EntryList)list).b2A7DK1a3k((LicenseRecord)record);
        /// <summary>
        /// Returns false once the WMI result collection has no more items, which ends the caller's
        /// loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool AdvanceManagementEnumerator(object enumerator) => ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
        /// <summary>
        /// Works for any IDisposable, such as the hash object from CreateSha256 or a WMI result
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void DisposeResource(object resource) => ((IDisposable)resource).Dispose();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void WriteNode(object stream, object writer) => ((ChunkStream)stream).PUjsZr2Gf8((TextWriter)writer);
        /// <summary>
        /// SHA256.Create returns a new instance on each call, so every caller gets its own hash
        /// object to dispose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object CreateSha256() => SHA256.Create();
        /// <summary>
        /// Hashes the whole array; with the SHA256 object from CreateSha256 the result is always 32
        /// bytes, whatever the input length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ComputeHashBytes(object algorithm, object data) => ((HashAlgorithm)algorithm).ComputeHash((byte[])data);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ForwardValue(object value) => DecryptBytesToString(value);
        /// <summary>
        /// Array.Reverse works in place, so the caller's array is changed and nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void ReverseArray(object array) => Array.Reverse((Array)array);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object EncodeBase642(object data) => Convert.ToBase64String((byte[])data);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchPrimaryValue() => CollectHardwareSnapshot();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ConvertViaHelper(object value) => LicenseData.cTC7jOQXah(value);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchSecondaryValue() => uJPDbmwwHP();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchTertiaryValue() => YIlDSOY4at();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchQuaternaryValue() => itJDjJ2dLs();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchQuinaryValue() => eccD4JvfVn();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchSenaryValue() => GetValueOrFallback();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchSeptenaryValue() => dyfDltc4Sh();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchOctonaryValue() => lZiDrD3aAy();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchNonaryValue() => QueryLastPathSegment();
        /// <summary>
        /// UseMachineKeyStore is a process-wide static setting, so it affects every
        /// RSACryptoServiceProvider created afterwards, not only one instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetMachineKeyStore(bool useMachineStore) => RSACryptoServiceProvider.UseMachineKeyStore = useMachineStore;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object DecodeWithTransform(object value) => CipherHost.ITransform.j26afqItov(value);
        /// <summary>
        /// string.Concat treats a null argument as empty, so ("a", null, "b") gives "ab".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object JoinThreeStrings(object first, object second, object third) => string.Concat((string)first, (string)second, (string)third);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchTextA() => QueryAlternateLastSegment();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchTextB() => wapDtknqbD();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchCollectedValues() => CollectWmiValues();
        /// <summary>
        /// The == operator on strings compares characters ordinally, and two nulls compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool AreStringsEqual(object left, object right) => (string)left == (string)right;
        /// <summary>
        /// Returns -1 when part is absent and 0 when part is empty; this IndexOf overload compares
        /// using the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int FindSubstringIndex(object text, object part) => ((string)text).IndexOf((string)part);
        /// <summary>
        /// ToUpper uses the current culture, so results can differ between machines with different
        /// culture settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ConvertToUpper(object text) => ((string)text).ToUpper();
        /// <summary>
        /// Empty entries are kept, so "a,,b" split on ',' yields three elements, the middle one
        /// empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object SplitByChars(object text, object separators) => ((string)text).Split((char[])separators);
        /// <summary>
        /// Get runs the query held by the searcher and returns a ManagementObjectCollection, which
        /// is disposable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object RunWmiQuery(object searcher) => ((ManagementObjectSearcher)searcher).Get();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetWmiProperty(object item, object propertyName) => ((ManagementBaseObject)item)[(string)propertyName];
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool AreStringsDifferent(object left, object right) => (string)left != (string)right;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object TrimText(object text) => ((string)text).Trim();
        /// <summary>
        /// Convert.ToChar(int) throws OverflowException for values below 0 or above 65535.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static char IntToChar(int value) => Convert.ToChar(value);
        /// <summary>
        /// ArrayList.Add returns the index at which the item was stored, e.g. 0 for the first item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int AddToList(object list, object item) => ((ArrayList)list).Add(item);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetListEnumerator(object list) => ((ArrayList)list).GetEnumerator();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetEnumeratorCurrent(object enumerator) => ((IEnumerator)enumerator).Current;
        /// <summary>
        /// An empty oldValue makes Replace throw ArgumentException, and a null newValue removes
        /// every match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ReplaceText(object text, object oldValue, object newValue) => ((string)text).Replace((string)oldValue, (string)newValue);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static bool AdvanceEnumerator(object enumerator) => ((IEnumerator)enumerator).MoveNext();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetKeyProviderValue() => IKeyProvider.GetDiskSerialNumber();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ExecuteWmiSearch(object searcher) => ((ManagementObjectSearcher)searcher).Get();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object GetSeedValue() => BufferProvider.ugEsmNwgfQ();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchDelegateValueA() => eBCD66GS6x();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchDelegateValueB() => GetCachedFirstId();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchDelegateValueC() => NFED0ZYcij();
        /// <summary>
        /// Null array elements are treated as empty strings by string.Concat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object JoinStringArray(object parts) => string.Concat((string[])parts);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchDelegateValueD() => ReadPropertyOne();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchDelegateValueE() => ReadPropertyTwo();
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchDelegateValueF() => ReadPropertyThree();
        /// <summary>
        /// Substring throws ArgumentOutOfRangeException when startIndex plus length runs past the
        /// end of the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ExtractSubstring(object text, int startIndex, int length) => ((string)text).Substring(startIndex, length);
        /// <summary>
        /// Convert.ToByte(string) parses decimal text: null gives 0, and "256" throws
        /// OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static byte ParseByte(object text) => Convert.ToByte((string)text);
        /// <summary>
        /// Values outside 0 to 255 throw OverflowException instead of wrapping around.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static byte IntToByte(int value) => Convert.ToByte(value);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static void SetStreamPosition(object stream, long position) => ((Stream)stream).Position = position;
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ReadStreamBlock(object instance, object stream, bool flag) => ((ColorText)instance).DecryptStream((MemoryStream)stream, flag);
        /// <summary>
        /// A null string gives 0, while text that is not a valid integer throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static int ParseInt(object text) => Convert.ToInt32((string)text);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object WriteStreamBlock(object instance, object stream, bool flag) => ((ColorText)instance).EncryptStream((MemoryStream)stream, flag);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchBufferA(object data) => ByteArrayToHexString(data);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ApplyCipherBlock(object instance, object stream, object key, bool flag) => ((ColorText)instance).EncryptStreamWithKey((MemoryStream)stream, (byte[])key, flag);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object FetchBufferB(object data) => ComputeHashHex(data);
        /// <summary>
        /// Invalid Base64 text, such as a length that is not a multiple of four after padding,
        /// throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object DecodeBase64(object text) => Convert.FromBase64String((string)text);
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ApplyDecipherBlock(object instance, object stream, object key, bool flag) => ((ColorText)instance).TransformStreamKeyed((MemoryStream)stream, (byte[])key, flag);
        /// <summary>
        /// Each argument is turned into text with ToString, and nulls count as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static object ConcatObjects(object first, object second) => string.Concat(first, second);
        /// <summary>
        /// Every byte maps to the char with the same code, 0 to 255.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] internal static char ByteToChar(byte value) => Convert.ToChar(value);

        internal partial class BclForwarders {
            /// <summary>
            /// Shared static state for all callers in the process; nothing here guards it against
            /// concurrent access.
            /// </summary>
            internal static object CachedResult;
            internal static bool IsInitialized, IsStarted, IsReady;
            private static object firstTag;
            private static object sharedBuffer;
            private static object lockTarget;
            private static object fourthTag;
            internal static bool IsCancelled;
            private static bool isDecoded;
            /// <summary>
            /// Looks up a string by the numeric id 14416 through tWgMTRL6NP8VTN9DMfR.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] internal static string LoadLabel() => (string)tWgMTRL6NP8VTN9DMfR(14416);

            /// <summary>
            /// Builds a five-group code from four flags. gbyYkCLaPU3U6VAmbiS turns the flags into a
            /// string, and two separate helpers derive two byte arrays from it. The bytes of
            /// secondBytes are formatted first, then those of firstBytes, and the first 20
            /// characters are kept and cut into groups. For example, combined text
            /// "ABCDEFGHIJKLMNOPQRSTUV" is cut to "ABCDEFGHIJKLMNOPQRST" and gives ABCD, EFGH,
            /// IJKL, MNOP and QRST, each pair joined by the separator string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] internal static string BuildAssembledString(bool first, bool second, bool third, bool fourth) {
                string code = (string)gbyYkCLaPU3U6VAmbiS(first, second, third, fourth);
                byte[] firstBytes = (byte[])X2iujeLl1O331iT6H5I(code);
                // This call sits between deriving firstBytes and secondBytes, so moving it changes
                // which of the two conversions runs after it.
                VA4mQjLRnaBCXFdYIrr();
                byte[] secondBytes = (byte[])TGUTcHLTFWXf2mWTX96(code);
                // The source string is already captured in both byte arrays, so the variable is
                // reset and reused as the accumulator for the formatted text.
                code = "";
                // secondBytes goes in before firstBytes; swapping the two loops changes every
                // character of the result.
                for (int index = 0; index < secondBytes.Length; index++) {
                    // Each byte is formatted with the string looked up by id 13772, and that
                    // formatted text is combined onto the running code.
                    code = (string)Exy9U6LJW9olhgLhogn(code, secondBytes[index].ToString((string)tWgMTRL6NP8VTN9DMfR(13772)));
                }
                for (int index = 0; index < firstBytes.Length; index++) {
                    code = (string)Exy9U6LJW9olhgLhogn(code, firstBytes[index].ToString((string)tWgMTRL6NP8VTN9DMfR(13772)));
                }
                // Only the first 20 characters are kept, so later bytes never reach the result.
                code = (string)SubstringBoxed(code, 0, 20);
                // Nine slots hold five code groups at even indices, with the separator string
                // looked up by id 13766 between them.
                string[] parts = new string[9];
                parts[0] = (string)SubstringBoxed(code, 0, 4);
                parts[1] = (string)tWgMTRL6NP8VTN9DMfR(13766);
                parts[2] = (string)SubstringBoxed(code, 4, 4);
                parts[3] = (string)tWgMTRL6NP8VTN9DMfR(13766);
                parts[4] = (string)SubstringBoxed(code, 8, 4);
                parts[5] = (string)tWgMTRL6NP8VTN9DMfR(13766);
                parts[6] = (string)SubstringBoxed(code, 12, 4);
                parts[7] = (string)tWgMTRL6NP8VTN9DMfR(13766);
                parts[8] = (string)SubstringBoxed(code, 16, 4);
                // The result is 20 code characters plus four copies of the separator, in slot
                // order.
                return (string)ConcatArray(parts);
            }

            /// <summary>
            /// Follows the same pipeline as BuildAssembledString, but the starting string comes
            /// from CombineFlagsA. Any change to the grouping, byte order or truncation has to be
            /// made in both methods to keep their output formats aligned.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)] internal static string BuildAlternateString(bool first, bool second, bool third, bool fourth) {
                string code = (string)CombineFlagsA(first, second, third, fourth);
                byte[] firstBytes = (byte[])X2iujeLl1O331iT6H5I(code);
                VA4mQjLRnaBCXFdYIrr();
                byte[] secondBytes = (byte[])TGUTcHLTFWXf2mWTX96(code);
                // As in BuildAssembledString, the variable is cleared so it can collect the
                // formatted bytes.
                code = "";
                // Here too secondBytes is formatted ahead of firstBytes.
                for (int index = 0; index < secondBytes.Length; index++) {
                    code = (string)Exy9U6LJW9olhgLhogn(code, secondBytes[index].ToString((string)tWgMTRL6NP8VTN9DMfR(13772)));
                }
                for (int index = 0; index < firstBytes.Length; index++) {
                    code = (string)Exy9U6LJW9olhgLhogn(code, firstBytes[index].ToString((string)tWgMTRL6NP8VTN9DMfR(13772)));
                }
                // The result is cut to 20 characters, which the five four-character groups below
                // take up exactly.
                code = (string)SubstringBoxed(code, 0, 20);
                string[] parts = new string[9];
                parts[0] = (string)SubstringBoxed(code, 0, 4);
                parts[1] = (string)tWgMTRL6NP8VTN9DMfR(13766);
                parts[2] = (string)SubstringBoxed(code, 4, 4);
                parts[3] = (string)tWgMTRL6NP8VTN9DMfR(13766);
                parts[4] = (string)SubstringBoxed(code, 8, 4);
                parts[5] = (string)tWgMTRL6NP8VTN9DMfR(13766);
                parts[6] = (string)SubstringBoxed(code, 12, 4);
                parts[7] = (string)tWgMTRL6NP8VTN9DMfR(13766);
                parts[8] = (string)SubstringBoxed(code, 16, 4);
                return (string)ConcatArray(parts);
            }
        }
    }
}
