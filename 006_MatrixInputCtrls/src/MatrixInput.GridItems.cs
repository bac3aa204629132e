/*
 * Builds and restyles a square comparison grid in the list control. InitGridItems copies the items
 * into gridItems and lays out one header column, then one column and one row per item. In each
 * row, subitem 0 is the header and subitem j+1 is the cell for item j. Only cells above the
 * diagonal get the value colour; all other cells get the no-input colour. SetMaxInfluencedItem and
 * ClearMaxInfluencedItem then recolour up to three upper-triangle cells and record their positions
 * in the maxRow and maxCol fields, and in-place edits are reported through
 * DoInplaceEditValueChanged.
 */
using System.Windows.Forms;
using GlacialComponents.Controls;
using DevComponents.DotNetBar.Controls;
using OblaNex;

namespace MatrixInputCtrls
{
	public partial class MatrixInput : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raises the in-place edit event only when a handler is attached, packing the upper id,
		/// both ids and the relative text into the event args.
		/// </summary>
		internal void DoInplaceEditValueChanged(long upperId,long id1,long id2,string relative)
		{
			if(this.inplaceEditValueChangedHandler!=null)InvokeInplaceEditValueChanged(this.inplaceEditValueChangedHandler,this,new MatrixInputInplaceEditValueChangedEventArgs(upperId,id1,id2,relative));
		}
		
		/// <summary>
		/// Reads and writes the goal text through compareLabel rather than a stored field.
		/// </summary>
		public string GoalText
		{
			get{return (string)GetLabelGoalText(this.compareLabel);}
			set{SetLabelGoalText(this.compareLabel,value);}
		}
		
		public long UpperShapeID
		{
			get{return this.upperShapeId;}
			set{this.upperShapeId=value;}
		}
		
        /// <summary>
        /// Empties rows before columns, leaving no headers at all, so InitGridItems can rebuild the
        /// grid from nothing.
        /// </summary>
        private void ClearList()
        {
            ClearCollection(GetListItems(this.itemList));
            ClearColumns(GetListColumns(this.itemList));
        }

        public void ClearMaxInfluencedItem(int len)
        {
            int i, j;
            object subItem;
            // Returns without change when there are fewer than len rows, or when the first row has
            // len or fewer subitems, because cell j needs subitem j+1 and j reaches len-1.
            if (GetCollectionCount(GetListItems(this.itemList)) < len) return;
            if (GetCollectionCount(GetItemSubItems(GetItemAt(GetListItems(this.itemList), 0))) <= len) return;
            // Positions are reset to -1, which no row or column index can equal, so no cell counts
            // as highlighted afterwards.
            this.maxRow1 = -1;
            this.maxRow2 = -1;
            this.maxRow3 = -1;
            this.maxCol1 = -1;
            this.maxCol2 = -1;
            this.maxCol3 = -1;
            // Only cells with j > i are visited, the upper triangle where values are entered; each
            // loses its underline and gets its colour back according to its read-only state.
            for (i = 0; i < len; i++)
                for (j = i + 1; j < len; j++)
                {
                    subItem = GetSubItemAt(GetItemSubItems(GetItemAt(GetListItems(this.itemList), i)), (j + 1));
                    SetSubItemShowUnderLine(subItem, false);
                    if (IsSubItemReadonly(subItem))
                        SetSubItemBackColor(subItem, this.readonlyBackColor);
                    else
                        SetSubItemBackColor(subItem, this.valueBackColor);
                }
        }
		
