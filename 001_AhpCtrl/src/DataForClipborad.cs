/*
 * Keeps an ordered list of DataItemForClipboard entries in an untyped ArrayList, with append,
 * clear, count and read-only indexed access. The capacity value only sizes the list when it is
 * built.
 */
namespace AhpCtrl
{
    using System.Runtime.CompilerServices;
    using System.Collections;

    public class DataForClipborad
    {
        private int _arrayInitCapacity;
        private ArrayList _itemList;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataForClipborad()
        {
            this._arrayInitCapacity = 6;
            // The default of 6 is written to both the field and the list, so the two must change
            // together.
            this._itemList = new ArrayList(6);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataForClipborad(int initCapacity)
        {
            this._arrayInitCapacity = initCapacity;
            this._itemList = new ArrayList(initCapacity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add(DataItemForClipboard item)
        {
            this._itemList.Add(item);
            // Returns the new count, not the item's index: the first Add returns 1, and the item
            // is then at index 0.
            return this._itemList.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            this._itemList.Clear();
        }

        public int ArrayInitCapacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._arrayInitCapacity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only the stored number changes; the list already built keeps its size.
                this._arrayInitCapacity = value;
            }
        }

        public int ItemsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._itemList.Count;
            }
        }

        public DataItemForClipboard this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Items enter only through Add, so the cast holds. An index outside 0 to
                // ItemsCount-1 makes ArrayList throw ArgumentOutOfRangeException.
                return (DataItemForClipboard) this._itemList[index];
            }
        }
    }
}
