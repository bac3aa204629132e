/*
 * Parses settings text one entry at a time: ReadEntry calls ReadToken. ReadToken peeks at the next
 * character to choose between a comment, a blank line, a section header or a key, after
 * FlushBuffers has cleared the previous entry. The current entry is exposed through Name, Value,
 * Kind and Trailer until the next read overwrites it. ReadLine2 and ReadSection loop over
 * ReadEntry to skip ahead to a header or a key. The state field stops all reading once end of
 * input is reached or Close2 runs. ConfigEntry separately holds one stored entry's section name,
 * key, kind and value.
 */
using System;
using System.Text;

#pragma warning disable 1570, 1584, 1591


namespace Licensing
{
	internal sealed partial class ReportWriter
	{
		/// <summary>
		/// A single settings entry with its section name, key and value.
		/// </summary>
		internal class ConfigEntry
		{
			#region Private

			private EntryKind kind = EntryKind.None;
			/// <summary>
			/// Name, key and value are held as object and cast back to string by the properties.
			/// Only the constructor sets name, so it is fixed once the entry is created.
			/// </summary>
			private object name = "";
			private object key = "";
			private object value;

			#endregion

			#region Internal Implementation

			public EntryKind Kind
			{
				get
				{
					return kind;
				}
				set
				{
					this.kind = value;
				}
			}

			public string Key
			{
				get
				{
					return (string)key;
				}
				set
				{
					key = value;
				}
			}

			/// <summary>
			/// Gets the name of the section the entry belongs to.
			/// </summary>
			public string Name
			{
				get
				{
					return (string) name;
				}
			}

			public string Value
			{
				get
				{
					return (string)this.value;
				}
				set
				{
					this.value = value;
				}
			}

			protected internal ConfigEntry(string name, string key, EntryKind kind, string value)
			{
				this.name = name;
				this.key = key;
				this.kind = kind;
				this.value = value;
			}

			#endregion
		}

		/// <summary>
		/// Reads a settings text with sections, keys and comments entry by entry.
		/// </summary>
		internal partial class ConfigSource : IDisposable
		{
			/// <summary>
			/// Opens the settings file at the given path.
			/// </summary>
			/// <param name="filePath"></param>
			public ConfigSource(string filePath)
			{
				reader = new System.IO.StreamReader(filePath);
			}

			/// <summary>
			/// Reads the settings from the given TextReader.
			/// </summary>
			/// <param name="reader"></param>
			public ConfigSource(System.IO.TextReader reader)
			{
				this.reader = reader;
			}

			/// <summary>
			/// Gets the name of the current entry.
			/// </summary>
			public string Name
			{
				get
				{
					return nameBuilder.ToString();
				}
			}

			/// <summary>
			/// Gets the value of the current entry.
			/// </summary>
			public string Value
			{
				get
				{
					return valueBuilder.ToString();
				}
			}

			/// <summary>
			/// Gets the kind of the current entry.
			/// </summary>
			public EntryKind Kind
			{
				get
				{
					return kind;
				}
			}

			/// <summary>
			/// Gets the comment that follows the current entry, or null when there is none.
			/// </summary>
			public string Trailer
			{
				get
				{
					// hasTrailer separates "no comment" (null) from the builder's text.
					// FlushBuffers resets it before each read, so a trailer never carries over to
					// the next entry.
					if (!hasTrailer)
					{
						return null;
					}
					return trailerBuilder.ToString();
				}
			}
			#region Internal

			public int Line
			{
				get
				{
					return line;
				}
			}

			public int Column
			{
				get
				{
					return column;
				}
			}

			public bool IsPending
			{
				get
				{
					return isPending;
				}
				set
				{
					isPending = value;
				}
			}

			public ParseState State
			{
				get
				{
					return state;
				}
			}

			public bool IsQuoted
			{
				get
				{
					return isQuoted;
				}
				set
				{
					isQuoted = value;
				}
			}

			public bool TrimValues
			{
				get
				{
					return trimValues;
				}
				set
				{
					trimValues = value;
				}
			}

			/// <summary>
			/// Reads the next entry.
			/// </summary>
			public bool ReadEntry()
			{
				bool result = false;
				// Once end of input or Close2 has been reached, no further read is tried and false
				// is returned on every call.
				if (state != ParseState.EndOfFile && state != ParseState.Closed)
				{
					state = ParseState.Reading;
					result = ReadToken();
				}
				return result;
			}

			/// <summary>
			/// Moves to the next section header.
			/// </summary>
			public bool ReadLine2()
			{
				bool result = false;
				while (true)
				{
					result = ReadEntry();
					// Entries are skipped until a header appears. For input "; c", "a=1", "[S]",
					// the first two are passed over and true is returned with Kind Section.
					if (kind == EntryKind.Section || !result)
					{
						break;
					}
				}
				return result;
			}

