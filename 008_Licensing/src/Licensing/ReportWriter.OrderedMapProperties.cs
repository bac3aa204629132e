/*
 * Keeps two stores that together act as an insertion-ordered dictionary. table serves lookups by
 * key, and items holds DictionaryEntry pairs in position order for Count, positional access and
 * Keys. Setting a value by position rewrites the entry in items and also updates table. Setting by
 * an unknown key goes through Add instead.
 */
using System;
using System.Collections;

namespace Licensing {
	internal sealed partial class ReportWriter {
		internal sealed partial class OrderedMap : IDictionary {
			/// <summary>
			/// Store that the key indexer reads from and that both setters update.
			/// </summary>
			private object table;
			/// <summary>
			/// Position-ordered store whose elements are read back as DictionaryEntry; Count comes
			/// from this store, not from table.
			/// </summary>
			private object items;

			public int Count {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				return OrderedMap.LpWXedsXSaYRZvXRqsf(
					items);
		}
				}

			/// <summary>
			/// The getter returns only the Value of the entry at that position, not its key.
			/// </summary>
			public object this[int index] {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
			return ((DictionaryEntry)OrderedMap.sTF44jsfBW2KlqtZKB0(
					items, 
					index)).Value;
				}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				set {
				// Valid positions are 0 to Count - 1; with three entries, an index of 3 or -1
				// throws.
				if (index < 0 || index >= Count) {
				throw new ArgumentOutOfRangeException(
					(string)OrderedMap.DSU0kHsb6JqPOhlBRVZ(
						9090));
				}
				DictionaryEntry entry = (DictionaryEntry)OrderedMap.sTF44jsfBW2KlqtZKB0(
					items, 
					index);
				// The existing key is reused so the entry keeps its position and key and only its
				// value changes. table is updated with the same value so both stores agree.
				object key = entry.Key;
				OrderedMap.rjgVhLsHha0ZUIAvy8E(
					items, 
					index, 
					new DictionaryEntry(
					key, 
					value));
				OrderedMap.u8T03OsO1oOOp4Gxhrq(
					table, 
					key, 
					value);
				}
			}

			public bool IsFixedSize {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					return false;
				}
			}
	
			public bool IsReadOnly {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					return false;
				}
			}

			public bool IsSynchronized {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					return false;
				}
			}

			public object this[object key] {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
					return OrderedMap.yZM8hJsTUmCjAfFr0MW(
					table, 
					key);
			}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
					set {
				// A key not yet present is handed to Add, which returns early, so this setter
				// never inserts directly.
				if (!OrderedMap.jluS8Us8G8QpHaNXY3s(
							table, 
						key)) {
						Add(
							key, 
						value);
						return;
				}
				OrderedMap.u8T03OsO1oOOp4Gxhrq(
					table, 
					key, 
					value);
				OrderedMap.rjgVhLsHha0ZUIAvy8E(
					items, 
					OrderedMap.FAULFQEeq5(
						key), 
						new DictionaryEntry(
						key, 
						value));
				}
				}

			/// <summary>
			/// Builds a new ArrayList each call by walking items in order, so keys come out in
			/// insertion order. Later changes to the map do not affect a list already returned.
			/// </summary>
			public ICollection Keys {
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get {
				ArrayList keys = new ArrayList();
					for (int i = 0; i < OrderedMap.LpWXedsXSaYRZvXRqsf(
								items); i++) {
					OrderedMap.koBAlGsjGCrxr61fvZB(
					keys, 
					((DictionaryEntry)OrderedMap.sTF44jsfBW2KlqtZKB0(
						items, 
						i)).Key);
					}
					return keys;
					}
				}
					}
    }
}
