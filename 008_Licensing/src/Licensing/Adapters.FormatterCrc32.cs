/*
 * Provides three nested helpers: Formatter, Crc32 and SettingsParser. Formatter keeps a lazily
 * created RandomKeyProvider and wraps stream, string, Base64 and key calls behind object-typed
 * parameters, with a signature check that reports any failure as false. Crc32 holds one
 * process-wide CRC-32 lookup table; a polynomial must be set once through one of the Init methods
 * before any Compute method runs. SettingsParser walks an argument array once in its constructor,
 * splits each argument with a looked-up regular expression and pairs keys with values in a
 * Hashtable.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        internal sealed partial class Formatter
        {
            /// <summary>
            /// Returns the shared provider, creating it on the first call; it is stored in
            /// identityProvider so later calls reuse it.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [SpecialName]
            public RandomKeyProvider Instance()
            {
                // An exception from the constructor is swallowed, so the method can return null
                // and a later call will try to create the provider again.
                try
                {
                    if (identityProvider == null)
                    {
                        identityProvider = new RandomKeyProvider();
                    }
                }
                catch { }
                return (RandomKeyProvider)identityProvider;
            }

            /// <summary>
            /// Replaces the stored provider outright, with no null check; passing null makes the
            /// next Instance call build a fresh provider.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [SpecialName]
            public void SetInstance(RandomKeyProvider provider)
            {
                identityProvider = provider;
            }

            /// <summary>
            /// Turns any exception from the check (bad cast, null argument or a failure inside the
            /// provider) into false, so callers see a single pass or fail result.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static bool TryVerify(object provider, object data, object signature)
            {
                try
                {
                    return VerifySignature(provider, data, signature);
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Runs once per AppDomain, before the first static member of Formatter is used.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static Formatter()
            {
                RunInitializers();
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void Initialize()
            {
                Diagnostics.InitializationHelper.cjLMVwYz8lxSm();
            }

            /// <summary>
            /// Fills the whole buffer; the generator must be a RandomNumberGenerator and the buffer
            /// a byte array, otherwise the casts throw InvalidCastException.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void FillRandomBytes(object generator, object buffer)
            {
                ((RandomNumberGenerator)generator).GetBytes((byte[])buffer);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
                return false;
            }

            /// <summary>
            /// Like the other object-typed wrappers below, this casts its argument and forwards to
            /// one library call, so a wrong argument type surfaces as InvalidCastException at the
            /// call site.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object GetBaseStream(object reader)
            {
                return ((BinaryReader)reader).BaseStream;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static long GetStreamLength(object stream)
            {
                return ((Stream)stream).Length;
            }

            /// <summary>
            /// Can return fewer than count bytes when the stream ends first, and an empty array at
            /// end of stream.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ReadBytes2(object reader, int count)
            {
                return ((BinaryReader)reader).ReadBytes(count);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void CloseReader(object reader)
            {
                ((BinaryReader)reader).Close();
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void CloseStream(object stream)
            {
                ((Stream)stream).Close();
            }

            /// <summary>
            /// Returns null at the end of the reader.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ReadLine3(object reader)
            {
                return ((TextReader)reader).ReadLine();
            }

            /// <summary>
            /// With an empty separator array, string.Split splits on whitespace.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object SplitString(object text, object separators)
            {
                return ((string)text).Split((char[])separators);
            }

            /// <summary>
            /// Throws FormatException when the text is not valid Base64.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object FromBase64(object text)
            {
                return Convert.FromBase64String((string)text);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void ImportXmlKey(object algorithm, object xml)
            {
                ((AsymmetricAlgorithm)algorithm).FromXmlString((string)xml);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static int GetStringLength(object text)
            {
                return ((string)text).Length;
            }

            /// <summary>
            /// With includePrivateParameters true, the resulting XML holds the private key parts as
            /// well.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ExportXmlKey(object algorithm, bool includePrivateParameters)
            {
                return ((AsymmetricAlgorithm)algorithm).ToXmlString(includePrivateParameters);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void DisposeObject(object value)
            {
                ((IDisposable)value).Dispose();
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object TrimString(object text)
            {
                return ((string)text).Trim();
            }

            /// <summary>
            /// Uses the string equality operator, which is ordinal and treats two nulls as equal.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static bool StringEquals(object left, object right)
            {
                return (string)left == (string)right;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ToCharArray2(object text)
            {
                return ((string)text).ToCharArray();
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object Substring2(object text, int startIndex, int length)
            {
                return ((string)text).Substring(startIndex, length);
            }

            /// <summary>
            /// Parses decimal text in the current culture; values outside 0 to 255 throw
            /// OverflowException.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static byte ParseByte(object text)
            {
                return Convert.ToByte((string)text);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ToBase64(object data)
            {
                return Convert.ToBase64String((byte[])data);
            }

            /// <summary>
            /// Despite its name this does not format an integer; it returns the value that
            /// ResourceLookup gives for the index.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object FormatInt(int index)
            {
                return Codec.ResourceLookup.vqrgv5rPJW(index);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ConcatThree(object first, object second, object third)
            {
                return string.Concat((string)first, (string)second, (string)third);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void WriteText(object writer, object text)
            {
                ((TextWriter)writer).Write((string)text);
            }

            /// <summary>
            /// The caller owns the returned stream and must close it, for example through
            /// CloseStream.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share)
            {
                return File.Open((string)path, mode, access, share);
            }

            /// <summary>
            /// Returns the number of bytes actually read, which can be less than count; 0 means end
            /// of stream.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static int ReadStream(object stream, object buffer, int offset, int count)
            {
                return ((Stream)stream).Read((byte[])buffer, offset, count);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static bool VerifySignature(object provider, object data, object signature)
            {
                return ((RandomKeyProvider)provider).sY6wexePXe((byte[])data, (byte[])signature);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void RunInitializers()
            {
                AppHost.CleanupHelper.kLjw4iIsCLsZtxc4lksN0j();
            }
        }

        internal sealed partial class Crc32
        {
            /// <summary>
            /// Holds the 256-entry table that SetPolynomial fills and ComputeCrc32 reads; it is
            /// typed as object and cast at each use.
            /// </summary>
            static object crcTable;
            /// <summary>
            /// The polynomial behind the current table; the static constructor presets it, but only
            /// SetPolynomial builds a table from it.
            /// </summary>
            static uint crc;
            /// <summary>
            /// Set once the table is built; after that the polynomial can no longer be changed.
            /// </summary>
            static bool initialized;

            /// <summary>
            /// Private constructor; every other member is static.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            Crc32()
            {
                InitializeStartup();
                HStHpCMh7jcwhBRtHRH(this);
            }

            /// <summary>
            /// Allocates an all-zero table and presets the reflected CRC-32 polynomial 0xEDB88320,
            /// yet leaves initialized false, so one of the Init methods must still run before
            /// hashing.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            static Crc32()
            {
                RunHook();
                InitializeStartup();
                crcTable = new uint[256];
                crc = 3988292384u;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            [SpecialName]
            public static bool IsInitialized()
            {
                return initialized;
            }

            [CLSCompliant(false)]
            public static uint CurrentCrc
            {
                [MethodImplAttribute(MethodImplOptions.NoInlining)]
                get
                {
                    return crc;
                }
            }

            /// <summary>
            /// Builds the table once; any later call returns early and keeps the first polynomial,
            /// even when it passes a different value.
            /// </summary>
            [CLSCompliant(false)]
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static void SetPolynomial(uint polynomial)
            {
                if (initialized)
                {
                    return;
                }
                crc = polynomial;
                // Standard reflected table build: each byte value is shifted right eight times and
                // XORed with the polynomial whenever the bit shifted out is 1. Index 0 has no set
                // bits, so its entry stays 0.
                for (uint index = 0; index < 256; index++)
                {
                    uint value = index;
                    for (uint bit = 8; bit > 0; bit--)
                    {
                        if ((value & 1) == 0)
                        {
                            value >>= 1;
                        }
                        else
                        {
                            value = (value >> 1) ^ crc;
                        }
                    }
                    ((int[])crcTable)[index] = (int)value;
                }
                initialized = true;
            }

            /// <summary>
            /// Round-trips the int through its bytes, so the polynomial keeps the same 32-bit
            /// pattern; for example -1 becomes 0xFFFFFFFF.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static void InitFromSeed(int seed)
            {
                byte[] bytes = (byte[])IntToBytes(seed);
                uint polynomial = BytesToUInt(bytes, 0);
                SetPolynomialValue(polynomial);
            }

            /// <summary>
            /// Only the low 32 bits are used: 0x100000001 gives polynomial 1.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static void InitFromLong(long seed)
            {
                uint polynomial = (uint)(seed & 4294967295L);
                SetPolynomialValue(polynomial);
            }

            /// <summary>
            /// Uses the standard reflected CRC-32 polynomial, so the results match the usual CRC-32
            /// checksum.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static void InitDefault()
            {
                SetPolynomialValue(3988292384u);
            }

            /// <summary>
            /// Table-driven CRC-32 of a byte array: the register starts at all ones, each byte
            /// picks a table entry through its low eight bits, and the final value is inverted. For
            /// an empty array the register stays 0xFFFFFFFF, so the result is 0, returned as four
            /// zero bytes.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static byte[] ComputeCrc32(object data)
            {
                if (!initialized)
                {
                    // Hashing before a polynomial is set would read an all-zero table, so it fails
                    // instead.
                    throw new InvalidOperationException((string)LookupString(8562));
                }
                uint length = (uint)((Array)data).Length;
                uint value = uint.MaxValue;
                for (uint index = 0; index < length; index++)
                {
                    value = (value >> 8) ^ ((uint[])crcTable)[((byte[])data)[index] ^ (value & 255)];
                }
                uint result = value ^ uint.MaxValue;
                // BitConverter writes the value in machine byte order, so the four bytes come out
                // least significant first on little-endian hardware.
                return (byte[])UIntToBytes(result);
            }

            /// <summary>
            /// ASCII encoding turns each character outside 0 to 127 into '?' before hashing, so
            /// distinct non-ASCII strings can hash alike.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static byte[] ComputeCrc32Bytes(object text)
            {
                return (byte[])EncodeAndHash(text, GetAsciiEncoding());
            }

            /// <summary>
            /// Formats each of the four CRC bytes with the looked-up format string and joins them
            /// in byte order, which is the BitConverter order and not necessarily most significant
            /// first.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static string ComputeHexString(object text)
            {
                string result = "";
                byte[] hash = (byte[])EncodeAndHash(text, GetAsciiEncoding());
                for (int index = 0; index < hash.Length; index++)
                {
                    result = (string)ConcatStrings(result, hash[index].ToString((string)LookupString(7266)));
                }
                return result;
            }

            /// <summary>
            /// Reaches ComputeCrc32 through ComputeCrc32Raw, so the same initialization rule
            /// applies.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public static byte[] ComputeCrc32OfEncoded(object text, object encoding)
            {
                byte[] o = (byte[])EncodeString(encoding, text);
                return (byte[])ComputeCrc32Raw(o);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void InitializeStartup()
            {
                Diagnostics.InitializationHelper.cjLMVwYz8lxSm();
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static bool AlwaysTrue()
            {
                return true;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static bool AlwaysFalse()
            {
                return false;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void RunHook()
            {
                AppHost.CleanupHelper.kLjw4iIsCLsZtxc4lksN0j();
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object IntToBytes(int value)
            {
                return System.BitConverter.GetBytes(value);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static uint BytesToUInt(object bytes, int startIndex)
            {
                return BitConverter.ToUInt32((byte[])bytes, startIndex);
            }

            /// <summary>
            /// Passes straight to SetPolynomial, so its run-once rule covers every Init method.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static void SetPolynomialValue(uint polynomial)
            {
                SetPolynomial(polynomial);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object LookupString(int index)
            {
                return Codec.ResourceLookup.vqrgv5rPJW(index);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object UIntToBytes(uint value)
            {
                return BitConverter.GetBytes(value);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object GetAsciiEncoding()
            {
                return Encoding.ASCII;
            }

            /// <summary>
            /// Here the encoding comes before the text, the reverse of EncodeString's parameter
            /// order.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object EncodeAndHash(object text, object encoding)
            {
                return ComputeCrc32OfEncoded(text, encoding);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ConcatStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object EncodeString(object encoding, object text)
            {
                return ((Encoding)encoding).GetBytes((string)text);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal static object ComputeCrc32Raw(object data)
            {
                return ComputeCrc32(data);
            }
        }

        internal sealed partial class SettingsParser
        {
            /// <summary>
            /// Hashtable of key to value strings, filled only by the constructor.
            /// </summary>
            object entries;

            /// <summary>
            /// Each argument is split into at most three parts; the part count tells whether it
            /// holds a value, a key alone, or a key and its value. A key read without a value is
            /// held in key until the next argument supplies one.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            public SettingsParser(string[] args)
            {
                cZtZRZMV8bH19U0Vk9m();
                SRppr5Mr7jvGBDVLOPc(this);
                entries = new Hashtable();
                // Both patterns come from the lookup table; the first splits each argument and the
                // second removes text from values before they are stored.
                Regex splitter = new Regex((string)A7fNR5MIZipCAGSGAaH(8732), RegexOptions.Compiled);
                Regex remover = new Regex((string)A7fNR5MIZipCAGSGAaH(8764), RegexOptions.Compiled);
                string key = null;
                foreach (string arg in args)
                {
                    // The limit of 3 keeps any further matches inside the last part, so the switch
                    // sees only 1, 2 or 3 parts.
                    string[] parts = (string[])TVN5xrMALZ3J1Aoo84e(splitter, arg, 3);
                    switch (parts.Length)
                    {
                        // A plain argument is the value for the pending key; with no pending key
                        // it is dropped.
                        case 1:
                            if (key != null)
                            {
                                // Each insertion is guarded by this check on entries and key, so
                                // when a key repeats only its first value is kept.
                                if (!rSjoGBMYwLqbWLIVEy5(entries, key))
                                {
                                    parts[0] = (string)Rcu3csMMayMb9R2EsRD(remover, parts[0], A7fNR5MIZipCAGSGAaH(8802));
                                    NJwCkIMiOpbL5DNFgpp(entries, key, parts[0]);
                                }
                                // Cleared even when the value was not stored, so a second plain
                                // argument is not taken for the same key.
                                key = null;
                            }
                            break;
                        // A new key while another is still pending: the old key is first stored
                        // with the looked-up default value.
                        case 2:
                            if (key != null && !rSjoGBMYwLqbWLIVEy5(entries, key))
                            {
                                NJwCkIMiOpbL5DNFgpp(entries, key, A7fNR5MIZipCAGSGAaH(8810));
                            }
                            key = parts[1];
                            break;
                        // Key and value in one argument: any pending key gets the default value
                        // first, then the value is cleaned and stored and nothing stays pending.
                        case 3:
                            if (key != null && !rSjoGBMYwLqbWLIVEy5(entries, key))
                            {
                                NJwCkIMiOpbL5DNFgpp(entries, key, A7fNR5MIZipCAGSGAaH(8810));
                            }
                            key = parts[1];
                            if (!rSjoGBMYwLqbWLIVEy5(entries, key))
                            {
                                parts[2] = (string)Rcu3csMMayMb9R2EsRD(remover, parts[2], A7fNR5MIZipCAGSGAaH(8802));
                                NJwCkIMiOpbL5DNFgpp(entries, key, parts[2]);
                            }
                            key = null;
                            break;
                    }
                }
                // A key at the very end of the array never got a value, so it is stored with the
                // same default value.
                if (key != null && !rSjoGBMYwLqbWLIVEy5(entries, key))
                {
                    NJwCkIMiOpbL5DNFgpp(entries, key, A7fNR5MIZipCAGSGAaH(8810));
                }
            }
        }
    }
}
