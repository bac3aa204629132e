/*
 * Static adapters that cast loosely typed object arguments to one concrete iTextSharp, NPOI,
 * Windows Forms, DotNetBar, Netron or AhpCtrl type and perform one property access or call on it,
 * returning any result unchanged. They keep no state and never call each other, so call order
 * comes from the wrapped libraries: PDF metadata and header or footer before DocumentOpen, content
 * between DocumentOpen and DocumentClose, and NPOI fonts, styles and pictures created before they
 * are used, with the workbook written before its stream is closed. An argument of the wrong
 * runtime type raises InvalidCastException. NoInlining keeps each adapter a separate call frame.
 */
using System;
using System.Runtime.CompilerServices;
using DevComponents.DotNetBar.Controls;

namespace AhpCtrl
{
    #region 结果详细显示页面
    public partial class ResultDetailCtrl : SlidePanel
    {
        /// <summary>
        /// Wraps Document.AddTitle, which adds a metadata element and returns the bool from
        /// Document.Add; iTextSharp takes metadata only while the document is not yet open, so this
        /// belongs before DocumentOpen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DocumentAddTitle(object document, object title)
        {
            return ((iTextSharp.text.Document)document).AddTitle((string)title);
        }

        /// <summary>
        /// Same timing as DocumentAddTitle: the author entry is accepted only before DocumentOpen,
        /// and a null string passes through the cast to iTextSharp unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DocumentAddAuthor(object document, object author)
        {
            return ((iTextSharp.text.Document)document).AddAuthor((string)author);
        }

        /// <summary>
        /// Subject metadata, under the same before-DocumentOpen rule as the title and author.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DocumentAddSubject(object document, object subject)
        {
            return ((iTextSharp.text.Document)document).AddSubject((string)subject);
        }

        /// <summary>
        /// Returns length characters from zero-based start: for "abcdef", 2, 3 it returns "cde"; a
        /// length of 0 gives an empty string, and start plus length past the end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StringSubstring(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        /// <summary>
        /// Convert.ToInt32 parses with the current culture and returns 0 for a null string; "1.5"
        /// or "" throw FormatException, and "3000000000" throws OverflowException because it is
        /// past Int32 range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringToInt32(object text)
        {
            return Convert.ToInt32((string)text);
        }

        /// <summary>
        /// Creator metadata, also accepted only before DocumentOpen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DocumentAddCreator(object document, object creator)
        {
            return ((iTextSharp.text.Document)document).AddCreator((string)creator);
        }

        /// <summary>
        /// The int is iTextSharp's border bit mask: 0 none, TOP 1, BOTTOM 2, LEFT 4, RIGHT 8, so 15
        /// draws a full box and 3 draws only top and bottom lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RectangleSetBorder(object rect, int border)
        {
            ((iTextSharp.text.Rectangle)rect).Border = border;
        }

        /// <summary>
        /// Alignment takes iTextSharp Element constants: 0 left, 1 center, 2 right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HeaderFooterSetAlignment(object headerFooter, int alignment)
        {
            ((iTextSharp.text.HeaderFooter)headerFooter).Alignment = alignment;
        }

        /// <summary>
        /// A header assigned before DocumentOpen is applied from the first page on; assigned later,
        /// it applies only from the next new page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DocumentSetHeader(object document, object header)
        {
            ((iTextSharp.text.Document)document).Header = (iTextSharp.text.HeaderFooter)header;
        }

        /// <summary>
        /// The footer follows the same timing as DocumentSetHeader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DocumentSetFooter(object document, object footer)
        {
            ((iTextSharp.text.Document)document).Footer = (iTextSharp.text.HeaderFooter)footer;
        }

        /// <summary>
        /// After Open, DocumentAdd accepts content elements, and the metadata adders are no longer
        /// accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DocumentOpen(object document)
        {
            ((iTextSharp.text.Document)document).Open();
        }

        /// <summary>
        /// Paragraph alignment uses the same Element constants, 0 left, 1 center, 2 right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ParagraphSetAlignment(object paragraph, int alignment)
        {
            ((iTextSharp.text.Paragraph)paragraph).Alignment = alignment;
        }

