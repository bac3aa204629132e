/*
 * Bundles the data of one sensitivity calculation: a step count, an upper identifier, nested lists
 * of shape-id and weight pairs, and nested lists of ZedGraph PointD curves. The constructor stores
 * the list references as given, without copying, so the caller and this object share the same
 * lists and later edits on either side show in both. ChangeItemID is not a constructor argument
 * and reads 0 until a caller sets it.
 */
namespace AhpCtrl
{
    using global::AhpCtrl.CalRelative;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using ZedGraph;

    public class SensitivityCalcObject
    {
        private long _upperID;
        private int _step;
        /// <summary>
        /// The outer and inner lists are held by reference, and nothing here checks that their
        /// counts line up with those of the curves.
        /// </summary>
        private List<List<ShapeIDWeightPair>> _idWeightPairs;
        private long _changeItemID;
        private List<List<PointD>> _curves;

        /// <summary>
        /// No argument is validated, so null lists, a zero or negative step, and mismatched list
        /// sizes are all accepted as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SensitivityCalcObject(int step, long upperID, List<List<ShapeIDWeightPair>> idWeightPairs, List<List<PointD>> curves)
        {
            this._step = step;
            this._upperID = upperID;
            this._idWeightPairs = idWeightPairs;
            this._curves = curves;
        }

        public long ChangeItemID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._changeItemID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._changeItemID = value;
            }
        }

        /// <summary>
        /// The setter swaps the reference rather than the contents, so anyone still holding the old
        /// list keeps the old data.
        /// </summary>
        public List<List<ShapeIDWeightPair>> IDWeightPairs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._idWeightPairs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._idWeightPairs = value;
            }
        }

        public List<List<PointD>> Curves
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._curves;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._curves = value;
            }
        }

        public int Step
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._step;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._step = value;
            }
        }

        public long UpperID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._upperID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._upperID = value;
            }
        }
    }
}
