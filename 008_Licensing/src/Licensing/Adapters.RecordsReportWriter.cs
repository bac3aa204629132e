/*
 * Writes sectioned key/value reports to a TextWriter and keeps license records in an ordered
 * collection keyed by name. ReportWriter tracks a state. WriteSection moves it to Section, and a
 * comment or blank line written from Start moves it to Comment. Close moves it to Closed, after
 * which every write throws. WriteValue works only in Section, so a section header must come before
 * any key/value line. LicenseRecord's static helpers wrap resource-string lookup, concatenation
 * and removal from an OrderedDictionary, while RecordCollection stores records under their Name
 * and reads them back by position or by name.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Licensing
{ 
    internal sealed partial class Adapters
    {
        #region Methods

        internal sealed partial class LicenseRecord
        {
            #region Methods

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object LoadString(int word)
            {
                // Delegates to Codec.ResourceLookup, so the id is passed through unchanged and the
                // result type is whatever that lookup returns.
                return Codec.ResourceLookup.GetString(word);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Concat(object obj, object obj2)
            {
                return string.Concat(obj, obj2);
            }

            /// <summary>
            /// The first argument is cast to Adapters.OrderedDictionary, so any other type throws
            /// InvalidCastException before anything is removed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RemoveEntry(object obj, object obj2)
            {
                ((Adapters.OrderedDictionary)obj).Remove(obj2);
            }
            #endregion
        }

        /// <summary>
        /// Keeps records in an Adapters.OrderedDictionary, so they can be reached either by
        /// insertion position or by name.
        /// </summary>
        internal class RecordCollection : ICollection, IEnumerable
        {
            #region Properties

            public Adapters.LicenseRecord this[int index]
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Positional access goes through EntryAt, so the index follows the
                    // dictionary's ordering rather than any ordering of names.
                    return (LicenseRecord)this.records.EntryAt(index);
                }
            }

            public Adapters.LicenseRecord this[string name]
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The value stored under the name is cast to LicenseRecord, which is the only
                    // type Add ever stores.
                    return (LicenseRecord)this.records[name];
                }
            }

            #endregion


            [MethodImpl(MethodImplOptions.NoInlining)]
            public RecordCollection()
            {
                this.records = new Adapters.OrderedDictionary();
            }

            #region ICollection
            public int Count
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Count, SyncRoot and IsSynchronized all pass straight through to the inner
                    // dictionary.
                    return this.records.Count;
                }
            }

            public object SyncRoot
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.records.SyncRoot;
                }
            }

            public bool IsSynchronized
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.records.IsSynchronized;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(Adapters.LicenseRecord record)
            {
                // The duplicate check runs before insertion, so a hit throws ArgumentException and
                // leaves the collection unchanged.
                if (this.records.Contains(record))
                {
                    throw new ArgumentException((string)Codec.ResourceLookup.GetString(9258));
                }
                // The record's Name is the key, which is what the string indexer and
                // Remove(string) look up.
                this.records.Add(record.Name, record);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Remove(string name)
            {
                this.records.Remove(name);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CopyTo(Array array, int index)
            {
                this.records.CopyTo(array, index);
            }

            /// <summary>
            /// Casts to ICollection so the dictionary's non-generic CopyTo fills the typed array.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CopyTo(Adapters.LicenseRecord[] array, int index)
            {
                ((ICollection)this.records).CopyTo(array, index);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerator GetEnumerator()
            {
                // Enumeration comes from the dictionary's GetEnumerator2 result, cast to
                // IEnumerator.
                return (IEnumerator)this.records.GetEnumerator2();
            }
            #endregion

            #region Data

            private Adapters.OrderedDictionary records;
            #endregion
        }

        internal partial class ReportWriter : IDisposable
        {
            #region Properties

            public int Indent
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.indent;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Negative widths are rejected before any field changes, so indent and buffer
                    // keep their previous contents.
                    if (value < 0)
                    {
                        throw new ArgumentException((string)LoadString(9312));
                    }
                    this.indent = value;
                    // The buffer is cleared first so it ends up holding exactly value spaces. For
                    // example, setting 3 after 5 leaves three spaces, not eight.
                    RemoveFromBuffer(this.buffer, 0, BufferLength(this.buffer));
                    for (int i = 0; i < value; i++)
                    {
                        AppendToBuffer(this.buffer, ' ');
                    }
                }
            }

            public bool QuoteValues
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.quoteValues;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // The flag is read only by QuoteValue, so changing it affects values written
                    // afterwards.
                    this.quoteValues = value;
                }
            }

            public Adapters.WriterState State
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.state;
                }
            }

            public char FillChar
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.fillChar;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.fillChar = value;
                }
            }

            public char Separator
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.separator;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.separator = value;
                }
            }

            public Stream BaseStream
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // baseStream is set only when the constructor received a StreamWriter, so for
                    // any other writer this returns null.
                    return (Stream)this.baseStream;
                }
            }
            #endregion

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReportWriter(TextWriter writer)
            {
                // Defaults are ';' as the comment prefix and '=' between key and value.
                this.fillChar = ';';
                this.separator = '=';
                this.defaultText = LoadString(9370);
                this.buffer = new StringBuilder();
                this.writer = writer;
                // Only a StreamWriter yields a base stream, and Dispose later passes that stream,
                // or null, to DisposeTarget.
                StreamWriter streamWriter = writer as StreamWriter;
                if (streamWriter != null)
                {
                    this.baseStream = GetBaseStream(streamWriter);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Close()
            {
                CloseTarget(this.writer);
                // After this, EnsureNotClosed makes every write method throw
                // InvalidOperationException.
                this.state = Adapters.WriterState.Closed;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Flush()
            {
                FlushTarget(this.writer);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // For a StringWriter target, this returns the text written so far.
                return this.writer.ToString();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WriteSection(string name)
            {
                this.EnsureNotClosed();
                // Setting Section is what allows WriteValue, and a header may follow comments or
                // an earlier section.
                this.state = Adapters.WriterState.Section;
                // The header is the name placed between two resource pieces, combined by
                // FormatText.
                this.WriteRaw((string)FormatText(LoadString(9378), name, LoadString(9384)));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WriteSection(string name, string value)
            {
                this.EnsureNotClosed();
                this.state = Adapters.WriterState.Section;
                // Same header as the one-argument overload, with the value run through FormatValue
                // and added after it.
                this.WriteRaw((string)FormatText(LoadString(9378), name, LoadString(9384), FormatValue(value)));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WriteValue(string key, string value)
            {
                // Throws unless the current state is Section, that is, unless a section header was
                // written earlier.
                this.EnsureSectionOpen();
                // Parts are joined in this order: key, a resource piece, the separator, the same
                // piece again, then the quoted value. With default settings the separator is '='.
                this.WriteRaw((string)JoinParts(new object[]
                {
                    key,
                    LoadString(6610),
                    this.separator,
                    LoadString(6610),
                    this.QuoteValue(value)
                }));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WriteValue(string key, string value, string suffix)
            {
                this.EnsureSectionOpen();
                // Same layout as the two-argument overload, with the suffix passed through
                // FormatValue and appended last.
                this.WriteRaw((string)JoinParts(new object[]
                {
                    key,
                    LoadString(6610),
                    this.separator,
                    LoadString(6610),
                    this.QuoteValue(value),
                    FormatValue(suffix)
                }));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WriteBlankLine()
            {
                this.EnsureNotClosed();
                // Only Start moves to Comment, so a blank line inside a section keeps state
                // Section and values can still follow it.
                if (this.state == Adapters.WriterState.Start)
                {
                    this.state = Adapters.WriterState.Comment;
                }
                this.WriteRaw("");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void WriteComment(string comment)
            {
                this.EnsureNotClosed();
                if (this.state == Adapters.WriterState.Start)
                {
                    this.state = Adapters.WriterState.Comment;
                }
                // A null comment writes an empty line instead of a fillChar-prefixed one.
                if (comment != null)
                {
                    this.WriteRaw((string)JoinParts(this.fillChar, LoadString(6610), comment));
                    return;
                }
                this.WriteRaw("");
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                this.Dispose(true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected virtual void Dispose(bool disposing)
            {
                // The disposed flag makes repeated Dispose calls do nothing.
                if (this.disposed)
                {
                    return;
                }
                // The writer is closed before its base stream is disposed.
                CloseTarget(this.writer);
                DisposeTarget(this.baseStream);
                this.disposed = true;
                // Finalization is suppressed only on the explicit Dispose path, where disposing is
                // true.
                if (disposing)
                {
                    SuppressFinalization(this);
                }
            }

            #region Methods (Private)

            [MethodImpl(MethodImplOptions.NoInlining)]
            private string QuoteValue(string value)
            {
                // With quoting on, the value is wrapped in double quotes before StripMarker. For
                // example, abc becomes "abc" and is then passed to StripMarker.
                if (this.quoteValues)
                {
                    return StripMarker((string)JoinParts('"', value, '"'));
                }
                return StripMarker(value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void EnsureSectionOpen()
            {
                this.EnsureNotClosed();
                // Start and Comment throw because no section header has been written yet. Section
                // returns normally, and any other value falls through without error.
                switch (this.state)
                {
                    case Adapters.WriterState.Start:
                    case Adapters.WriterState.Comment:
                        throw new InvalidOperationException((string)LoadString(9390));
                    case Adapters.WriterState.Closed:
                        throw new InvalidOperationException((string)LoadString(9452));
                    case Adapters.WriterState.Section:
                        return;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void EnsureNotClosed()
            {
                if (this.state == Adapters.WriterState.Closed)
                {
                    throw new InvalidOperationException((string)LoadString(9452));
                }
            }

            #endregion

            #region Data

            /// <summary>
            /// Last accepted Indent value, kept in step with the number of spaces in buffer.
            /// </summary>
            private int indent;

            private bool quoteValues;

            /// <summary>
            /// Drives which writes are allowed, as checked by EnsureNotClosed and
            /// EnsureSectionOpen.
            /// </summary>
            private Adapters.WriterState state;

            private char fillChar;

            private char separator;

            private TextWriter writer;

            private object defaultText;

            /// <summary>
            /// Holds indent spaces and is rebuilt whenever Indent is set.
            /// </summary>
            private StringBuilder buffer;

            /// <summary>
            /// Typed as object and cast to Stream by BaseStream, and null unless the target was a
            /// StreamWriter.
            /// </summary>
            private object baseStream;

            /// <summary>
            /// Set once by Dispose(bool), and separate from state, which only Close sets to Closed.
            /// </summary>
            private bool disposed;

            #endregion
        }
        #endregion

    }
}
