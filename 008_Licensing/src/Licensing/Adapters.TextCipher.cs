/*
 * Converts text to and from byte arrays and runs those bytes through block routines on a fresh
 * Adapters instance. Text is turned into one byte per char and copied into a MemoryStream, which
 * is rewound to position 0. The stream and an optional key then go to a block routine, and the
 * result comes back as Base64 or as one char per byte. The static constructor runs two setup calls
 * and then resets a set of paired string and flag fields. The remaining members are one-line
 * wrappers that take object arguments, cast them to concrete types and forward the call.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;
using System.Management;

namespace Licensing
{
    internal sealed partial class Adapters
    {
        /// <summary>
        /// Appends each byte, formatted with the string fetched by LookupString(7718), to a growing
        /// string, so an empty array returns "". Each append copies the whole result, so time grows
        /// quadratically with input length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BytesToHex(object data)
        {
            byte[] bytes = (byte[])data;
            string result = "";
            for (int index = 0; index < bytes.Length; index++)
            {
                result = (string)ConcatStrings(result, bytes[index].ToString((string)LookupString(7718)));
            }

            return result;
        }

        /// <summary>
        /// Copies the array into a new MemoryStream and hands it with a new Adapters instance to
        /// ReadEncryptedBlock. That result then goes through ForwardToEncode. TextToByteString
        /// reaches this method through DecompressBytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecompressToText(object data)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, data, 0, ((System.Array)data).Length);
            // Write leaves the position at the end of the stream, and rewinding to 0 lets the next
            // read see the data; without it reading would start at the end and find nothing.
            SetStreamPosition(stream, 0L);
            Adapters reader = new Adapters();
            return (string)ForwardToEncode(ReadEncryptedBlock(reader, stream, true));
        }

        /// <summary>
        /// Each char becomes one byte through Convert.ToByte, so only code points up to 255 are
        /// accepted: "é" (233) becomes 0xE9, while "€" (8364) throws OverflowException. The bytes
        /// are encrypted with the key by EncryptBlock, converted to Base64 and passed through
        /// ForwardToHelper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncryptToBase64(object text, object key)
        {
            byte[] bytes = new byte[StringLength(text)];
            for (int index = 0; index < StringLength(text); index++)
            {
                bytes[index] = ToByte(GetCharAt(text, index));
            }

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, bytes, 0, bytes.Length);
            SetStreamPosition(stream, 0L);
            Adapters writer = new Adapters();
            byte[] encrypted = (byte[])EncryptBlock(writer, stream, key, true);
            return (string)ForwardToHelper(ToBase64String(encrypted));
        }

        /// <summary>
        /// Takes the same steps as EncryptToBase64, but returns the Convert.ToBase64String output
        /// directly without ForwardToHelper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string EncryptToBase64Plain(object text, object key)
        {
            byte[] bytes = new byte[StringLength(text)];
            for (int index = 0; index < StringLength(text); index++)
            {
                bytes[index] = ToByte(GetCharAt(text, index));
            }

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, bytes, 0, bytes.Length);
            SetStreamPosition(stream, 0L);
            Adapters writer = new Adapters();
            byte[] encrypted = (byte[])EncryptBlock(writer, stream, key, true);
            return (string)ToBase64String(encrypted);
        }

        /// <summary>
        /// Decodes the text with FromBase64Text and runs the bytes through ProcessBlockWithMode
        /// with the key. Each resulting byte is then mapped to the char with the same code, for
        /// example 65 to 'A', which matches the Convert.ToByte mapping the encrypt methods use on
        /// input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecryptToText(object text, object key)
        {
            byte[] bytes = (byte[])FromBase64Text(text);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, bytes, 0, bytes.Length);
            SetStreamPosition(stream, 0L);
            Adapters reader = new Adapters();
            byte[] decrypted = (byte[])ProcessBlockWithMode(reader, stream, key, true);
            string result = "";
            for (int index = 0; index < decrypted.Length; index++)
            {
                // Builds the string one char at a time, and each concatenation copies the whole
                // result so far.
                result = (string)ConcatObjects(result, (object)(char)decrypted[index]);
            }

            return result;
        }

        /// <summary>
        /// Uses the same char-to-byte mapping as the encrypt methods, so a char above 255 throws
        /// OverflowException. The bytes then go to DecompressBytes, which forwards them to
        /// DecompressToText.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string TextToByteString(object text)
        {
            byte[] bytes = new byte[StringLength(text)];
            for (int index = 0; index < StringLength(text); index++)
            {
                bytes[index] = ToByte(GetCharAt(text, index));
            }

            return (string)DecompressBytes(bytes);
        }

        /// <summary>
        /// Reads the text in groups of three characters and parses each group into one byte with
        /// ParseByte. Integer division drops any trailing one or two characters, so a 7-character
        /// input yields 2 bytes and ignores the last char. Input shorter than 3 characters gives an
        /// empty array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DecodeTripleChars(object text)
        {
            byte[] bytes = new byte[StringLength(text) / 3];
            for (int index = 0; index < StringLength(text) / 3; index++)
            {
                bytes[index] = ParseByte(SubstringText(text, index * 3, 3));
            }

            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteStream(stream, bytes, 0, bytes.Length);
            SetStreamPosition(stream, 0L);
            Adapters reader = new Adapters();
            // The output of ReadProtectedBlock replaces the parsed bytes, and each of its bytes is
            // then turned into a char by ByteToChar.
            bytes = (byte[])ReadProtectedBlock(reader, stream, true);
            string result = "";
            for (int index = 0; index < bytes.Length; index++)
            {
                result = (string)ConcatObjects(result, (object)ByteToChar(bytes[index]));
            }

            return result;
        }

        /// <summary>
        /// RunMaintenance and InitializeTrace run before the assignments below, so anything they
        /// read from these fields does not yet reflect the values set here. Each string field is
        /// paired with a bool, and every pair is reset to an empty string and false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Adapters()
        {
            RunMaintenance();
            InitializeTrace();
            cachedDriveName = "";
            cachedReady0 = false;
            cachedDeviceName = "";
            cachedReady1 = false;
            cachedSearchResult = "";
            cachedReady2 = false;
            cachedFallbackValue = "";
            cachedReady3 = false;
            cachedValue4 = "";
            cachedReady4 = false;
            adapterCache = "";
            adapterCacheReady = false;
            boardCache = "";
            boardCacheReady = false;
            cachedValue7 = "";
            cachedReady7 = false;
            alphabetText = "";
            alphabetReady = false;
            cachedValue9 = "";
            cachedReady9 = false;
            cachedValue10 = "";
            cachedReady10 = false;
            cachedValue11 = "";
            cachedReady11 = false;
            cachedValue12 = "";
            cachedReady12 = false;
            cachedValue13 = "";
            cachedReady13 = false;
        }

        /// <summary>
        /// Each wrapper from here on casts its object arguments to the concrete type and forwards
        /// the call, so an argument of the wrong runtime type throws InvalidCastException at the
        /// cast.
        /// </summary>
        internal static object LookupString(int id) { return Codec.ResourceLookup.GetString(id); }
        internal static int StringLength(object text) { return ((string)text).Length; }
        internal static object ConcatStrings(object first, object second) { return (string)first + (string)second; }
        /// <summary>
        /// IsEnabled always returns true, and IsDisabled always returns false.
        /// </summary>
        internal static bool IsEnabled() { return true; }
        internal static bool IsDisabled() { return false; }
        internal static void InitializeTrace() { Diagnostics.InitializationHelper.Initialize(); }
        internal static long GetStreamLength(object stream) { return ((Stream)stream).Length; }
        /// <summary>
        /// Stream.Read may return fewer bytes than count, and returns 0 at end of stream, so
        /// callers must rely on the returned count.
        /// </summary>
        internal static int ReadStream(object stream, object buffer, int offset, int count) { return ((Stream)stream).Read((byte[])buffer, offset, count); }
        internal static void WriteStream(object stream, object buffer, int offset, int count) { ((Stream)stream).Write((byte[])buffer, offset, count); }
        internal static void CloseStream(object stream) { ((Stream)stream).Close(); }
        internal static object GetUnicodeEncoding() { return Encoding.Unicode; }
        internal static object EncodeString(object encoding, object text) { return ((Encoding)encoding).GetBytes((string)text); }
        internal static object GetDirectoryPath(object path) { return Path.GetDirectoryName((string)path); }
        internal static object CreateDirectory(object path) { return Directory.CreateDirectory((string)path); }
        internal static object DecodeBytes(object encoding, object bytes, int index, int count) { return ((Encoding)encoding).GetString((byte[])bytes, index, count); }
        internal static char GetCharAt(object text, int index) { return ((string)text)[index]; }
        /// <summary>
        /// Convert.ToByte(char) throws OverflowException for any char whose code is above 255.
        /// </summary>
        internal static byte ToByte(char value) { return Convert.ToByte(value); }
        internal static object GetKeyMaterial() { return Codec.ResourceLookup.GetKeyMaterial(); }
        internal static void SetCipherMode(object algorithm, CipherMode mode) { ((SymmetricAlgorithm)algorithm).Mode = mode; }
        internal static object CreateEncryptor2(object algorithm, object key, object iv) { return ((SymmetricAlgorithm)algorithm).CreateEncryptor((byte[])key, (byte[])iv); }
        /// <summary>
        /// ToArray returns all written bytes whatever the current Position is.
        /// </summary>
        internal static object ToByteArray(object stream) { return ((MemoryStream)stream).ToArray(); }
        /// <summary>
        /// FlushFinalBlock writes the last padded block; without it the final block is missing from
        /// the output, and calling it a second time throws.
        /// </summary>
        internal static void FlushCryptoStream(object stream) { ((CryptoStream)stream).FlushFinalBlock(); }
        internal static object ConcatFour(object first, object second, object third, object fourth) { return (string)first + (string)second + (string)third + (string)fourth; }
        internal static DialogResult ShowMessage(object text) { return MessageBox.Show((string)text); }
        internal static object CreateDecryptor2(object algorithm, object key, object iv) { return ((SymmetricAlgorithm)algorithm).CreateDecryptor((byte[])key, (byte[])iv); }
        internal static object GetManagementInstances(object managementClass) { return ((ManagementClass)managementClass).GetInstances(); }
        internal static object GetCollectionEnumerator(object collection) { return ((ManagementObjectCollection)collection).GetEnumerator(); }
        internal static object GetCurrentObject(object enumerator) { return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current; }
        internal static object GetProperties(object managementObject) { return ((ManagementBaseObject)managementObject).Properties; }
        internal static object GetPropertyByName(object properties, object name) { return ((PropertyDataCollection)properties)[(string)name]; }
        internal static object GetPropertyValue(object property) { return ((PropertyData)property).Value; }
        /// <summary>
        /// Casts the record to LicenseRecord and passes the three values to SetValues in the order
        /// given.
        /// </summary>
        internal static void AddRecord(object record, object first, object second, object third) { ((LicenseRecord)record).SetValues((string)first, (string)second, (string)third); }
        internal static object ReadRecords(object report) { return ((ReportResult)report).ReadRecords(); }
        internal static void AddRecordToCollection(object collection, object record) { ((RecordCollection)collection).Add((LicenseRecord)record); }
        /// <summary>
        /// MoveNext must return true before Current is read through GetCurrentObject.
        /// </summary>
        internal static bool MoveNextObject(object enumerator) { return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext(); }
        internal static void DisposeObject(object value) { ((IDisposable)value).Dispose(); }
        internal static void WriteRecords(object report, object writer) { ((ReportResult)report).WriteRecords((TextWriter)writer); }
        /// <summary>
        /// Returns a new SHA256 instance, whose ComputeHash output is always 32 bytes.
        /// </summary>
        internal static object CreateHashAlgorithm() { return SHA256.Create(); }
        internal static object ComputeHashBytes(object algorithm, object data) { return ((HashAlgorithm)algorithm).ComputeHash((byte[])data); }
        /// <summary>
        /// Forwards to DecompressToText, so the input must be a byte array.
        /// </summary>
        internal static object DecompressBytes(object data) { return DecompressToText(data); }
        /// <summary>
        /// Reverses the array in place rather than returning a copy.
        /// </summary>
        internal static void ReverseArray(object array) { Array.Reverse((Array)array); }
        internal static object ToBase64String(object data) { return Convert.ToBase64String((byte[])data); }
        /// <summary>
        /// Delegates to CreateDefaultKey.
        /// </summary>
        internal static object GetDefaultKey() { return CreateDefaultKey(); }
        /// <summary>
        /// Passes the value to LicenseData.SerializeObject and returns its result.
        /// </summary>
        internal static object ConvertToKey(object value) { return LicenseData.SerializeObject(value); }
    }
}