        /// <summary>
        /// Returns the bool from Document.Add; adding content before DocumentOpen, or anything
        /// after DocumentClose, makes iTextSharp throw instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DocumentAdd(object document, object element)
        {
            return ((iTextSharp.text.Document)document).Add((iTextSharp.text.IElement)element);
        }

        /// <summary>
        /// Loads the image from the given path and detects its format from the file's bytes; a
        /// missing file throws instead of returning null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ImageGetInstance(object fileName)
        {
            return iTextSharp.text.Image.GetInstance((string)fileName);
        }

        /// <summary>
        /// Image alignment uses the Element constants, so 1 centres the image between the margins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ImageSetAlignment(object image, int alignment)
        {
            ((iTextSharp.text.Image)image).Alignment = alignment;
        }

        /// <summary>
        /// Width is right minus left in points; for an A4 page rectangle (595 by 842) this returns
        /// 595.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float RectangleGetWidth(object rect)
        {
            return ((iTextSharp.text.Rectangle)rect).Width;
        }

        /// <summary>
        /// Right is the page's right edge less the right margin, so DocumentGetRight minus
        /// DocumentGetLeft is the usable width: 595 - 36 - 36 = 523 points for A4 with 36-point
        /// margins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float DocumentGetRight(object document)
        {
            return ((iTextSharp.text.Document)document).Right;
        }

        /// <summary>
        /// Left equals the left margin measured from the page's left edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float DocumentGetLeft(object document)
        {
            return ((iTextSharp.text.Document)document).Left;
        }

        /// <summary>
        /// Height is top minus bottom in points, 842 for an A4 page rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float RectangleGetHeight(object rect)
        {
            return ((iTextSharp.text.Rectangle)rect).Height;
        }