        public void SetMaxInfluencedItem(int row1, int col1, int row2, int col2, int row3, int col3, int len)
        {
            bool showFirst = false, showSecond = false, showThird = false;
            int i, j;
            object subItem;
            if (GetCollectionCount(GetListItems(this.itemList)) < len) return;
            if (GetCollectionCount(GetItemSubItems(GetItemAt(GetListItems(this.itemList), 0))) <= len) return;

            // Stores len and all six positions before any styling, even when the combo selection
            // will turn every highlight off.
            this.itemCount = len;
            this.maxRow1 = row1;
            this.maxRow2 = row2;
            this.maxRow3 = row3;
            this.maxCol1 = col1;
            this.maxCol2 = col2;
            this.maxCol3 = col3;

            // Combo index 0 shows all three highlights, 1 the first two, 2 only the first and 3
            // none; any other index leaves all flags false, so nothing is highlighted.
            if (GetListSelectedIndex(this.comboBox) == 0)
            {
                showFirst = true;
                showSecond = true;
                showThird = true;
            }
            if (GetListSelectedIndex(this.comboBox) == 1)
            {
                showFirst = true;
                showSecond = true;
                showThird = false;
            }
            if (GetListSelectedIndex(this.comboBox) == 2)
            {
                showFirst = true;
                showSecond = false;
                showThird = false;
            }
            if (GetListSelectedIndex(this.comboBox) == 3)
            {
                showFirst = false;
                showSecond = false;
                showThird = false;
            }

            // A pair can only match when its column is greater than its row, since only the upper
            // triangle is visited. The checks run first, second, third, so if two pairs name the
            // same cell the earlier colour wins. Example: with len 4, row1 0 and col1 2, subitem 3
            // of row 0 is coloured.
            for (i = 0; i < len; i++)
                for (j = i + 1; j < len; j++)
                {
                    subItem = GetSubItemAt(GetItemSubItems(GetItemAt(GetListItems(this.itemList), i)), (j + 1));
                    if ((i == row1) && (j == col1) && showFirst)
                    {
                        SetSubItemShowUnderLine(subItem, true);
                        SetSubItemBackColor(subItem, this.maxInfluencedColor1);
                        SetSubItemUnderLineColor(subItem, this.maxInfluencedColor1);
                    }
                    else if ((i == row2) && (j == col2) && showSecond)
                    {
                        SetSubItemShowUnderLine(subItem, true);
                        SetSubItemBackColor(subItem, this.maxInfluencedColor2);
                        SetSubItemUnderLineColor(subItem, this.maxInfluencedColor2);
                    }
                    else if ((i == row3) && (j == col3) && showThird)
                    {
                        SetSubItemShowUnderLine(subItem, true);
                        SetSubItemBackColor(subItem, this.maxInfluencedColor3);
                        SetSubItemUnderLineColor(subItem, this.maxInfluencedColor3);
                    }
                    else
                    {
                        // Every cell that is not highlighted is reset, so highlights from an
                        // earlier call are cleared in the same pass.
                        SetSubItemShowUnderLine(subItem, false);
                        if (IsSubItemReadonly(subItem))
                            SetSubItemBackColor(subItem, this.readonlyBackColor);
                        else
                            SetSubItemBackColor(subItem, this.valueBackColor);
                    }
                }
        }
		
		/// <summary>
		/// Uses col directly as the subitem index, without the +1 offset used by the other methods,
		/// so col 0 addresses the row's header cell.
		/// </summary>
		public void SetMaxNormalItem(int row,int col)
		{
			SetSubItemBackColor(GetSubItemAt(GetItemSubItems(GetItemAt(GetListItems(this.itemList),row)),col),this.maxInfluencedColor1);
		}
		
        /// <summary>
        /// Starts at column 1 so the header column never gets an editor. False removes all editors;
        /// otherwise fuzzy grids get a combo box and the others a text box. The isInplaceEdit field
        /// is not changed here.
        /// </summary>
        public void SetListItemInplaceEdit(bool isInplaceEdit)
        {
            int i;
            for (i = 1; i < GetCollectionCount(GetListColumns(this.itemList)); i++)
                if (!isInplaceEdit)
                    SetColumnEmbeddedType(GetColumnAt(GetListColumns(this.itemList), i), GLActivatedEmbeddedTypes.None);
                else if (this.isFuzzy)
                    SetColumnEmbeddedType(GetColumnAt(GetListColumns(this.itemList), i), GLActivatedEmbeddedTypes.ComboBox);
                else
                    SetColumnEmbeddedType(GetColumnAt(GetListColumns(this.itemList), i), GLActivatedEmbeddedTypes.TextBox);
        }
		
