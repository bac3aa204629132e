using System;
using System.Collections;

namespace Licensing2
{
    internal sealed partial class ColorText
    {
        internal sealed partial class DictionaryAdapter : IDictionary
        {
            private object Lookup;
            private object Entries;

            public int Count { get { return GetListCount(Entries); } }
            public bool IsFixedSize { get { return false; } }
            public bool IsReadOnly { get { return false; } }
            public bool IsSynchronized { get { return false; } }
            public object ValueAt(int e) { return ((DictionaryEntry)GetListItem(Entries, e)).Value; }
            public void SetAt(int e, object o) { object t; DictionaryEntry u; if (e < 0) throw new ArgumentOutOfRangeException((string)BoxValue(16170)); if (e < Count) { u = (DictionaryEntry)GetListItem(Entries, e); t = u.Key; SetListItem(Entries, e, new DictionaryEntry(t, o)); SetHashItem(Lookup, t, o); } else { throw new ArgumentOutOfRangeException((string)BoxValue(16170)); } }
            public object this[object e] { get { return GetHashItem(Lookup, e); } set { if ((HashContainsKey(Lookup, e))) { SetHashItem(Lookup, e, value); SetListItem(Entries, IndexOfKey(e), new DictionaryEntry(e, value)); } else { Add(e, value); } } }
            public ICollection Keys { get { ArrayList e; int o; e = new ArrayList(); o = 0; for (o = 0; o < GetListCount(Entries); o++) { AddToList(e, ((DictionaryEntry)GetListItem(Entries, o)).Key); } return e; } }
            public ICollection Values { get { ArrayList e; int o; e = new ArrayList(); o = 0; for (o = 0; o < GetListCount(Entries); o++) { AddToList(e, ((DictionaryEntry)GetListItem(Entries, o)).Value); } return e; } }
            public object SyncRoot { get { return this; } }

            public void Add(object e, object o) { AddToHash(Lookup, e, o); AddToList(Entries, new DictionaryEntry(e, o)); }
            public void Clear() { ClearHash(Lookup); ClearList(Entries); }
            public bool Contains(object e) { return HashContainsKey(Lookup, e); }
            public void CopyTo(Array e, int o) { CopyHashTo(Lookup, e, o); }
            public void CopyEntriesTo(DictionaryEntry[] e, int o) { CopyHashTo(Lookup, e, o); }
            public void Insert2(int e, object o, object t) { if (e > Count) { throw new ArgumentOutOfRangeException((string)BoxValue(16170)); } AddToHash(Lookup, o, t); InsertIntoList(Entries, e, new DictionaryEntry(o, t)); }
            public void Remove(object e) { RemoveFromHash(Lookup, e); RemoveListAt(Entries, IndexOfKey(e)); }
            public void RemoveAt2(int e) { if (e >= Count) { throw new ArgumentOutOfRangeException((string)BoxValue(16170)); } RemoveFromHash(Lookup, ((DictionaryEntry)GetListItem(Entries, e)).Key); RemoveListAt(Entries, e); }
            public IEnumerator GetEnumerator2() { return new DictionaryAdapterEnumerator((ArrayList)Entries); }
            IDictionaryEnumerator IDictionary.GetEnumerator() { return new DictionaryAdapterEnumerator((ArrayList)Entries); }
            IEnumerator IEnumerable.GetEnumerator() { return new DictionaryAdapterEnumerator((ArrayList)Entries); }

            private int IndexOfKey(object e) { int o; DictionaryEntry t; for (o = 0; o < GetListCount(Entries); o++) { t = (DictionaryEntry)GetListItem(Entries, o); if ((t.Key.Equals(e))) { return o; } } return -1; }
        }
    }
}
