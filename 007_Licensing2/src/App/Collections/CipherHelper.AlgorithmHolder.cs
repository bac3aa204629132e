/*
 * Holds a 32-byte key together with an RSA key in XML form, and computes table-driven CRC-32
 * values. RestoreKey turns a text form into those fields, and SaveToFile, ToString and ExportText
 * write them back as Base64 key bytes, then a looked-up string, then XML. Crc32Table keeps static
 * state shared by all callers: BuildCrcTable must run before ComputeCrcBytes, and the table is
 * filled only once. The small static helpers at the end each wrap one library call behind
 * object-typed parameters.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
namespace App.Collections
{
    internal sealed partial class CipherHelper
    {
        internal sealed partial class AlgorithmHolder
        {
            #region Key 生成

            /// <summary>
            /// Picks a parse by the trimmed text: empty means a fresh random key, 32 chars means
            /// raw characters, 96 chars means decimal triplets, and anything else means
            /// "base64|xml". A null argument fails at the trim, is absorbed by the outer catch and
            /// changes no state.
            /// </summary>
            internal void RestoreKey(string keyText)
            {
                try
                {
                    keyText = (string)TrimText(keyText);
                    try
                    {
                        if(IsEqualText(keyText, string.Empty))
                        {
                            // keyXml is left as it was here; only the key bytes, the provider and
                            // the loaded flag are reset.
                            System.Security.Cryptography.RNGCryptoServiceProvider random = new System.Security.Cryptography.RNGCryptoServiceProvider();
                            keyData = new byte[32];
                            FillRandomBytes(random, keyData);
                            keyStore = new CustomRsaProvider();
                            keyLoaded = false;
                            return;
                        }

                        // Each character is cast straight to a byte, so 'A' becomes 65 and any
                        // character above 255 keeps only its low 8 bits. keyLoaded is not changed
                        // on this path.
                        if(GetTextLength(keyText) == 32)
                        {
                            keyData = new byte[32];
                            for(int index = 0; index < 32; index++)
                            {
                                ((byte[])keyData)[index] = (byte)((char[])GetChars(keyText))[index];
                            }
                            return;
                        }

                        // Reads 32 groups of three decimal digits, so "065255..." gives bytes 65
                        // and 255. A group such as "256" or "0x1" makes Convert.ToByte throw, and
                        // the fallback random key is used instead.
                        if(GetTextLength(keyText) == 96)
                        {
                            keyData = new byte[32];
                            for(int index = 0; index < 32; index++)
                            {
                                ((byte[])keyData)[index] = ParseByte(SubstringOf(keyText, index * 3, 3));
                            }
                            keyLoaded = true;
                            return;
                        }

                        keyLoaded = false;
                        string text = keyText;
                        // Splits on '|' with no limit, so a text with no '|' leaves parts[1] out
                        // of range, and that exception sends control to the fallback below.
                        string[] parts = (string[])SplitText(text, new char[] { '|' });
                        keyData = DecodeBase64(parts[0]);
                        keyXml = parts[1];
                        keyStore = new CustomRsaProvider();
                        ImportXmlKey(KeyStore, keyXml);
                        // Compares lengths only. If the stored XML is not the same length as the
                        // public-only export, for example because it also holds private
                        // parameters, keyXml is replaced by an export that includes the private
                        // key. That export throws when the provider has no private key.
                        if(GetTextLength(keyXml) != GetTextLength(ExportXmlKey(KeyStore, false)))
                        {
                            keyXml = ExportXmlKey(KeyStore, true);
                        }
                    }
                    catch
                    {
                        // The fallback gives a new random key and a new provider and imports
                        // whatever keyXml now holds, which may be the value just parsed. If that
                        // import throws too, the outer catch absorbs it, leaving the random key
                        // and the empty provider in place.
                        RNGCryptoServiceProvider fallbackRandom = new RNGCryptoServiceProvider();
                        this.keyData = new byte[32];
                        FillRandomBytes(fallbackRandom, this.keyData);
                        this.keyStore = new CustomRsaProvider();
                        ImportXmlKey(KeyStore, this.keyXml);
                        this.keyLoaded = false;
                    }
                }
                catch
                {
                }
            }


            #endregion

            #region Key 存储

            /// <summary>
            /// StreamWriter creates or overwrites the file, and any I/O or encoding failure is
            /// silently ignored. The content uses the same layout as ToString, so RestoreKey can
            /// read it back only if the looked-up joining string works with its '|' split.
            /// </summary>
            internal void SaveToFile(string path)
            {
                try
                {
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(path);
                    try
                    {
                        WriteText(writer, ConcatText(EncodeBase64(keyData), LookupString(15298), keyXml));
                    }
                    finally
                    {
                        if(writer != null)
                        {
                            DisposeObject(writer);
                        }
                    }
                }
                catch
                {
                }
            }


            #endregion

            #region ToString

            /// <summary>
            /// Uses the stored keyXml rather than a fresh export, so the private parameters kept by
            /// RestoreKey are included.
            /// </summary>
            public override string ToString()
            {
                return (string)ConcatText(EncodeBase64(this.keyData), LookupString(15298), this.keyXml);
            }

            #endregion

            #region 导出

            /// <summary>
            /// Exports only the public RSA parameters. If the export or the concatenation fails,
            /// only the Base64 key bytes are returned.
            /// </summary>
            public string ExportText()
            {
                try
                {
                    return (string)ConcatText(EncodeBase64(this.keyData), LookupString(15298), ExportXmlKey(KeyStore, false));
                }
                catch
                {
                    return (string)EncodeBase64(this.keyData);
                }
            }

            #endregion

            #region 属性

            public byte[] KeyData
            {
                get
                {
                    return (byte[])keyData;
                }
                set
                {
                    keyData = value;
                }
            }


            public bool KeyLoaded
            {
                get
                {
                    return keyLoaded;
                }
                set
                {
                    keyLoaded = value;
                }
            }


            #endregion


            #region 构造函数

            /// <summary>
            /// The fields are set before the null check, so a new holder always starts with an
            /// empty key and empty XML. A null provider raises an ArgumentNullException that the
            /// local catch absorbs, which leaves keyStore unset until the KeyStore getter creates
            /// one.
            /// </summary>
            public AlgorithmHolder(CipherHelper.CustomRsaProvider provider)
            {
                SeedEntropy();
                keyXml = "";
                keyData = new byte[0];
                AttachInstance(this);

                try
                {
                    if(provider == null)
                    {
                        throw new System.ArgumentNullException((string)LookupString(15304));
                    }

                    KeyStore = provider;
                    keyLoaded = false;
                }
                catch
                {
                }
            }

            #endregion

            #region RSA

            /// <summary>
            /// The getter creates a provider on first access when none is set, so it returns a
            /// provider unless that construction throws.
            /// </summary>
            public CipherHelper.CustomRsaProvider KeyStore
            {
                get
                {
                    try
                    {
                        if(keyStore == null)
                        {
                            keyStore = new CipherHelper.CustomRsaProvider();
                        }
                    }
                    catch
                    {
                    }

                    return (CipherHelper.CustomRsaProvider)keyStore;
                }
                set
                {
                    keyStore = value;
                }
            }

            #endregion

            #region Signature

            /// <summary>
            /// Any exception, including a failed cast of the arguments, is reported as a failed
            /// verification rather than passed on.
            /// </summary>
            internal static bool TryVerify(object provider, object data, object signature)
            {
                try
                {
                    return VerifyData(provider, data, signature);
                }
                catch
                {
                    return false;
                }
            }
            #endregion

            #region 私有方法

            /// <summary>
            /// The buffer is sized from the stream length and filled by a single Read call. A file
            /// that cannot be opened or read yields an empty array, not an exception.
            /// </summary>
            static byte[] ReadFileBytes(object path)
            {
                try
                {
                    byte[] buffer = null;
                    System.IO.FileStream stream = (System.IO.FileStream)OpenFile(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                    try
                    {
                        buffer = new byte[GetStreamLength(stream)];
                        ReadStream(stream, buffer, 0, buffer.Length);
                    }
                    finally
                    {
                        CloseStream(stream);
                    }
                    return buffer;
                }

                catch
                {
                    return new byte[0];
                }
            }


            internal static void SeedEntropy()
            {
                global::Bootstrap.BootstrapCore.Initialize();
            }

            internal static void FillRandomBytes(object generator, object buffer) { ((System.Security.Cryptography.RandomNumberGenerator)generator).GetBytes((byte[])buffer); }
            /// <summary>
            /// These return fixed constants and take no input.
            /// </summary>
            internal static bool OpaqueTrue() { return true; }
            internal static bool OpaqueFalse() { return false; }
            internal static object GetReaderStream(object reader) { return ((System.IO.BinaryReader)reader).BaseStream; }
            internal static long GetStreamLength(object stream) { return ((System.IO.Stream)stream).Length; }
            internal static object ReadBytesFrom(object reader, int count) { return ((System.IO.BinaryReader)reader).ReadBytes(count); }
            internal static void CloseReader(object reader) { ((System.IO.BinaryReader)reader).Close(); }
            internal static void CloseStream(object stream) { ((System.IO.Stream)stream).Close(); }
            internal static object ReadTextLine(object reader) { return ((System.IO.TextReader)reader).ReadLine(); }
            internal static object SplitText(object text, object separators) { return ((string)text).Split((char[])separators); }
            internal static object DecodeBase64(object text) { return Convert.FromBase64String((string)text); }
            internal static void ImportXmlKey(object algorithm, object xml) { ((System.Security.Cryptography.AsymmetricAlgorithm)algorithm).FromXmlString((string)xml); }
            internal static int GetTextLength(object text) { return ((string)text).Length; }
            internal static object ExportXmlKey(object algorithm, bool includePrivate) { return ((System.Security.Cryptography.AsymmetricAlgorithm)algorithm).ToXmlString(includePrivate); }
            internal static void DisposeObject(object target) { ((System.IDisposable)target).Dispose(); }
            internal static object TrimText(object text) { return ((string)text).Trim(); }
            internal static bool IsEqualText(object left, object right) { return (string)left == (string)right; }
            internal static object GetChars(object text) { return ((string)text).ToCharArray(); }
            internal static object SubstringOf(object text, int start, int length) { return ((string)text).Substring(start, length); }
            internal static byte ParseByte(object text) { return Convert.ToByte((string)text); }
            internal static object EncodeBase64(object data) { return Convert.ToBase64String((byte[])data); }
            internal static object LookupString(int id) { return global::StringResources.Lookup.GetString(id); }
            internal static object ConcatText(object first, object second, object third) { return String.Concat((string)first, (string)second, (string)third); }
            internal static void WriteText(object writer, object text) { ((System.IO.TextWriter)writer).Write((string)text); }
            internal static object OpenFile(object path, System.IO.FileMode mode, System.IO.FileAccess access, System.IO.FileShare share) { return System.IO.File.Open((string)path, mode, access, share); }
            internal static int ReadStream(object stream, object buffer, int offset, int count) { return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count); }
            internal static bool VerifyData(object provider, object data, object signature) { return ((CustomRsaProvider)provider).VerifySignature((byte[])data, (byte[])signature); }

            #endregion
        }

        internal sealed partial class Crc32Table
        {
            #region 变量

            /// <summary>
            /// Sized to 256 in the static constructor. BuildCrcTable fills it and ComputeCrcBytes
            /// reads it.
            /// </summary>
            static object crcTable;
            static uint polynomial;
            /// <summary>
            /// Stays false until BuildCrcTable finishes, and ComputeCrcBytes refuses to run while
            /// it is false.
            /// </summary>
            static bool tableReady;

            #endregion

            #region 构造函数

            Crc32Table()
            {
                EnsureRuntime();
                AttachInstance(this);
            }

            /// <summary>
            /// Allocates a zeroed table and sets the reflected CRC-32 polynomial as the default,
            /// but does not fill the table.
            /// </summary>
            static Crc32Table()
            {
                EnsureRuntime();
                crcTable = new uint[256];
                polynomial = 0xEDB88320u;
            }

            #endregion


            #region 属性

            public static bool TableReady
            {
                get
                {
                    return tableReady;
                }
            }

            [CLSCompliant(false)]
            public static uint Polynomial
            {
                get
                {
                    return polynomial;
                }
            }



            #endregion

            #region 方法

            /// <summary>
            /// Once the table is ready, later calls return early even with a different polynomial,
            /// so the first polynomial passed wins. Each entry shifts its index right eight times
            /// and XORs in the polynomial whenever the dropped bit is 1. Index 0 stays 0, and with
            /// 0xEDB88320 index 1 becomes 0x77073096.
            /// </summary>
            [CLSCompliant(false)]
            public static void BuildCrcTable(uint newPolynomial)
            {
                if(tableReady)
                {
                    return;
                }

                polynomial = newPolynomial;

                for(uint index = 0u; index < 256u; index++)
                {
                    uint value = index;
                    for(uint bit = 8u; bit > 0u; bit--)
                    {
                        if((value & 1u) == 0u)
                        {
                            value >>= 1;
                        }
                        else
                        {
                            value = value >> 1 ^ polynomial;
                        }
                    }

                    ((int[])crcTable)[(int)index] = (int)value;
                }

                tableReady = true;
            }

            public static void ComputeCrc(int value)
            {
                byte[] bytes = (byte[])GetIntBytes(value);

                uint number = ToUInt32(bytes, 0);

                ConsumeValue(number);
            }

            /// <summary>
            /// Keeps only the low 32 bits, so 0x1_0000_0005 passes 5 on to ConsumeValue.
            /// </summary>
            public static void UpdateCrcFromLong(long value)
            {
                uint lowPart = (uint)(value & 0xFFFFFFFFL);
                ConsumeValue(lowPart);
            }

            public static void ComputeDefaultCrc()
            {
                ConsumeValue(0xEDB88320u);
            }

            /// <summary>
            /// Starts at all ones, folds in one byte per step through the table, and inverts the
            /// result at the end. An empty array therefore gives 0xFFFFFFFF ^ 0xFFFFFFFF = 0.
            /// </summary>
            public static byte[] ComputeCrcBytes(object data)
            {
                if(!tableReady)
                {
                    throw new System.InvalidOperationException((string)LookupString(15314));
                }

                uint length = (uint)((Array)data).Length;
                uint crc = uint.MaxValue;

                for(uint index = 0u; index < length; index++)
                {
                    // The low byte of the running CRC, XORed with the data byte, picks the table
                    // entry, and the remaining 24 bits are shifted down to meet it.
                    crc = (crc >> 8) ^ ((uint[])crcTable)[((byte[])data)[index] ^ (crc & 255u)];
                }

                uint result = crc ^ uint.MaxValue;
                return (byte[])GetUIntBytes(result);
            }

            public static byte[] HashToBytes(object data)
            {
                return (byte[])ComputeHash(data, CreateHashAlgorithm());
            }


            #endregion
        }
    }
}