			/// <summary>
			/// Moves to the next key of the current section; stops at the next section header.
			/// </summary>
			public bool ReadSection()
			{
				bool result = false;
				while (true)
				{
					result = ReadEntry();
					// A header ends the section, so false is returned even though an entry was
					// read. The header stays the current entry for the caller to inspect.
					if (kind == EntryKind.Section)
					{
						result = false;
						break;
					}
					// Comments and blank lines are passed over. Only a key, or the end of input,
					// stops the loop here.
					if (kind == EntryKind.Key || !result)
					{
						break;
					}
				}
				return result;
			}

			/// <summary>
			/// Clears the current entry, marks the source as closed and closes the input.
			/// </summary>
			public void Close2()
			{
				// Clearing first means the current entry's text is gone after closing, and the
				// Closed state makes every later ReadEntry return false.
				FlushBuffers();
				state = ParseState.Closed;
				if (reader != null)
				{
					reader.Close();
				}
			}

			/// <summary>
			/// 
			/// </summary>
			public void Dispose()
			{
				this.Dispose(true);
			}

			public char[] GetEntryDelimiters()
			{
				return new char[0];
			}

			public void SetEntryDelimiters(char[] buffer)
			{

			}

			/// <summary>
			/// Returns a copy of the characters that separate a key from its value.
			/// </summary>
			public char[] GetKeyDelimiters()
			{
				char[] temp = new char[keyDelimiters.Length];
				Array.Copy(keyDelimiters, 0, temp, 0, keyDelimiters.Length);
				return temp;
			}

			/// <summary>
			/// Sets the characters that separate a key from its value.
			/// </summary>
			/// <param name="buffer"></param>
			public void SetKeyDelimiters(char[] buffer)
			{
				// An empty set would leave no separator, so it is rejected. A null array throws
				// NullReferenceException on Length.
				if ((buffer.Length < 1))
				{
					throw new ArgumentException(DecodeString(8574));
				}

				// The caller's array is kept by reference, unlike the copy GetKeyDelimiters hands
				// out.
				keyDelimiters = buffer;
			}

			protected virtual void Dispose(bool disposing)
			{
				// The flag makes repeated Dispose calls a no-op.
				if (disposed)
				{
					return;
				}

				reader.Close();
				disposed = true;
				if (disposing)
				{
					GC.SuppressFinalize(this);
				}
			}
			#endregion

			#region Private Methods

			private void FlushBuffers()
			{
				nameBuilder.Remove(0, nameBuilder.Length);
				valueBuilder.Remove(0, valueBuilder.Length);
				trailerBuilder.Remove(0, trailerBuilder.Length);
				kind = EntryKind.None;
				hasTrailer = false;
			}

			/// <summary>
			/// Reads one token: a comment, a blank, a section header or a key.
			/// Returns false at the end of the input.
			/// </summary>
			private bool ReadToken()
			{
				bool result = true;
				// The character is only peeked, so the branch chosen below still finds it in the
				// input. The buffers are cleared after peeking, so the previous entry is gone
				// whatever branch runs.
				int ch = PeekChar();
				FlushBuffers();

				// A line starting with a comment marker gives an entry of kind None: the marker is
				// consumed and the rest of the line is read as the trailer.
				if (IsEntryDelimiter(ch))
				{
					kind = EntryKind.None;
					ReadChar();
					ReadTrailer();
					return result;
				}

				switch (ch)
				{
				case ' ':
				case '\t':
				case '\r':
					// Leading spaces, tabs and carriage returns are skipped, and the token after
					// them is read in the same call, so an indented key is parsed as if it began
					// the line.
					SkipWhitespace();
					result = ReadToken();
					break;
				case '\n':
					// A bare newline is consumed on its own, giving a blank entry of kind None.
					ReadChar();
					break;
				case '[':
					ReadSectionHeader();
					break;
				// -1 signals end of input. Switching the state makes later ReadEntry calls stop at
				// once.
				case -1:
					state = ParseState.EndOfFile;
					result = false;
					break;
				default:
					ReadKey();
					break;
				}
				return result;
			}
			#endregion

			#region Private Fields

			/// <summary>
			/// Line and column are one-based.
			/// </summary>
			private int line = 1;
			private int column = 1;
			private EntryKind kind = EntryKind.None;
			private System.IO.TextReader reader;
			private bool isPending;
			private System.Text.StringBuilder nameBuilder = new System.Text.StringBuilder();
			private System.Text.StringBuilder valueBuilder = new System.Text.StringBuilder();
			private System.Text.StringBuilder trailerBuilder = new System.Text.StringBuilder();
			private ParseState state = ParseState.Initial;
			private bool hasTrailer;
			private bool disposed;
			private bool isQuoted;
			/// <summary>
			/// Defaults: values are trimmed, ';' is the entry delimiter and '=' separates key from
			/// value.
			/// </summary>
			private bool trimValues = true;
			private char[] entryDelimiters = new char[] { ';' };
			private char[] keyDelimiters = new char[] { '=' };

			#endregion
		}
	}
}
