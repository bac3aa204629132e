/*
 * Reads a sectioned settings text into memory and supplies the exception that reports where
 * reading failed. ReadRecord wraps a TextReader in a ConfigSource and adjusts its parsing switches
 * for the chosen ReadMode. ProcessRecord then drains that source one entry at a time. Sections
 * become LicenseRecord objects in collection, and keys and comments go into the most recent
 * record. Comments seen before any section go to buffer instead. The many small static members
 * forward single calls to concrete types through object casts, and some of them feed a CsvWriter.
 * RecordException keeps the ConfigSource that was being read so that it can report a position.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Licensing {
    sealed partial class ReportWriter {
        internal sealed partial class ConfigFile {
            /// <summary>
            /// The loop ends when ReadEntry reports no further entry, and only then is the source
            /// closed. An exception thrown by an entry leaves the source open, because nothing here
            /// wraps the loop in try/finally.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            void ProcessRecord(ConfigSource source) {
                // IsPending is cleared before the first ReadEntry call, so the reading starts from
                // this state.
                SetRecordFlag(source, false);
                // Becomes true at the first section and is never reset, so from then on every
                // comment belongs to a record rather than to buffer.
                bool inSection = false;
                // Stays null until the first section header, and each Key entry writes into
                // whichever record was created last.
                LicenseRecord record = null;
                while (HasNextRecord(source)) {
                    switch (GetReadState(source)) {
                        case EntryKind.Section:
                            inSection = true;
                            if (FindByName(collection, GetRecordName(source)) != null) {
                                AddName(collection, GetRecordName(source));
                            }
                            // The section's Trailer is handed to the new record together with its
                            // name, so text that follows the header is kept with it.
                            record = new LicenseRecord((string) GetRecordName(source), (string) GetRecordValue(source));
                            AddEntry(collection, record);
                            break;
                        case EntryKind.Key:
                            // Arguments go in the order Name, Value and then Trailer of the
                            // current entry.
                            if (record != null) {
                                SetEntryTriple(record, GetRecordName(source), GetRecordData(source), GetRecordValue(source));
                            }
                            break;
                        case EntryKind.Comment:
                            // For example, a comment on the first line of the text, before any
                            // section, goes to buffer. The same comment placed after a section
                            // header goes to that section's record through f9Zy2iS3ms.
                            if (inSection) {
                                AddEntryText(record, GetRecordValue(source));
                            } else {
                                AddItem(buffer, GetRecordValue(source));
                            }
                            break;
                    }
                }
                CloseRecord(source);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            ConfigSource ReadRecord(TextReader reader, ReadMode mode) {
                ConfigSource source = new ConfigSource(reader);
                switch (mode) {
                    case ReadMode.Standard:
                        break;
                    case ReadMode.Colon:
                        // After this call, only ':' separates a key from its value, replacing
                        // whatever delimiters the source had set.
                        SetRecordEnabled(source, false);
                        SetSeparators(source, new char[] { ':' });
                        break;
                    case ReadMode.Quoted:
                        // Sets IsQuoted so that values are read in quoted form, without trimming.
                        SetRecordEnabled(source, false);
                        SetRecordStrict(source, true);
                        break;
                }
                return source;
            }
            /// <summary>
            /// Each helper from here on takes object and casts it to the expected type. An argument
            /// of the wrong type throws InvalidCastException at the cast.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetListEnumerator(object a) {
                return ((ArrayList) a).GetEnumerator();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadCurrent(object a) {
                return ((IEnumerator) a).Current;
            }
            /// <summary>
            /// Writes one string field through the CsvWriter. A non-string argument fails the
            /// string cast even when the writer is valid.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void WriteValue(object a, object e) {
                ((CsvWriter) a).WriteField((string) e);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool MoveNextEntry(object a) {
                return ((IEnumerator) a).MoveNext();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DisposeObject(object a) {
                ((IDisposable) a).Dispose();
            }
            /// <summary>
            /// Pairs with GetCount to walk a ConfigMap by index from 0 to Count - 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetValueAt(object a, int e) {
                return ((ConfigMap) a).gx33I0bUfd(e);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetEntryName(object a) {
                return ((LicenseRecord) a).Name;
            }
            /// <summary>
            /// Returns the result of gVy3m8KZtG, not the Name that GetEntryName reads.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetEntryValue(object a) {
                return ((LicenseRecord) a).gVy3m8KZtG();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void WritePair(object a, object e, object o) {
                ((CsvWriter) a).WriteProperty((string) e, (string) o);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetEntryAt(object a, int e) {
                return ((LicenseRecord) a).M2vyEtAlsV(e);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static EntryKind GetSourceKind(object a) {
                return ((ConfigEntry) a).Kind;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetSourceName(object a) {
                return ((ConfigEntry) a).Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadSourceValue(object a) {
                return ((ConfigEntry) a).Key;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadSourceText(object a) {
                return ((ConfigEntry) a).Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void WriteTriple(object a, object e, object o, object w) {
                ((CsvWriter) a).WriteRecord((string) e, (string) o, (string) w);
            }
            /// <summary>
            /// Pairs with GetEntryAt to walk a record's entries by index through Fip3lZe4g2 and
            /// M2vyEtAlsV.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetEntrySize(object a) {
                return ((LicenseRecord) a).Fip3lZe4g2();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int GetCount(object a) {
                return ((ConfigMap) a).Count;
            }
            /// <summary>
            /// Calls Close3 on the CsvWriter, while CloseWriter closes the underlying TextWriter
            /// itself.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void FlushWriter(object a) {
                ((CsvWriter) a).Close3();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CloseWriter(object a) {
                ((TextWriter) a).Close();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetRecordFlag(object a, bool e) {
                ((ConfigSource) a).IsPending = e;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static EntryKind GetReadState(object a) {
                return ((ConfigSource) a).Kind;
            }
            /// <summary>
            /// Reads Trailer, whereas GetRecordData reads Value, so the comment and section paths
            /// take their text from a different property than the key path.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetRecordValue(object a) {
                return ((ConfigSource) a).Trailer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int AddItem(object a, object e) {
                return ((ArrayList) a).Add(e);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddEntryText(object a, object e) {
                ((LicenseRecord) a).f9Zy2iS3ms((string) e);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetRecordName(object a) {
                return ((ConfigSource) a).Name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FindByName(object a, object e) {
                return ((ConfigMap) a).wt93J26867((string) e);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddName(object a, object e) {
                ((ConfigMap) a).Fggya8nxhp((string) e);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddEntry(object a, object e) {
                ((ConfigMap) a).CDJyOxp6IT((LicenseRecord) e);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetRecordData(object a) {
                return ((ConfigSource) a).Value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetEntryTriple(object a, object e, object o, object w) {
                ((LicenseRecord) a).XQOymygkGV((string) e, (string) o, (string) w);
            }
            /// <summary>
            /// Each true result moves the source to a new entry, and the Kind, Name, Value and
            /// Trailer members then describe that entry.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HasNextRecord(object a) {
                return ((ConfigSource) a).ReadEntry();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CloseRecord(object a) {
                ((ConfigSource) a).Close2();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetRecordEnabled(object a, bool e) {
                ((ConfigSource) a).TrimValues = e;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetSeparators(object a, object e) {
                ((ConfigSource) a).SetKeyDelimiters((char[]) e);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetRecordStrict(object a, bool e) {
                ((ConfigSource) a).IsQuoted = e;
            }
        }
        /// <summary>
        /// When sourceRecord is null, both position methods return 0, Message falls back to the
        /// base text, and serialization adds no position values.
        /// </summary>
        [Serializable]
        internal sealed class RecordException : SystemException {
            object sourceRecord;
            /// <summary>
            /// Starts as the empty string, is set from resource 8476 by the parameterless
            /// constructor, and is set to the message by the single-string constructor.
            /// </summary>
            object detailText = "";
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public int LineNumber() {
                if (sourceRecord != null) {
                    return ReadLineNumber(sourceRecord);
                }
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining), SpecialName]
            public int ColumnNumber() {
                if (sourceRecord != null) {
                    return ReadColumnNumber(sourceRecord);
                }
                return 0;
            }
            public override string Message {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    if (sourceRecord == null) {
                        return base.Message;
                    }
                    object a = GetInvariantCulture();
                    object o = GetResourceString(8410);
                    object w = new object[] { base.Message, ColumnNumber(), LineNumber() };
                    return (string) FormatMessage(a, o, w);
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RecordException() : base() {
                detailText = GetResourceString(8476);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RecordException(string message, Exception innerException) : base(message, innerException) {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public RecordException(string message) : base(message) {
                detailText = message;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected RecordException(SerializationInfo info, StreamingContext context) : base(info, context) {
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void GetObjectData(SerializationInfo info, StreamingContext context) {
                base.GetObjectData(info, context);
                // Position values are stored only when a source exists, under names taken from
                // resources 8522 and 8546.
                if (sourceRecord == null) {
                    return;
                }
                AddSerializedInt(info, GetResourceString(8522), ReadColumnNumber(sourceRecord));
                AddSerializedInt(info, GetResourceString(8546), ReadLineNumber(sourceRecord));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ReadLineNumber(object a) {
                return ((ConfigSource) a).Column;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ReadColumnNumber(object a) {
                return ((ConfigSource) a).Line;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetInvariantCulture() {
                return System.Globalization.CultureInfo.InvariantCulture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetResourceString(int a) {
                return ByteConverters.Conversions.aiwqmTQE0A(a);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FormatMessage(object a, object e, object o) {
                // Throws FormatException if the format string refers to a placeholder index beyond
                // the three supplied arguments.
                return string.Format((IFormatProvider) a, (string) e, (object[]) o);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AddSerializedInt(object a, object e, int o) {
                ((SerializationInfo) a).AddValue((string) e, o);
            }
        }
    }
}
