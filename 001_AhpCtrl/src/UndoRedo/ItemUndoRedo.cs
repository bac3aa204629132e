/*
 * Records the state of one drawn item for undo and redo: its id, type, text, color and font, its
 * current and previous location and size, its previous text, and the ids of the two shapes it
 * links.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AhpCtrl.UndoRedo
{
    public class ItemUndoRedo
    {
        private PointF _itemLocation;
        private SizeF _itemSize;
        private PointF _oldItemLocation;
        private SizeF _oldItemSize;

        /// <summary>
        /// The three ids start at -1 and the color at black until a caller sets them.
        /// </summary>
        public ItemUndoRedo()
        {
            ShapeID = -1;
            FromShapeID = -1;
            ToShapeID = -1;
            ItemColor = Color.Black;
        }

        public long ShapeID { get; set; }

        public string ItemType { get; set; }

        public string ItemText { get; set; }

        public Color ItemColor { get; set; }

        public Font ItemTextFont { get; set; }

        public PointF Location
        {
            get => _itemLocation;
            // PointF and SizeF are structs, so the getters return copies and changing a returned
            // value leaves the stored one unchanged; only assigning through these setters updates
            // the fields.
            set
            {
                _itemLocation.X = value.X;
                _itemLocation.Y = value.Y;
            }
        }

        public SizeF ItemSize
        {
            get => _itemSize;
            set
            {
                _itemSize.Width = value.Width;
                _itemSize.Height = value.Height;
            }
        }

        public PointF OldLocation
        {
            get => _oldItemLocation;
            set
            {
                _oldItemLocation.X = value.X;
                _oldItemLocation.Y = value.Y;
            }
        }


        public SizeF OldItemSize
        {
            get => _oldItemSize;
            set
            {
                _oldItemSize.Width = value.Width;
                _oldItemSize.Height = value.Height;
            }
        }

        public string OldItemtext { get; set; }

        /// <summary>
        /// FromShapeID and ToShapeID start at -1 unless a caller sets them.
        /// </summary>
        public long FromShapeID { get; set; }

        public long ToShapeID { get; set; }
    }
}
