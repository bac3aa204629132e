/*
 * Wraps a single shape identifier in a mutable object; ShapeID reads 0 after the parameterless
 * constructor until a caller assigns it.
 */
namespace AhpCtrl
{
    using System.Runtime.CompilerServices;

    public class LayItem
    {
        private long _shapeID;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LayItem()
        {
        }

        public long ShapeID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._shapeID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._shapeID = value;
            }
        }
    }
}