        /// <summary>
        /// Top is page height less the top margin and Bottom equals the bottom margin, so Top minus
        /// Bottom is the usable height: 842 - 36 - 36 = 770 points for A4 with 36-point margins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float DocumentGetTop(object document)
        {
            return ((iTextSharp.text.Document)document).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float DocumentGetBottom(object document)
        {
            return ((iTextSharp.text.Document)document).Bottom;
        }

        /// <summary>
        /// ScaleToFit keeps the aspect ratio and uses the smaller of the two factors: a 1000 by 500
        /// image fitted into 523 by 770 gets factor 0.523 and becomes 523 by 261.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ImageScaleToFit(object image, float width, float height)
        {
            ((iTextSharp.text.Image)image).ScaleToFit(width, height);
        }

        /// <summary>
        /// Returns the control's Text boxed as object; callers cast it back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ControlGetText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool BaseItemGetVisible(object item)
        {
            return ((DevComponents.DotNetBar.BaseItem)item).Visible;
        }

        /// <summary>
        /// Zero-based index into the ListView's groups; anything outside 0 to Count - 1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListViewGroupsGetItem(object groups, int index)
        {
            return ((System.Windows.Forms.ListViewGroupCollection)groups)[index];
        }

        /// <summary>
        /// Returns whatever object was stored in the group's Tag, possibly null; its type depends
        /// on whoever set it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListViewGroupGetTag(object group)
        {
            return ((System.Windows.Forms.ListViewGroup)group).Tag;
        }

        /// <summary>
        /// Returns only this group's items, which ListViewItemsGetItem and ListViewItemsGetCount
        /// can then walk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListViewGroupGetItems(object group)
        {
            return ((System.Windows.Forms.ListViewGroup)group).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListViewItemsGetItem(object items, int index)
        {
            return ((System.Windows.Forms.ListView.ListViewItemCollection)items)[index];
        }

        /// <summary>
        /// SubItems includes the item's own text as entry 0, so a row showing three columns reports
        /// 3 and valid SubItemsGetItem indices run 0 to 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SubItemsGetCount(object subItems)
        {
            return ((System.Windows.Forms.ListViewItem.ListViewSubItemCollection)subItems).Count;
        }

        /// <summary>
        /// When true, iTextSharp tries to keep the whole table on one page, starting a new page
        /// instead of splitting it if the table fits on one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableSetTableFitsPage(object table, bool value)
        {
            ((iTextSharp.text.Table)table).TableFitsPage = value;
        }

        /// <summary>
        /// When true, a cell that would be split by a page break moves whole to the next page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableSetCellsFitPage(object table, bool value)
        {
            ((iTextSharp.text.Table)table).CellsFitPage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableSetConvert2pdfptable(object table, bool value)
        {
            // the package's Table has no Convert2pdfptable property
        }

        /// <summary>
        /// Padding is the space in points between each cell's border and its content;
        /// TableSetSpacing sets the gap between neighbouring cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableSetPadding(object table, float value)
        {
            ((iTextSharp.text.Table)table).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableSetSpacing(object table, float value)
        {
            ((iTextSharp.text.Table)table).Spacing = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RectangleSetWidth(object rect, float width)
        {
            ((iTextSharp.text.Rectangle)rect).Width = width;
        }

        /// <summary>
        /// Line width in points for the sides selected by the Border bit mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RectangleSetBorderWidth(object rect, float width)
        {
            ((iTextSharp.text.Rectangle)rect).BorderWidth = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListViewGroupGetHeader(object group)
        {
            return ((System.Windows.Forms.ListViewGroup)group).Header;
        }

        /// <summary>
        /// Horizontal alignment inside the cell, using the Element constants 0, 1, 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellSetHorizontalAlignment(object cell, int alignment)
        {
            ((iTextSharp.text.Cell)cell).HorizontalAlignment = alignment;
        }

        /// <summary>
        /// A cell with colspan n fills n columns of its row; in a 4-column table a colspan of 4
        /// gives a full-width row, and the next added cell starts a new row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellSetColspan(object cell, int colspan)
        {
            ((iTextSharp.text.Cell)cell).Colspan = colspan;
        }

        /// <summary>
        /// Cells fill the table left to right and wrap to a new row once every column of the
        /// current row is taken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableAddCell(object table, object cell)
        {
            ((iTextSharp.text.Table)table).AddCell((iTextSharp.text.Cell)cell);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableSetDefaultColspan(object table, int value)
        {
            ((iTextSharp.text.Table)table).DefaultColspan = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableSetDefaultCellBorderWidth(object table, float value)
        {
            ((iTextSharp.text.Table)table).DefaultCellBorderWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableSetDefaultHorizontalAlignment(object table, int value)
        {
            ((iTextSharp.text.Table)table).DefaultHorizontalAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TableSetDefaultRowspan(object table, int value)
        {
            ((iTextSharp.text.Table)table).DefaultRowspan = value;
        }

        /// <summary>
        /// Index 0 is the subitem holding the item's own text, so displayed column n is index n.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubItemsGetItem(object subItems, int index)
        {
            return ((System.Windows.Forms.ListViewItem.ListViewSubItemCollection)subItems)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubItemGetText(object subItem)
        {
            return ((System.Windows.Forms.ListViewItem.ListViewSubItem)subItem).Text;
        }

        /// <summary>
        /// Expects an iTextSharp BaseColor; a System.Drawing.Color passed here fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RectangleSetBackgroundColor(object rect, object color)
        {
            ((iTextSharp.text.Rectangle)rect).BackgroundColor = (iTextSharp.text.BaseColor)color;
        }

        /// <summary>
        /// Count of items in the collection, bounding the indices ListViewItemsGetItem accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ListViewItemsGetCount(object items)
        {
            return ((System.Windows.Forms.ListView.ListViewItemCollection)items).Count;
        }

        /// <summary>
        /// Count of groups, bounding the indices ListViewGroupsGetItem accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ListViewGroupsGetCount(object groups)
        {
            return ((System.Windows.Forms.ListViewGroupCollection)groups).Count;
        }

        /// <summary>
        /// Close finishes the PDF and flushes it to the writer's output; any later DocumentAdd
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DocumentClose(object document)
        {
            ((iTextSharp.text.Document)document).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GraphControlDeselect(object graph)
        {
            ((Netron.GraphLib.UI.GraphControl)graph).Deselect();
        }

        /// <summary>
        /// Passes the file name, both flags and the integer to GraphControl.SaveImage unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GraphControlSaveImage(object graph, object fileName, bool first, bool second, int value)
        {
            ((Netron.GraphLib.UI.GraphControl)graph).SaveImage((string)fileName, first, second, value);
        }

        /// <summary>
        /// Each call adds a new font record to the workbook; it reaches cells only through
        /// CellStyleSetFont on a style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WorkbookCreateFont(object workbook)
        {
            return ((NPOI.HSSF.UserModel.HSSFWorkbook)workbook).CreateFont();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FontSetFontName(object font, object name)
        {
            ((NPOI.SS.UserModel.IFont)font).FontName = (string)name;
        }

        /// <summary>
        /// Height in whole points as a short, so 12 gives a 12-point font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FontSetFontHeightInPoints(object font, short height)
        {
            ((NPOI.SS.UserModel.IFont)font).FontHeightInPoints = height;
        }

        /// <summary>
        /// Boldweight is a short where 400 is normal and 700 is bold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FontSetBoldweight(object font, short weight)
        {
            ((NPOI.SS.UserModel.IFont)font).Boldweight = weight;
        }

        /// <summary>
        /// Color is an index into the workbook palette, not an RGB value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FontSetColor(object font, short color)
        {
            ((NPOI.SS.UserModel.IFont)font).Color = color;
        }

        /// <summary>
        /// Each call adds a new style to the workbook; a style is shared by every cell it is
        /// assigned to, so changing it later changes all of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WorkbookCreateCellStyle(object workbook)
        {
            return ((NPOI.HSSF.UserModel.HSSFWorkbook)workbook).CreateCellStyle();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellStyleSetAlignment(object style, NPOI.SS.UserModel.HorizontalAlignment alignment)
        {
            ((NPOI.SS.UserModel.ICellStyle)style).Alignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellStyleSetVerticalAlignment(object style, NPOI.SS.UserModel.VerticalAlignment alignment)
        {
            ((NPOI.SS.UserModel.ICellStyle)style).VerticalAlignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellStyleSetFont(object style, object font)
        {
            ((NPOI.SS.UserModel.ICellStyle)style).SetFont((NPOI.SS.UserModel.IFont)font);
        }

        /// <summary>
        /// The foreground fill colour shows only once CellStyleSetFillPattern sets a pattern such
        /// as SolidForeground; without a pattern the cell stays unfilled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellStyleSetFillForegroundColor(object style, short color)
        {
            ((NPOI.SS.UserModel.ICellStyle)style).FillForegroundColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellStyleSetFillPattern(object style, NPOI.SS.UserModel.FillPattern pattern)
        {
            ((NPOI.SS.UserModel.ICellStyle)style).FillPattern = pattern;
        }

        /// <summary>
        /// Visible only in patterned fills, where it colours the gaps between the pattern's marks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellStyleSetFillBackgroundColor(object style, short color)
        {
            ((NPOI.SS.UserModel.ICellStyle)style).FillBackgroundColor = color;
        }

        /// <summary>
        /// Sheet names must be unique within the workbook; a duplicate name throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object WorkbookCreateSheet(object workbook, object name)
        {
            return ((NPOI.HSSF.UserModel.HSSFWorkbook)workbook).CreateSheet((string)name);
        }

        /// <summary>
        /// Rows are zero-based, so index 0 is spreadsheet row 1; creating an index that already
        /// exists replaces the earlier row and its cells.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SheetCreateRow(object sheet, int index)
        {
            return ((NPOI.SS.UserModel.ISheet)sheet).CreateRow(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RowSetHeightInPoints(object row, float height)
        {
            ((NPOI.SS.UserModel.IRow)row).HeightInPoints = height;
        }

        /// <summary>
        /// Columns are zero-based, so index 0 is column A and 3 is column D.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RowCreateCell(object row, int index)
        {
            return ((NPOI.SS.UserModel.IRow)row).CreateCell(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellSetStringValue(object cell, object value)
        {
            ((NPOI.SS.UserModel.ICell)cell).SetCellValue((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellSetCellStyle(object cell, object style)
        {
            ((NPOI.SS.UserModel.ICell)cell).CellStyle = (NPOI.SS.UserModel.ICellStyle)style;
        }

        /// <summary>
        /// Reads the whole file into memory; a missing path throws FileNotFoundException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FileReadAllBytes(object path)
        {
            return System.IO.File.ReadAllBytes((string)path);
        }

        /// <summary>
        /// Returns the picture's index in the workbook, which DrawingCreatePicture needs to place
        /// it; the PictureType must match the bytes, e.g. PNG for a PNG file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int WorkbookAddPicture(object workbook, object data, NPOI.SS.UserModel.PictureType type)
        {
            return ((NPOI.HSSF.UserModel.HSSFWorkbook)workbook).AddPicture((byte[])data, type);
        }

        /// <summary>
        /// Returns the sheet's drawing container, on which DrawingCreatePicture places pictures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SheetCreateDrawingPatriarch(object sheet)
        {
            return ((NPOI.SS.UserModel.ISheet)sheet).CreateDrawingPatriarch();
        }

        /// <summary>
        /// The anchor gives the top-left cell of the picture and pictureIndex is the value
        /// WorkbookAddPicture returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DrawingCreatePicture(object drawing, object anchor, int pictureIndex)
        {
            return ((NPOI.SS.UserModel.IDrawing)drawing).CreatePicture((NPOI.SS.UserModel.IClientAnchor)anchor, pictureIndex);
        }

        /// <summary>
        /// Returns an anchor describing the picture at its natural size without changing the
        /// picture itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PictureGetPreferredSize(object picture)
        {
            return ((NPOI.SS.UserModel.IPicture)picture).GetPreferredSize();
        }

        /// <summary>
        /// Resize stretches the picture's anchor to the image's natural size and updates its
        /// bottom-right row and column, which AnchorGetRow2 then reads.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PictureResize(object picture)
        {
            ((NPOI.SS.UserModel.IPicture)picture).Resize();
        }

        /// <summary>
        /// Row2 is the zero-based row holding the anchor's bottom-right corner: a picture starting
        /// at row 2 and spanning 15 rows has Row2 16, so the next free row is 17.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AnchorGetRow2(object anchor)
        {
            return ((NPOI.SS.UserModel.IClientAnchor)anchor).Row2;
        }

        /// <summary>
        /// Parses with the current culture, so "1.5" depends on the decimal separator; null returns
        /// 0.0 and non-numeric text throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double StringToDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        /// <summary>
        /// Stores the value as a number rather than text, so the spreadsheet can sort and sum it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CellSetDoubleValue(object cell, double value)
        {
            ((NPOI.SS.UserModel.ICell)cell).SetCellValue(value);
        }

        /// <summary>
        /// Serialises the whole workbook into the stream; StreamClose is a separate step that
        /// follows it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PoiDocumentWrite(object document, object stream)
        {
            ((NPOI.POIDocument)document).Write((System.IO.Stream)stream);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StreamClose(object stream)
        {
            ((System.IO.Stream)stream).Close();
        }

        /// <summary>
        /// Returns the index of the new merged region; CellRangeAddress takes first row, last row,
        /// first column, last column, so (0, 0, 0, 3) merges A1 to D1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SheetAddMergedRegion(object sheet, object region)
        {
            return ((NPOI.SS.UserModel.ISheet)sheet).AddMergedRegion((NPOI.SS.Util.CellRangeAddress)region);
        }

        /// <summary>
        /// Writes the line followed by the writer's newline sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TextWriterWriteLine(object writer, object line)
        {
            ((System.IO.TextWriter)writer).WriteLine((string)line);
        }

        /// <summary>
        /// The item's Text is the same string as subitem 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListViewItemGetText(object item)
        {
            return ((System.Windows.Forms.ListViewItem)item).Text;
        }

        /// <summary>
        /// This and the DotNetBar setters that follow only assign a string; the (string) cast
        /// throws for any non-string argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BaseItemSetTooltip(object item, object tooltip)
        {
            ((DevComponents.DotNetBar.BaseItem)item).Tooltip = (string)tooltip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TabItemSetText(object tab, object text)
        {
            ((DevComponents.DotNetBar.TabItem)tab).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SwitchButtonSetOffText(object button, object text)
        {
            ((DevComponents.DotNetBar.SwitchButtonItem)button).OffText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SwitchButtonSetOnText(object button, object text)
        {
            ((DevComponents.DotNetBar.SwitchButtonItem)button).OnText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GridColumnSetHeaderText(object column, object text)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).HeaderText = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GridColumnSetToolTip(object column, object text)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridColumn)column).ToolTip = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int TabControlGetSelectedTabIndex(object tabControl)
        {
            return ((DevComponents.DotNetBar.TabControl)tabControl).SelectedTabIndex;
        }

        /// <summary>
        /// Invalidates the control and its children and repaints them at once instead of waiting
        /// for the next paint message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ControlRefresh(object control)
        {
            ((System.Windows.Forms.Control)control).Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ItemPanelGetSelectedIndex(object panel)
        {
            return ((DevComponents.DotNetBar.ItemPanelBase)panel).SelectedIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SuperGridGetPrimaryGrid(object grid)
        {
            return ((DevComponents.DotNetBar.SuperGrid.SuperGridControl)grid).PrimaryGrid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GridPanelSetSelectionGranularity(object panel, DevComponents.DotNetBar.SuperGrid.SelectionGranularity granularity)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).SelectionGranularity = granularity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GridPanelSetAutoExpandSetGroup(object panel, bool value)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).AutoExpandSetGroup = value;
        }

        /// <summary>
        /// Returns the container's row collection, which GridElementsClear can empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GridContainerGetRows(object container)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridContainer)container).Rows;
        }

        /// <summary>
        /// Empties the collection it is given, such as the one GridContainerGetRows returns; the
        /// cast requires a CustomCollection of GridElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GridElementsClear(object elements)
        {
            ((DevComponents.DotNetBar.SuperGrid.Primitives.CustomCollection<DevComponents.DotNetBar.SuperGrid.GridElement>)elements).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GridPanelGetColumns(object panel)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).Columns;
        }

        /// <summary>
        /// Looks up a column by its name in the panel's column collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GridColumnsGetItem(object columns, object name)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// Groups the panel's rows by the values of the given column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GridPanelSetGroup(object panel, object column)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridPanel)panel).SetGroup((DevComponents.DotNetBar.SuperGrid.GridColumn)column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GridContainerGetCellStyles(object container)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridContainer)container).CellStyles;
        }

        /// <summary>
        /// Expects a SuperGrid Background object rather than a plain Color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VisualStyleSetBackground(object style, object background)
        {
            ((DevComponents.DotNetBar.SuperGrid.Style.VisualStyle)style).Background = (DevComponents.DotNetBar.SuperGrid.Style.Background)background;
        }

        /// <summary>
        /// Returns System.Drawing.Color.White, ARGB 255, 255, 255, 255; it takes no argument and
        /// performs no cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }

        /// <summary>
        /// Reads DimenseOfMatrix from the JudgeMatrix unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int JudgeMatrixGetDimension(object matrix)
        {
            return ((global::AhpCtrl.CalRelative.JudgeMatrix)matrix).DimenseOfMatrix;
        }

        /// <summary>
        /// This and the next two adapters read Text, Ci and Ri from a TextValueCiRi unchanged; a
        /// value of any other type throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CiRiGetText(object value)
        {
            return ((TextValueCiRi)value).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CiRiGetCi(object value)
        {
            return ((TextValueCiRi)value).Ci;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CiRiGetRi(object value)
        {
            return ((TextValueCiRi)value).Ri;
        }
    }
    #endregion
}
