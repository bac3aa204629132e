/*
 * Converts text into a string of formatted ASCII bytes, builds a key-to-value table from lines,
 * and writes a loaded configuration through a CSV writer. ByteHelpers encodes the text, passes the
 * bytes through PostProcessBytes, then formats and appends each byte. SettingsParser walks the
 * lines once. It carries a pending key from a key-only line over to the next line, and it keeps
 * the first value stored for each key. ConfigFile fills its map and buffer when constructed, and
 * WriteTo emits the buffer lines first, then each record with its entries.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Licensing
{
	internal sealed partial class ReportWriter
	{
		internal sealed partial class ByteHelpers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static string BytesToHexString(object value)
			{
				// Starts empty, so empty text or a zero-length byte array returns an empty string.
				string text = "";
				// The bytes come through ApplyEncoding, so PostProcessBytes has already run on
				// them. Encoding.ASCII turns non-ASCII characters into its replacement byte.
				byte[] array = (byte[])EncodeBytes(value, GetAsciiEncoding());
				for (int num = 0; num < array.Length; num++)
				{
					// Each byte is formatted with the format string resolved for key 6854 and
					// appended in array order.
					text = (string)ConcatStrings(text, array[num].ToString((string)ResolveString(6854)));
				}
				return text;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static byte[] ApplyEncoding(object text, object encoding)
			{
				// Encoding runs first, and its array is handed to PostProcessBytes; the caller
				// gets whatever array that returns.
				byte[] array = (byte[])GetEncodedBytes(encoding, text);
				return (byte[])PostProcessBytes(array);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InvokeExternalInit()
			{
				Bootstrap.Initializer.WFboFajzUQiT4();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InvokeExternalCleanup()
			{
				Bootstrap2.Preloader.kLjw4iIsCLsZtxc4lksN0j();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object IntToBytes(int value)
			{
				// Byte order follows BitConverter.IsLittleEndian on the running machine.
				return BitConverter.GetBytes(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint ReadUInt32(object bytes, int startIndex)
			{
				// Throws if fewer than four bytes remain from startIndex.
				return BitConverter.ToUInt32((byte[])bytes, startIndex);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ProcessUInt32(uint value)
			{
				wXKDkeYrYM(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ResolveString(int key)
			{
				return Messages.MessageLookup.aiwqmTQE0A(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object UIntToBytes(uint value)
			{
				return BitConverter.GetBytes(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetAsciiEncoding()
			{
				return Encoding.ASCII;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object EncodeBytes(object text, object encoding)
			{
				return ApplyEncoding(text, encoding);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatStrings(object first, object second)
			{
				return string.Concat((string)first, (string)second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEncodedBytes(object encoding, object text)
			{
				return ((Encoding)encoding).GetBytes((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object PostProcessBytes(object bytes)
			{
				return YwbDuYllYF(bytes);
			}
		}

		[DefaultMember("Item")]
		internal sealed partial class SettingsParser
		{
			/// <summary>
			/// Holds each key's first parsed value, or the default string resolved for 8398. It is
			/// typed as object and cast at every use.
			/// </summary>
			private object table;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public SettingsParser(string[] lines)
			{
				// Both setup calls run before any field is assigned.
				InvokeExternalStep();
				sCBhrR6qvr6FUjw6fE1(this);
				table = new Hashtable();
				// Splitting with a count of 3 gives at most three parts. The part count decides
				// whether a line is a key with a value, a bare key, or a value only.
				Regex lineRegex = new Regex((string)ResolveStringKey(8320), RegexOptions.Compiled);
				Regex valueRegex = new Regex((string)ResolveStringKey(8352), RegexOptions.Compiled);
				// Key waiting for its value on the next line; null means none is pending.
				string key = null;
				for (int index = 0; index < lines.Length; index++)
				{
					string[] parts = (string[])SplitByRegex(lineRegex, lines[index], 3);
					switch (parts.Length)
					{
					// Key and value on one line. A pending key that is still unset gets the
					// default first. The new key is stored only if absent, so the first occurrence
					// wins.
					case 3:
						if (key != null && !TableContains(table, key))
						{
							TableAdd(table, key, ResolveStringKey(8398));
						}
						key = parts[1];
						if (!TableContains(table, key))
						{
							// The value is rewritten by valueRegex with the replacement resolved
							// for 8390 before it is stored.
							parts[2] = (string)ReplaceByRegex(valueRegex, parts[2], ResolveStringKey(8390));
							TableAdd(table, key, parts[2]);
						}
						// Cleared because this line completed its own key.
						key = null;
						break;
					// Key only. An earlier pending key that is still unset falls back to the
					// default, and this key waits for the following line.
					case 2:
						if (key != null && !TableContains(table, key))
						{
							TableAdd(table, key, ResolveStringKey(8398));
						}
						key = parts[1];
						break;
					// Value only. It is used for the pending key; when no key is pending, the line
					// is ignored.
					case 1:
						if (key != null)
						{
							if (!TableContains(table, key))
							{
								parts[0] = (string)ReplaceByRegex(valueRegex, parts[0], ResolveStringKey(8390));
								TableAdd(table, key, parts[0]);
							}
							key = null;
						}
						break;
					}
				}
				// A key on the final line with no value after it gets the default.
				if (key != null && !TableContains(table, key))
				{
					TableAdd(table, key, ResolveStringKey(8398));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public string GetValue(string key)
			{
				// Returns null for a key never parsed, because the Hashtable indexer gives null
				// for missing keys.
				return (string)TableGet(table, key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static SettingsParser()
			{
				RunStaticSetup();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InvokeExternalStep()
			{
				Bootstrap.Initializer.WFboFajzUQiT4();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ResolveStringKey(int key)
			{
				return Messages.MessageLookup.aiwqmTQE0A(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SplitByRegex(object regex, object input, int count)
			{
				return ((Regex)regex).Split((string)input, count);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool TableContains(object hashtable, object key)
			{
				return ((Hashtable)hashtable).Contains(key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReplaceByRegex(object regex, object input, object replacement)
			{
				return ((Regex)regex).Replace((string)input, (string)replacement);
			}

			/// <summary>
			/// Hashtable.Add throws on a duplicate key, which is why every call in the constructor
			/// checks TableContains first.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void TableAdd(object hashtable, object key, object value)
			{
				((Hashtable)hashtable).Add(key, value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TableGet(object hashtable, object key)
			{
				return ((Hashtable)hashtable)[key];
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void RunStaticSetup()
			{
				Bootstrap2.Preloader.kLjw4iIsCLsZtxc4lksN0j();
			}
		}

		internal sealed partial class ConfigFile
		{
			/// <summary>
			/// ConfigMap whose LicenseRecord items WriteTo writes in index order.
			/// </summary>
			private object collection;

			/// <summary>
			/// Lines written one per row before any record.
			/// </summary>
			private object buffer;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigFile(TextReader reader) : this(reader, default(ReadMode))
			{
				InitializeRuntime();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigFile(TextReader reader, ReadMode mode)
			{
				InitializeRuntime();
				collection = new ConfigMap();
				buffer = new ArrayList();
				LFchbj3Vsjn7xJbkHxJ(this);
				// Reading starts only after the map and list exist and LFchbj3Vsjn7xJbkHxJ has
				// run.
				ProcessRecord(ReadRecord(reader, mode));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigFile(ConfigSource source)
			{
				InitializeRuntime();
				collection = new ConfigMap();
				buffer = new ArrayList();
				LFchbj3Vsjn7xJbkHxJ(this);
				ProcessRecord(source);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ConfigFile()
			{
				InitializeRuntime();
				collection = new ConfigMap();
				buffer = new ArrayList();
				LFchbj3Vsjn7xJbkHxJ(this);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public ConfigMap Settings()
			{
				return (ConfigMap)collection;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteTo(TextWriter writer)
			{
				CsvWriter csvWriter = new CsvWriter(writer);
				// Buffer lines go out first, one value per row.
				IEnumerator enumerator = (IEnumerator)GetListEnumerator(buffer);
				try
				{
					while (MoveNextEntry(enumerator))
					{
						string line = (string)ReadCurrent(enumerator);
						WriteValue(csvWriter, line);
					}
				}
				finally
				{
					// Disposal mirrors a foreach loop, so it runs even when a write throws.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						DisposeObject(disposable);
					}
				}
				for (int recordIndex = 0; recordIndex < GetCount(collection); recordIndex++)
				{
					LicenseRecord record = (LicenseRecord)GetValueAt(collection, recordIndex);
					// Each record opens with its name and value as a pair, followed by its entries
					// in index order.
					WritePair(csvWriter, GetEntryName(record), GetEntryValue(record));
					for (int entryIndex = 0; entryIndex < GetEntrySize(record); entryIndex++)
					{
						ConfigEntry entry = (ConfigEntry)GetEntryAt(record, entryIndex);
						// A setting becomes a three-field row of name, value and text, and a
						// comment writes only its text. Entries of any other kind are skipped.
						switch (GetSourceKind(entry))
						{
						case EntryKind.Setting:
							WriteTriple(csvWriter, GetSourceName(entry), ReadSourceValue(entry), ReadSourceText(entry));
							break;
						case EntryKind.Comment:
							WriteValue(csvWriter, ReadSourceText(entry));
							break;
						}
					}
				}
				// Flushed once after all rows. The writer is not closed here, so that is left to
				// the caller.
				FlushWriter(csvWriter);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SaveToFile(string path)
			{
				// StreamWriter creates or overwrites the file at path, using UTF-8.
				StreamWriter streamWriter = new StreamWriter(path);
				try
				{
					WriteTo(streamWriter);
				}
				finally
				{
					// Runs even when WriteTo throws.
					CloseWriter(streamWriter);
				}
			}
		}
	}
}
