/*
 * Reads a packed settings payload from a file or a byte array, unpacks it with ReportWriter's
 * ReadPacked, copies the result into a new memory stream rewound to position zero, and hands that
 * stream to ConfigFile so ReadLicense or LoadLicense can fill this object's fields.
 * LoadFromBuffer's verify branch first parses an outer record, base64-decodes a payload and a
 * signature from it, and checks them with the algorithm held by target.Buffer. When the check
 * passes, it calls itself with verify off to load the inner payload. A failed check, or any
 * exception inside the Safely wrappers, clears the current algorithm and replaces Buffer with a
 * new ChannelBuffer. Loads that start from a file path then rewrite each non-empty path-like field
 * against that path.
 */
namespace Licensing
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;

    internal sealed partial class ReportWriter
    {
        internal sealed partial class CallSites
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void LoadFromFile(string path)
            {
                FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                SetPosition(stream, 0L);
                byte[] buffer = new byte[GetStreamLength(stream)];
                ReadBytes2(stream, buffer, 0, buffer.Length);
                // The file is closed before unpacking, so every later step works only on the
                // in-memory copy.
                CloseStream(stream);
                MemoryStream stream2 = new MemoryStream();
                WriteBytes(stream2, buffer, 0, buffer.Length);
                ReportWriter writer = new ReportWriter();
                // The cast requires ReadPacked to return a byte array; any other result type
                // throws InvalidCastException here.
                byte[] bytes = (byte[])ReadPacked(writer, stream2, true);
                MemoryStream stream3 = new MemoryStream(bytes.Length);
                SetPosition(stream3, 0L);
                WriteBytes(stream3, bytes, 0, bytes.Length);
                // This second rewind is needed because writing leaves the position at the end;
                // without it ConfigFile would start reading past the last byte.
                SetPosition(stream3, 0L);
                ConfigFile configFile = new ConfigFile(stream3);
                // The stream is closed before ReadLicense runs, so ReadLicense works only from
                // what configFile took in while it was being constructed.
                CloseStream(stream3);
                ReadLicense(configFile);
                // Each field is passed to NormalizeReportPath only when it has text, so an empty
                // field stays empty. For example, an empty Alias is never combined with the file
                // path.
                if (GetTextLength(this.Alias) > 0)
                {
                    this.Alias = NormalizeReportPath(path, (string)this.Alias);
                }
                if (GetTextLength(this.HeaderText) > 0)
                {
                    this.HeaderText = NormalizeReportPath(path, (string)this.HeaderText);
                }
                if (GetTextLength(this.BodyText) > 0)
                {
                    this.BodyText = NormalizeReportPath(path, (string)this.BodyText);
                }
                if (GetTextLength(this.uGkLTOD2hl) > 0)
                {
                    this.uGkLTOD2hl = NormalizeReportPath(path, (string)this.uGkLTOD2hl);
                }
                if (GetTextLength(this.Header) > 0)
                {
                    this.Header = NormalizeReportPath(path, (string)this.Header);
                }
                if (GetTextLength(this.Message2) > 0)
                {
                    this.Message2 = NormalizeReportPath(path, (string)this.Message2);
                }
            }

            /// <summary>
            /// Runs the same unpack-and-parse chain as LoadFromFile but skips the path rewriting,
            /// because no file path is available. The variable b refers to the caller's array; it
            /// is not a copy.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DecryptBuffer(byte[] data)
            {
                byte[] b = data;
                MemoryStream stream = new MemoryStream();
                WriteBytes(stream, b, 0, b.Length);
                ReportWriter writer = new ReportWriter();
                byte[] bytes = (byte[])ReadPacked(writer, stream, true);
                MemoryStream stream2 = new MemoryStream(bytes.Length);
                SetPosition(stream2, 0L);
                WriteBytes(stream2, bytes, 0, bytes.Length);
                SetPosition(stream2, 0L);
                ConfigFile configFile = new ConfigFile(stream2);
                CloseStream(stream2);
                ReadLicense(configFile);
            }

            /// <summary>
            /// The key for verification comes from target.Buffer, while the loaded fields and any
            /// reset land on this. Target and this may be the same object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void LoadFromBuffer(byte[] data, bool verify, CallSites target)
            {
                if (verify)
                {
                    MemoryStream stream = new MemoryStream();
                    WriteBytes(stream, data, 0, data.Length);
                    ReportWriter writer = new ReportWriter();
                    byte[] bytes = (byte[])ReadPacked(writer, stream, true);
                    MemoryStream stream2 = new MemoryStream(bytes.Length);
                    SetPosition(stream2, 0L);
                    WriteBytes(stream2, bytes, 0, bytes.Length);
                    SetPosition(stream2, 0L);
                    ConfigFile signedFile = new ConfigFile(stream2);
                    CloseStream(stream2);
                    // The outer document must hold the looked-up record. Its two named values are
                    // base64 text that decodes to the signed payload bytes and to the signature
                    // bytes.
                    LicenseRecord record = (LicenseRecord)LookupRegistry(SerializeNext(signedFile), LookupString(17816));
                    byte[] payload = (byte[])FromBase64(LookupValue(record, LookupString(17864)));
                    byte[] signature = (byte[])FromBase64(LookupValue(record, LookupString(17894)));
                    // Only target's algorithm is consulted, so a reset of this.Buffer in an
                    // earlier call does not change which key verifies here.
                    if (ValidateFields(GetAlgorithm(target.Buffer), payload, signature))
                    {
                        // The recursive call takes the non-verify branch, unpacks the payload
                        // itself and sets ForceReload to false. Control then returns here, and the
                        // outer call sets ForceReload back to true.
                        this.LoadFromBuffer(payload, false, target);
                    }
                    else
                    {
                        // Both null checks let a missing Buffer or algorithm fall through to the
                        // replacement without throwing. Clear releases the AsymmetricAlgorithm's
                        // resources before the new ChannelBuffer takes its place.
                        if ((this.Buffer != null) && (GetAlgorithm(this.Buffer) != null))
                        {
                            ClearAlgorithm(GetAlgorithm(this.Buffer));
                        }
                        this.Buffer = new ChannelBuffer();
                    }
                }
                else
                {
                    MemoryStream stream = new MemoryStream();
                    WriteBytes(stream, data, 0, data.Length);
                    ReportWriter writer = new ReportWriter();
                    byte[] bytes = (byte[])ReadPacked(writer, stream, true);
                    MemoryStream stream2 = new MemoryStream(bytes.Length);
                    SetPosition(stream2, 0L);
                    WriteBytes(stream2, bytes, 0, bytes.Length);
                    SetPosition(stream2, 0L);
                    ConfigFile configFile = new ConfigFile(stream2);
                    CloseStream(stream2);
                    // Unlike the file loaders, this branch parses with LoadLicense rather than
                    // ReadLicense.
                    LoadLicense(configFile);
                }
                // This runs after both branches, including the failed-signature branch. For
                // example, verify=true leaves ForceReload true even when the check failed and
                // Buffer was reset.
                this.ForceReload = verify;
            }

            /// <summary>
            /// The returned ConfigFile keeps stream2 open, so the stream's lifetime passes to that
            /// object and its caller.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ConfigFile CreateStreamFromBytes(byte[] data)
            {
                MemoryStream stream = new MemoryStream();
                WriteBytes(stream, data, 0, data.Length);
                ReportWriter writer = new ReportWriter();
                byte[] buffer = (byte[])ReadPacked(writer, stream, true);
                MemoryStream stream2 = new MemoryStream(buffer.Length);
                SetPosition(stream2, 0L);
                WriteBytes(stream2, buffer, 0, buffer.Length);
                SetPosition(stream2, 0L);
                return new ConfigFile(stream2);
            }

            /// <summary>
            /// Any exception from opening, reading, unpacking, parsing or verifying is caught here.
            /// The caller sees only the reset Buffer and cannot tell which step failed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void LoadFileSafely(string path, bool verify, CallSites target)
            {
                try
                {
                    FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                    SetPosition(stream, 0L);
                    byte[] buffer = new byte[GetStreamLength(stream)];
                    ReadBytes2(stream, buffer, 0, buffer.Length);
                    CloseStream(stream);
                    this.LoadFromBuffer(buffer, verify, target);
                }
                catch
                {
                    if ((this.Buffer != null) && (GetAlgorithm(this.Buffer) != null))
                    {
                        ClearAlgorithm(GetAlgorithm(this.Buffer));
                    }
                    this.Buffer = new ChannelBuffer();
                }
            }

            /// <summary>
            /// Gives the buffer path the same reset-on-any-exception behaviour as LoadFileSafely.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void LoadFromBufferSafely(byte[] data, bool verify, CallSites target)
            {
                try
                {
                    this.LoadFromBuffer(data, verify, target);
                }
                catch
                {
                    if ((this.Buffer != null) && (GetAlgorithm(this.Buffer) != null))
                    {
                        ClearAlgorithm(GetAlgorithm(this.Buffer));
                    }
                    this.Buffer = new ChannelBuffer();
                }
            }

            /// <summary>
            /// Returns the parsed ConfigFile without loading any fields and without rewriting
            /// paths.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ConfigFile OpenFile(string path)
            {
                FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
                SetPosition(stream, 0L);
                byte[] buffer = new byte[GetStreamLength(stream)];
                ReadBytes2(stream, buffer, 0, buffer.Length);
                CloseStream(stream);
                return this.CreateStreamFromBytes(buffer);
            }

            /// <summary>
            /// Builds ConfigFile straight from the path, with no ReadPacked step, so the file must
            /// already be in plain form. The same six fields are then rewritten against that path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ResolvePaths(string path)
            {
                ReadLicense(new ConfigFile(path));
                if (GetTextLength(this.Alias) > 0)
                {
                    this.Alias = NormalizeReportPath(path, (string)this.Alias);
                }
                if (GetTextLength(this.HeaderText) > 0)
                {
                    this.HeaderText = NormalizeReportPath(path, (string)this.HeaderText);
                }
                if (GetTextLength(this.BodyText) > 0)
                {
                    this.BodyText = NormalizeReportPath(path, (string)this.BodyText);
                }
                if (GetTextLength(this.uGkLTOD2hl) > 0)
                {
                    this.uGkLTOD2hl = NormalizeReportPath(path, (string)this.uGkLTOD2hl);
                }
                if (GetTextLength(this.Header) > 0)
                {
                    this.Header = NormalizeReportPath(path, (string)this.Header);
                }
                if (GetTextLength(this.Message2) > 0)
                {
                    this.Message2 = NormalizeReportPath(path, (string)this.Message2);
                }
            }

            /// <summary>
            /// Initialize runs once, before the first use of any CallSites member.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static CallSites()
            {
                Initialize();
            }

            /// <summary>
            /// The numeric ids used above, such as those for the record and its payload and
            /// signature names, are resolved to strings through this forwarder.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object LookupString(int id)
            {
                return Licensing.ByteConverters.Conversions.aiwqmTQE0A(id);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DateTime GetCurrentTime()
            {
                // Returns local time, not UTC.
                return DateTime.Now;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color GetWhiteColor()
            {
                return Color.White;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RunStartup()
            {
                Bootstrap.Initializer.WFboFajzUQiT4();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color MakeColor(int red, int green, int blue)
            {
                // The result is fully opaque, with alpha 255. Any component outside 0 to 255 makes
                // Color.FromArgb throw ArgumentException.
                return Color.FromArgb(red, green, blue);
            }

            /// <summary>
            /// Returns a constant, so any branch on it always takes the same path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsAlwaysTrue()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool IsAlwaysFalse()
            {
                return false;
            }

            /// <summary>
            /// The argument must be a ChannelBuffer. The result is later cast to
            /// AsymmetricAlgorithm by ClearAlgorithm.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetAlgorithm(object buffer)
            {
                return ((ChannelBuffer)buffer).tNKpSNevYR();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ClearAlgorithm(object algorithm)
            {
                ((AsymmetricAlgorithm)algorithm).Clear();
            }

            /// <summary>
            /// All three values are cast to string, so non-string arguments throw
            /// InvalidCastException, while null passes through the cast.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeKeyStore(object record, object first, object second, object third)
            {
                ((LicenseRecord)record).XQOymygkGV((string)first, (string)second, (string)third);
            }

            /// <summary>
            /// Throws InvalidCastException when buffer is not a ChannelBuffer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetKeyMaterial(object buffer)
            {
                return ((ChannelBuffer)buffer).tmapPgbym2();
            }

            /// <summary>
            /// C# concatenation treats null as empty, so ConcatStrings(null, "x") returns "x".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatStrings(object first, object second)
            {
                return ((string)first + (string)second);
            }

            /// <summary>
            /// Throws InvalidCastException when buffer is not a ChannelBuffer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetSecret(object buffer)
            {
                return ((ChannelBuffer)buffer).q4GD5AtiNO();
            }

            /// <summary>
            /// The Hashtable enumerator yields DictionaryEntry items in no guaranteed order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetHashtableEnumerator(object table)
            {
                return ((Hashtable)table).GetEnumerator();
            }

            /// <summary>
            /// Reading Key before the first MoveNext, or after enumeration ends, throws
            /// InvalidOperationException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetEnumeratorKey(object enumerator)
            {
                return ((IDictionaryEnumerator)enumerator).Key;
            }

            /// <summary>
            /// String.Replace changes every occurrence. An empty oldValue throws ArgumentException,
            /// and a null one throws ArgumentNullException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReplaceText(object text, object oldValue, object newValue)
            {
                return ((string)text).Replace((string)oldValue, (string)newValue);
            }
        }
    }
}
