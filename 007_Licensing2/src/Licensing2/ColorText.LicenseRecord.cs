/*
 * Keeps a record's named entries in a keyed adapter: existing names are updated in place, numbered
 * comment entries can be added, and entries are removed by name. Records are held in a list that
 * can be read by name or by position. ConfigWriter formats sections and name/value lines onto a
 * TextWriter, and every write uses its indentation buffer, separators and line suffix. Its state
 * moves to Writing on each section or key line and to Closed after Close2, so writes that check
 * for a closed writer must come before Close2.
 */
#pragma warning disable
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Reflection;
using System.Text;

namespace Licensing2;

internal sealed partial class ColorText
{
	internal sealed partial class LicenseRecord
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void StoreEntry(string name, string value)
		{
			ConfigEntry entry = null;
			// An existing name is updated in place, so its entry object is kept, and its note is
			// replaced by pendingValue on every update. A new name gets a KeyValue entry with no
			// note.
			if (HasEntry(name))
			{
				entry = (ConfigEntry)((DictionaryAdapter)entries)[name];
				entry.SetValue(value);
				entry.SetNote((string)pendingValue);
			}
			else
			{
				entry = new ConfigEntry(name, value, EntryKind.KeyValue, null);
				((DictionaryAdapter)entries).Add(name, entry);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddGenerated(string note)
		{
			// The name is the looked-up prefix followed by nextIndex, which is raised only after
			// the add. With nextIndex at 0, two calls yield prefix0 and then prefix1, and each
			// entry is a Comment that holds the note and no value.
			string name = string.Concat(Resources.MessageText.GetString(15912), nextIndex);
			ConfigEntry entry = new ConfigEntry(name, null, EntryKind.Comment, note);
			((DictionaryAdapter)entries).Add(name, entry);
			nextIndex++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddAnonymous()
		{
			// Adds a generated comment entry with a null note, which still uses up one index.
			AddGenerated(null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveEntry(string name)
		{
			// The HasEntry check makes removing an absent name a no-op.
			if (HasEntry(name))
			{
				((DictionaryAdapter)entries).Remove(name);
			}
		}
	}

	[DefaultMember("Item")]
	internal class EntryList : ICollection, IEnumerable
	{
		/// <summary>
		/// Records keyed by their Name. ValueAt also lets them be read by position in the adapter's
		/// order.
		/// </summary>
		private readonly DictionaryAdapter items;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public LicenseRecord GetItem(int index)
		{
			return (LicenseRecord)items.ValueAt(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public LicenseRecord GetItem(string name)
		{
			return (LicenseRecord)items[name];
		}

		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return items.Count;
			}
		}

		public object SyncRoot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return items.SyncRoot;
			}
		}

		public bool IsSynchronized
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return items.IsSynchronized;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertRegistry(LicenseRecord record)
		{
			// A record whose name is already held makes the insert throw before anything is added.
			// Otherwise the record is stored under record.Name.
			if (items.Contains(record.Name))
			{
				throw new ArgumentException((string)Resources.MessageText.GetString(15932));
			}
			items.Add(record.Name, record);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveByName(string name)
		{
			items.Remove(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyTo(Array array, int index)
		{
			items.CopyTo(array, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyTo2(LicenseRecord[] array, int index)
		{
			((ICollection)items).CopyTo(array, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerator GetEnumerator()
		{
			return (IEnumerator)items.GetEnumerator2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntryList()
		{
			items = new DictionaryAdapter();
		}
	}

	internal partial class ConfigWriter : IDisposable
	{
		private readonly Stream Stream;

		/// <summary>
		/// Holds the indentation as one space per level, rebuilt whenever the level is set.
		/// </summary>
		private readonly StringBuilder Buffer;

		private char keyValueSeparator;

		private char Prefix;

		private bool QuoteValues;

		private int indentLevel;

		/// <summary>
		/// Set to Writing by section and key writes, and to Closed by Close2.
		/// </summary>
		private WriterState State;

		private readonly string Suffix;

		private readonly object Writer;

		private bool Disposed;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int GetIndentLevel()
		{
			return indentLevel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetIndentLevel(int level)
		{
			if (level < 0)
			{
				throw new ArgumentException((string)LookupString(15986));
			}
			indentLevel = level;
			// The buffer is cleared before it is refilled, so setting level 3 after level 5 leaves
			// three spaces rather than eight. A negative level throws before any field changes.
			RemoveFromBuffer(Buffer, 0, GetBufferLength(Buffer));
			for (int i = 0; i < level; i++)
			{
				AppendChar(Buffer, ' ');
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool GetIsOpen()
		{
			return QuoteValues;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetIsOpen(bool value)
		{
			QuoteValues = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public WriterState GetState()
		{
			return State;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public char GetSeparator()
		{
			return Prefix;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetSeparator(char value)
		{
			Prefix = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public char GetKeyValueSeparator()
		{
			return keyValueSeparator;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public void SetKeyValueSeparator(char value)
		{
			keyValueSeparator = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Stream GetStream()
		{
			return Stream;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigWriter(TextWriter writer)
		{
			Writer = writer;
			// Stream is set only for a StreamWriter, so GetStream returns null for other writers
			// such as a StringWriter.
			if (writer is StreamWriter streamWriter)
			{
				Stream = (Stream)GetBaseStream(streamWriter);
			}
			Buffer = new StringBuilder();
			// Defaults are '=' between name and value and ';' for the char returned by
			// GetSeparator.
			keyValueSeparator = '=';
			Prefix = ';';
			Suffix = (string)LookupString(16044);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Close2()
		{
			CloseWriter(Writer);
			// After this, writes that call ThrowIfClosed fail.
			State = WriterState.Closed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Flush()
		{
			FlushWriter(Writer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Delegates to the wrapped writer; for a StringWriter this returns the text written so
			// far.
			return Writer.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteSection(string name)
		{
			ThrowIfClosed();
			State = WriterState.Writing;
			// The section name is placed between two looked-up strings and then written with the
			// line suffix.
			WriteWithSuffix((string)ConcatThree(LookupString(16052), name, LookupString(16058)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteKeyValue(string key, string value)
		{
			ThrowIfClosed();
			State = WriterState.Writing;
			// Uses the same bracketing strings as WriteSection, with the formatted value appended
			// after the closing one.
			WriteWithSuffix((string)ConcatFour(LookupString(16052), key, LookupString(16058), Format(value)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteNameValue(string name, string value)
		{
			ValidateState();
			object[] obj = new object[5];
			obj[0] = name;
			// The same looked-up string is placed on both sides of keyValueSeparator. With the
			// default separator, the line reads name, that string, '=', that string, then the
			// formatted value.
			obj[1] = LookupString(13084);
			obj[2] = keyValueSeparator;
			obj[3] = LookupString(13084);
			obj[4] = FormatValue(value);
			WriteWithSuffix((string)ConcatAll(obj));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void WriteNameValueWithText(string name, string value, string text)
		{
			ValidateState();
			object[] obj = new object[6]
			{
				name,
				LookupString(13084),
				keyValueSeparator,
				LookupString(13084),
				null,
				null
			};
			obj[4] = FormatValue(value);
			// The text goes through Format, while the value uses FormatValue, and it is appended
			// after the value on the same line.
			obj[5] = Format(text);
			WriteWithSuffix((string)ConcatAll(obj));
		}
	}
}
