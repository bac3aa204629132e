/*
 * Keeps key/value pairs in two stores at once: a Hashtable in JHiLICUl9I for lookup by key, and an
 * ArrayList of DictionaryEntry in C3pL5DxC3B that holds insertion order. Every mutating method
 * changes the table first and the list second, so a Hashtable error such as a duplicate key stops
 * the call before the list is touched. Enumeration and Values walk the list, while Contains and
 * CopyTo read the table. OrderedMapEnumerator walks the same list instance the map holds, and
 * CallSites is a plain holder of display, state and record fields with no behavior.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Licensing;

internal sealed partial class ReportWriter
{
	internal sealed partial class OrderedMap : IDictionary, ICollection, IEnumerable
	{
		/// <summary>
		/// Builds a new ArrayList on each call by walking C3pL5DxC3B, so values come in insertion
		/// order and later changes to the map do not show in the returned list.
		/// </summary>
		public ICollection Values
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				ArrayList arrayList = new ArrayList();
				for (int i = 0; i < ListCount(C3pL5DxC3B); i++)
				{
					ListAdd(arrayList, ((DictionaryEntry)ListGet(C3pL5DxC3B, i)).Value);
				}
				return arrayList;
			}
		}

		/// <summary>
		/// Returns the map itself, so callers that lock SyncRoot lock on this instance.
		/// </summary>
		public object SyncRoot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this;
			}
		}

		/// <summary>
		/// A duplicate or null key makes Hashtable.Add throw before ListAdd runs, which keeps the
		/// table and the list holding the same keys.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Add(object key, object value)
		{
			TableAdd(JHiLICUl9I, key, value);
			ListAdd(C3pL5DxC3B, new DictionaryEntry(key, value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			TableClear(JHiLICUl9I);
			ListClear(C3pL5DxC3B);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Contains(object key)
		{
			return TableContains(JHiLICUl9I, key);
		}

		/// <summary>
		/// Both CopyTo overloads copy from the Hashtable, so entries arrive in the table's hash
		/// order, not the insertion order that enumeration gives.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyTo(Array array, int index)
		{
			TableCopyTo(JHiLICUl9I, array, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyTo(DictionaryEntry[] array, int index)
		{
			TableCopyTo(JHiLICUl9I, array, index);
		}

		/// <summary>
		/// An index equal to Count appends: with 3 entries, index 3 adds at the end while 4 throws.
		/// The table is updated first, so a duplicate key throws before the list changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Insert(int index, object key, object value)
		{
			if (index < 0 || index > Count)
			{
				throw new ArgumentOutOfRangeException((string)GetString(9090));
			}
			TableAdd(JHiLICUl9I, key, value);
			ListInsert(C3pL5DxC3B, index, new DictionaryEntry(key, value));
		}

		/// <summary>
		/// Hashtable.Remove ignores a missing key and IndexOfKey then returns -1, so removing an
		/// absent key changes nothing. The list search is linear, costing one Equals call per entry
		/// up to the match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Remove(object key)
		{
			TableRemove(JHiLICUl9I, key);
			int index = IndexOfKey(key);
			if (index >= 0)
			{
				ListRemoveAt(C3pL5DxC3B, index);
			}
		}

		/// <summary>
		/// The key is read from the list entry before ListRemoveAt because the table is keyed by
		/// it. With 3 entries, index 3 throws here, and a negative index throws from ArrayList.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveAt(int index)
		{
			if (index >= Count)
			{
				throw new ArgumentOutOfRangeException((string)GetString(9090));
			}
			TableRemove(JHiLICUl9I, ((DictionaryEntry)ListGet(C3pL5DxC3B, index)).Key);
			ListRemoveAt(C3pL5DxC3B, index);
		}

		/// <summary>
		/// All three GetEnumerator forms hand out an enumerator over the live C3pL5DxC3B list, so
		/// entries added or removed during a walk are seen by it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerator GetEnumerator()
		{
			return new OrderedMapEnumerator((ArrayList)C3pL5DxC3B);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			return new OrderedMapEnumerator((ArrayList)C3pL5DxC3B);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		IEnumerator IEnumerable.GetEnumerator()
		{
			return new OrderedMapEnumerator((ArrayList)C3pL5DxC3B);
		}

		/// <summary>
		/// Returns the list position of the first entry whose key Equals the given key, or -1 when
		/// none matches. Calling Equals on stored keys is possible because Hashtable.Add rejects
		/// null keys before they reach the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int IndexOfKey(object key)
		{
			for (int i = 0; i < ListCount(C3pL5DxC3B); i++)
			{
				DictionaryEntry dictionaryEntry = (DictionaryEntry)ListGet(C3pL5DxC3B, i);
				if (dictionaryEntry.Key.Equals(key))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// EnsureInitialized runs before both stores are created, and the other members assume both
		/// fields are set once construction ends.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OrderedMap()
		{
			EnsureInitialized();
			JHiLICUl9I = new Hashtable();
			C3pL5DxC3B = new ArrayList();
			WNGUGJsUsPGdP6bMyr9(this);
		}

		/// <summary>
		/// Runs Preload once, before the first instance or static member of the type is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static OrderedMap()
		{
			Preload();
		}

		/// <summary>
		/// These static helpers cast their object argument to ArrayList or Hashtable and forward a
		/// single call; passing any other type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ListCount(object list)
		{
			return ((ArrayList)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ListGet(object list, int index)
		{
			return ((ArrayList)list)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetString(int id)
		{
			return Messages.MessageLookup.aiwqmTQE0A(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ListSet(object list, int index, object value)
		{
			((ArrayList)list)[index] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TableSet(object table, object key, object value)
		{
			((Hashtable)table)[key] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TableGet(object table, object key)
		{
			return ((Hashtable)table)[key];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TableContains(object table, object key)
		{
			return ((Hashtable)table).Contains(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ListAdd(object list, object value)
		{
			return ((ArrayList)list).Add(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TableAdd(object table, object key, object value)
		{
			((Hashtable)table).Add(key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TableClear(object table)
		{
			((Hashtable)table).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ListClear(object list)
		{
			((ArrayList)list).Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TableCopyTo(object table, object array, int index)
		{
			((Hashtable)table).CopyTo((Array)array, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ListInsert(object list, int index, object value)
		{
			((ArrayList)list).Insert(index, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void TableRemove(object table, object key)
		{
			((Hashtable)table).Remove(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ListRemoveAt(object list, int index)
		{
			((ArrayList)list).RemoveAt(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnsureInitialized()
		{
			Bootstrap.Initializer.WFboFajzUQiT4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Preload()
		{
			Bootstrap2.Preloader.kLjw4iIsCLsZtxc4lksN0j();
		}
	}

	internal sealed partial class OrderedMapEnumerator : IDictionaryEnumerator, IEnumerator
	{
		/// <summary>
		/// Holds -1 before the first MoveNext and after Reset; valid entries sit at 0 through count
		/// - 1.
		/// </summary>
		private int position;

		/// <summary>
		/// Refers to the same ArrayList the map holds, shared rather than copied.
		/// </summary>
		private object entries;

		/// <summary>
		/// Returns the boxed DictionaryEntry at position, and throws InvalidOperationException
		/// before the first MoveNext or after the end.
		/// </summary>
		object IEnumerator.Current
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (position < 0 || position >= ListCount(entries))
				{
					throw new InvalidOperationException();
				}
				return ListGet(entries, position);
			}
		}

		/// <summary>
		/// Applies the same bounds check as Current; Entry, Key and Value all go through here, so
		/// each throws in the same states.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DictionaryEntry GetEntry()
		{
			if (position < 0 || position >= ListCount(entries))
			{
				throw new InvalidOperationException();
			}
			return (DictionaryEntry)ListGet(entries, position);
		}

		public DictionaryEntry Entry
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetEntry();
			}
		}

		public object Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Entry.Key;
			}
		}

		public object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Entry.Value;
			}
		}

		/// <summary>
		/// Position starts at -1 so the first MoveNext lands on index 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OrderedMapEnumerator(ArrayList list)
		{
			EnsureInitialized();
			position = -1;
			FSqicaseLKf5qxn1fps(this);
			entries = list;
		}

		/// <summary>
		/// Advances first, then tests. With 2 entries, calls return true at positions 0 and 1 and
		/// false at 2; position keeps growing on further calls, and each still returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MoveNext()
		{
			position++;
			if (position >= ListCount(entries))
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Reset()
		{
			position = -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static OrderedMapEnumerator()
		{
			Preload();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnsureInitialized()
		{
			Bootstrap.Initializer.WFboFajzUQiT4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ListCount(object list)
		{
			return ((ArrayList)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ListGet(object list, int index)
		{
			return ((ArrayList)list)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Preload()
		{
			Bootstrap2.Preloader.kLjw4iIsCLsZtxc4lksN0j();
		}
	}

	internal sealed partial class CallSites
	{
		/// <summary>
		/// No constructor or initializer sets these fields, so a new instance holds false, 0 and
		/// null until callers assign them.
		/// </summary>
		public bool Flag1;

		public bool IsReady;

		public bool Flag2;

		public bool ForceReload;

		public bool Flag3;

		public object HeaderText;

		public object BodyText;

		public object Item1;

		public object Suffix;

		public bool IsHidden;

		public object Tooltip;

		public bool Flag4;

		public bool Flag5;

		public bool Flag6;

		public bool IsEnabled;

		public bool Flag7;

		public bool IsVisible;

		public bool Flag8;

		public bool IsLocked;

		public bool Flag9;

		public bool Flag10;

		public bool Flag11;

		public bool Flag12;

		public bool Flag13;

		public bool Flag14;

		public bool Flag15;

		public bool IsSelected;

		public bool IsExpanded;

		public bool Flag16;

		public bool Flag17;

		public bool Flag18;

		public bool Flag19;

		public bool Flag20;

		public bool IsChecked;

		public bool Flag21;

		public int RetryCount;

		public bool Flag22;

		public bool IsDirty;

		public object Header;

		public object Item2;

		public object Message2;

		public bool Flag23;

		public bool Flag24;

		public bool Flag25;

		public bool Flag26;

		public bool Flag27;

		public bool IsPinned;

		public bool IsOpen;

		public bool IsFocused;

		/// <summary>
		/// Buffer and Context are internal, unlike the other public fields, so only this assembly
		/// can reach them.
		/// </summary>
		internal object Buffer;

		public object Subtitle;

		public object Description;

		public object Item3;

		public object Alias;

		public object Note;

		public object Keyword;

		public object Options;

		public object Tag;

		public bool IsRecorded;

		public bool IsMuted;

		public bool Flag28;

		public bool IsCollapsed;

		public bool IsArchived;

		public bool IsPublished;

		public bool Flag29;

		/// <summary>
		/// Defaults to DateTime.MinValue until assigned, as does CreatedDate.
		/// </summary>
		public DateTime CreatedAt;

		public object Location;

		public bool Flag30;

		public bool IsEnabled2;

		public bool IsOffline;

		public bool IncludeTotals;

		public bool IsStarted;

		public bool Flag31;

		public bool Flag32;

		public int Level;

		public int Index;

		public bool Flag33;

		/// <summary>
		/// Layout and Edition share the LayoutTypes.LayoutMode type and start at that enum's zero
		/// value.
		/// </summary>
		public LayoutTypes.LayoutMode Layout;

		public int Width;

		public int Height;

		public int MajorVersion;

		public int Attempts;

		public bool IsConnected;

		public object Token;

		public object Key2;

		public bool IsSaved;

		public bool IsValid;

		public bool IsComplete;

		public object Value2;

		public object Data;

		public object Content;

		public object Source;

		public object Target;

		public object Result;

		/// <summary>
		/// BackColor and ForeColor default to Color.Empty rather than any visible color.
		/// </summary>
		public Color BackColor;

		public Color ForeColor;

		public bool IsLandscape;

		public bool IsDraft;

		public object Icon;

		public bool IsActivated;

		public bool IsPrinted;

		public object Info;

		public object Extra;

		public bool HasRecord;

		public DateTime CreatedDate;

		public bool IsPerpetual;

		public LayoutTypes.LayoutMode Edition;

		public int Priority;

		public object Attributes;

		public bool Flag34;

		internal object Context;
	}
}