		/// <summary>
		/// Rebuilds the grid in passes whose order matters. All rows are added before any cells are
		/// appended to them, and cells are added in column order so that subitem j+1 lines up with
		/// column j+1.
		/// </summary>
		public void InitGridItems(MatrixItem[] items)
		{
			int i,j;
            GLSubItem subItem;
			ShapeInfoPair ss;
			GLColumn col=null;
			MatrixItem rowItem, colItem;
			string sText;
			
            this.ClearList();
           
			// Blanks both compare scale texts so no labels from an earlier pair remain.
			SetScaleItem1Text(this.compareScale,"");
			SetScaleItem2Text(this.compareScale,"");

            ClearArrayList(this.gridItems);
            for (i = 0; i < items.Length; i++)
                AddToArrayList(this.gridItems, items[i]);
			
			//Add Headers Item & Text Label.
            AddColumn(GetListColumns(this.itemList), "", 199, HorizontalAlignment.Center);
            // The empty column added first holds the row headers. Each item then adds a column
            // titled with its shape text, using the fuzzy width and a combo editor when isFuzzy is
            // set.
            for (i = 0; i < GetArrayListCount(this.gridItems); i++)
            {
                rowItem = (MatrixItem)GetArrayListItem(this.gridItems, i);
                if (this.isFuzzy)
                    col = (GLColumn)AddColumn(GetListColumns(this.itemList), GetShapeText(rowItem), ListControlValues.FuzzyWidth, HorizontalAlignment.Center);
                else
                    col = (GLColumn)AddColumn(GetListColumns(this.itemList), GetShapeText(rowItem), ListControlValues.Width, HorizontalAlignment.Center);
                if (this.isInplaceEdit)
                {
                    if (this.isFuzzy)
                        SetColumnEmbeddedType(col, GLActivatedEmbeddedTypes.ComboBox);
                    else
                        SetColumnEmbeddedType(col, GLActivatedEmbeddedTypes.TextBox);
                }
            }

            for (i = 0; i < GetArrayListCount(this.gridItems); i++)
            {
                rowItem = (MatrixItem)GetArrayListItem(this.gridItems, i);
                // Each new row starts with a single subitem, its header text, coloured as a
                // header.
                SetSubItemBackColor(GetSubItemAt(GetItemSubItems(AddItem(GetListItems(this.itemList), GetShapeText(rowItem))), 0), this.headerBackColor);
            }

            for (i = 0; i < GetArrayListCount(this.gridItems); i++)
                for (j = 0; j < GetArrayListCount(this.gridItems); j++)
                {
                    rowItem = (MatrixItem)GetArrayListItem(this.gridItems, i);
                    colItem = (MatrixItem)GetArrayListItem(this.gridItems, j);
                    // Every cell, including the diagonal and the lower half, is tagged with the
                    // row and column items' ids, texts and comments, so a handler can tell which
                    // pair the cell stands for.
                    ss = new ShapeInfoPair(GetShapeId(rowItem), GetShapeId(colItem),
                        (string)GetShapeText(rowItem), (string)GetShapeText(colItem),
                        false, (string)GetShapeComment(rowItem), (string)GetShapeComment(colItem));
                    // Diagonal and upper cells take their text from GetRowByIndex with different
                    // indices; lower cells stay empty.
                    if (i == j)
                        sText = (string)GetRowByIndex(3422);
                    else if (i < j)
                        sText = (string)GetRowByIndex(3428);
                    else
                        sText = "";
                    subItem = (GLSubItem)AddSubItem(GetItemSubItems(GetItemAt(GetListItems(this.itemList), i)), sText);
                    // Only i < j cells get the value colour. For example, in a 3-item grid, cells
                    // (0,1), (0,2) and (1,2) are inputs, and the other six get the no-input
                    // colour.
                    if (i < j)
                        SetSubItemBackColor(subItem, this.valueBackColor);
                    else
                        SetSubItemBackColor(subItem, this.valueNoInputBackColor);
                    SetSubItemTag(subItem, ss);
                }
		}
	}
}
