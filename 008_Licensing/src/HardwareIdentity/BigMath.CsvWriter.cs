/*
 * Writes an indented, sectioned text format line by line to a TextWriter, and keeps an ordered
 * dictionary's two stores in step. CsvWriter's state moves from Start to Preamble on an empty line
 * or field, to Section once a section header is written, and to Closed on close. Attributes are
 * refused until a section exists. Every line passes through WriteLineInternal, which appends the
 * line terminator, and WriteToTarget, which puts the indent buffer in front. EntryDictionary keeps
 * an entry list beside an inner table, and SetEntryValue updates both.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace HardwareIdentity
{
	internal sealed partial class BigMath
	{
		internal partial class CsvWriter : IDisposable
		{
			/// <summary>
			/// Rebuilds the prefix buffer from scratch as value spaces, so WriteIndent(3) makes
			/// each later line start with three spaces. Clearing first stops a smaller indent from
			/// keeping old spaces. A negative value throws before anything changes.
			/// </summary>
			public void WriteIndent(int value)
			{
				if (value < 0)
				{
					throw new ArgumentException((string)LookupString(8706));
				}
				indentLevel = value;
				RemoveFromBuffer(buffer, 0, GetBufferLength(buffer));
				for (int i = 0; i < value; i++)
				{
					AppendChar(buffer, ' ');
				}
			}

			public bool QuoteFields()
			{
				return quoteFields;
			}

			public void QuoteFields(bool value)
			{
				quoteFields = value;
			}

			public WriterState State()
			{
				return state;
			}

			public char Separator()
			{
				return separator;
			}

			public void Separator(char value)
			{
				separator = value;
			}

			public char KeyValueSeparator()
			{
				return keyValueSeparator;
			}

			public void KeyValueSeparator(char value)
			{
				keyValueSeparator = value;
			}

			public Stream BaseStream()
			{
				return (Stream)baseStream;
			}

			/// <summary>
			/// The defaults are ';' between a field and its comment and '=' between key and value.
			/// The underlying stream is captured only when the writer is a StreamWriter, so that
			/// Dispose can close it too. For any other TextWriter, baseStream stays null and
			/// BaseStream returns null.
			/// </summary>
			public CsvWriter(TextWriter writer)
			{
				separator = ';';
				keyValueSeparator = '=';
				lineTerminator = LookupString(8764);
				buffer = new StringBuilder();
				target = writer;
				StreamWriter streamWriter = writer as StreamWriter;
				if (streamWriter != null)
				{
					baseStream = GetBaseStream(streamWriter);
				}
			}

			/// <summary>
			/// After this, every write method throws through EnsureNotClosed. Unlike Dispose, it
			/// does not close the base stream.
			/// </summary>
			public void Close2()
			{
				CloseWriter(target);
				state = WriterState.Closed;
			}

			public void Flush2()
			{
				FlushWriter(target);
			}

			public override string ToString()
			{
				return target.ToString();
			}

			/// <summary>
			/// Writes a section header: the name between two looked-up strings. Entering Section
			/// here is what lets WriteAttribute and WriteNamedAttribute run afterwards.
			/// </summary>
			public void WriteLine(string name)
			{
				EnsureNotClosed();
				state = WriterState.Section;
				WriteLineInternal((string)Concat3(LookupString(8772), name, LookupString(8778)));
			}

			/// <summary>
			/// Writes the same header as WriteLine, followed by the comment part from FormatField.
			/// A null comment adds nothing.
			/// </summary>
			public void WriteNameValue(string name, string comment)
			{
				EnsureNotClosed();
				state = WriterState.Section;
				WriteLineInternal((string)Concat4(LookupString(8772), name, LookupString(8778), FormatField(comment)));
			}

			/// <summary>
			/// Throws unless a section header has been written. The line joins the name, a
			/// looked-up string, the key-value separator, that string again and the value after
			/// QuoteIfNeeded. string.Concat on the object array turns the char separator into text.
			/// </summary>
			public void WriteAttribute(string name, string value)
			{
				EnsureWritable();
				object[] array = new object[5];
				array[0] = name;
				array[1] = LookupString(6004);
				array[2] = keyValueSeparator;
				array[3] = LookupString(6004);
				array[4] = QuoteIfNeeded(value);
				WriteLineInternal((string)ConcatAll(array));
			}

			public void WriteNamedAttribute(string name, string value, string comment)
			{
				EnsureWritable();
				object[] array = new object[6];
				array[0] = name;
				array[1] = LookupString(6004);
				array[2] = keyValueSeparator;
				array[3] = LookupString(6004);
				array[4] = QuoteIfNeeded(value);
				array[5] = FormatField(comment);
				WriteLineInternal((string)ConcatAll(array));
			}

			/// <summary>
			/// An empty line or field written before any section moves Start to Preamble. Neither
			/// one enters Section, so attributes still throw after them.
			/// </summary>
			public void WriteEmptyLine()
			{
				EnsureNotClosed();
				if (state == WriterState.Start)
				{
					state = WriterState.Preamble;
				}
				WriteLineInternal("");
			}

			public void WriteField(string text)
			{
				EnsureNotClosed();
				if (state == WriterState.Start)
				{
					state = WriterState.Preamble;
				}
				// A null text gives an empty line rather than a separator with nothing after it.
				if (text != null)
				{
					WriteLineInternal((string)ConcatObjects(separator, LookupString(6004), text));
				}
				else
				{
					WriteLineInternal("");
				}
			}

			public void Dispose()
			{
				DisposeInstance(this, true);
			}

			/// <summary>
			/// The disposed flag makes every call after the first do nothing. The target writer is
			/// closed before its base stream.
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (!disposed)
				{
					CloseWriter(target);
					if (baseStream != null)
					{
						CloseStream(baseStream);
					}
					disposed = true;
					if (disposing)
					{
						SuppressFinalize(this);
					}
				}
			}

			/// <summary>
			/// With quoting on, the value is wrapped in double quotes first. In both cases the
			/// marker string is then stripped from the whole result.
			/// </summary>
			private string QuoteIfNeeded(string value)
			{
				if (!quoteFields)
				{
					return RemoveMarkers(value);
				}
				return RemoveMarkers((string)ConcatObjects('"', value, '"'));
			}

			private void EnsureWritable()
			{
				EnsureNotClosed();
				switch (state)
				{
				case WriterState.Start:
				case WriterState.Preamble:
					throw new InvalidOperationException((string)LookupString(8784));
				case WriterState.Closed:
					throw new InvalidOperationException((string)LookupString(8846));
				case WriterState.Section:
					return;
				}
			}

			private void EnsureNotClosed()
			{
				if (state == WriterState.Closed)
				{
					throw new InvalidOperationException((string)LookupString(8846));
				}
			}

			private string FormatField(string text)
			{
				if (text == null)
				{
					return "";
				}
				object[] array = new object[4];
				array[0] = LookupString(6004);
				array[1] = separator;
				array[2] = LookupString(6004);
				array[3] = text;
				return (string)ConcatAll(array);
			}

			/// <summary>
			/// The indent buffer is read at each write, so a WriteIndent call affects only lines
			/// written after it.
			/// </summary>
			private void WriteToTarget(string text)
			{
				WriteText(target, ConcatTwo(buffer.ToString(), text));
			}

			private void WriteLineInternal(string text)
			{
				WriteToTarget((string)ConcatTwo(text, lineTerminator));
			}

			private string RemoveMarkers(string text)
			{
				return (string)ReplaceText(text, LookupString(8890), "");
			}

			internal static object LookupString(int id)
			{
				return CryptoProviderHub.IntegerBoxer.TySo1g4HKa(id);
			}

			/// <summary>
			/// These helpers cast their object arguments to the concrete type, so an argument of
			/// another type throws InvalidCastException.
			/// </summary>
			internal static int GetBufferLength(object builder)
			{
				return ((StringBuilder)builder).Length;
			}

			internal static object RemoveFromBuffer(object builder, int start, int length)
			{
				return ((StringBuilder)builder).Remove(start, length);
			}

			internal static object AppendChar(object builder, char value)
			{
				return ((StringBuilder)builder).Append(value);
			}

			internal static object GetBaseStream(object writer)
			{
				return ((StreamWriter)writer).BaseStream;
			}

			internal static void CloseWriter(object writer)
			{
				((TextWriter)writer).Close();
			}

			internal static void FlushWriter(object writer)
			{
				((TextWriter)writer).Flush();
			}

			internal static object Concat3(object first, object second, object third)
			{
				return string.Concat((string)first, (string)second, (string)third);
			}

			internal static object Concat4(object first, object second, object third, object fourth)
			{
				return string.Concat((string)first, (string)second, (string)third, (string)fourth);
			}

			internal static object ConcatAll(object values)
			{
				return string.Concat((object[])values);
			}

			internal static object ConcatObjects(object first, object second, object third)
			{
				return string.Concat(first, second, third);
			}

			internal static void DisposeInstance(object instance, bool disposing)
			{
				((CsvWriter)instance).Dispose(disposing);
			}

			internal static void CloseStream(object stream)
			{
				((Stream)stream).Close();
			}

			internal static void SuppressFinalize(object instance)
			{
				GC.SuppressFinalize(instance);
			}

			internal static object ConcatTwo(object first, object second)
			{
				return string.Concat((string)first, (string)second);
			}

			internal static void WriteText(object writer, object text)
			{
				((TextWriter)writer).Write((string)text);
			}

			internal static object ReplaceText(object text, object oldValue, object newValue)
			{
				return ((string)text).Replace((string)oldValue, (string)newValue);
			}
		}

		internal sealed partial class EntryDictionary : IDictionary, ICollection, IEnumerable
		{
			/// <summary>
			/// The inner table and the entry list hold the same pairs. The list keeps them ordered
			/// by index, so any change must go to both.
			/// </summary>
			private object innerTable;

			private object entryList;

			public int Count
			{
				get
				{
					return Fw7G8f7skuwgZvGSGSb(entryList);
				}
			}

			public bool IsFixedSize
			{
				get
				{
					return false;
				}
			}

			public bool IsReadOnly
			{
				get
				{
					return false;
				}
			}

			public bool IsSynchronized
			{
				get
				{
					return false;
				}
			}

			public object GetEntryValue(int index)
			{
				return ((DictionaryEntry)XA481c7ti87jGc6Hwxr(entryList, index)).Value;
			}

			/// <summary>
			/// index must lie in 0..Count-1; for example, with three entries, 3 throws.
			/// </summary>
			public void SetEntryValue(int index, object value)
			{
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException((string)EZ1RGb7YZkDVaPCxknO(8896));
				}
				// DictionaryEntry is a struct, so the entry read from the list is a copy and
				// setting its Value would change nothing. A new entry with the old key is stored
				// back at the same index, and the inner table is updated under that key, so both
				// stores stay in step.
				DictionaryEntry entry = (DictionaryEntry)XA481c7ti87jGc6Hwxr(entryList, index);
				object key = entry.Key;
				SPMM6u7cfAMqu4GHkG3(entryList, index, new DictionaryEntry(key, value));
				EwiqLk7oUUnaUqKG9Io(innerTable, key, value);
			}
		}
	}
}
