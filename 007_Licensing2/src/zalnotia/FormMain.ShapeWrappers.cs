/*
 * Thin static helpers that each take the receiver and most reference arguments as object, cast
 * them to a concrete graph, spreadsheet, string, thread or form type, and forward to exactly one
 * member of that type. Netron diagrams, NPOI xls workbooks with styled cells, merged regions and
 * pictures, and progress-form updates can all be driven through these calls, with values passed
 * between helpers as object and re-typed only inside them. No helper keeps state, and each is
 * marked NoInlining so the JIT keeps it as its own call. A wrong argument type surfaces as
 * InvalidCastException inside the helper, and a null receiver reaching an instance member throws
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using AhpCtrl;
using AhpCtrl.MultiThreadCalc;
using FuzzyComprehensiveEvaluation.Model;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace zalnotia
{
    public partial class FormMain : DevComponents.DotNetBar.Metro.MetroAppForm
    {
        /// <summary>
        /// The returned shape is the object that SetShapeColor, SetShapeFont, SetShapeWidth and the
        /// other shape setters below expect as their first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddBasicShapeToGraph(object graph, BasicShapeType shapeType, object text, PointF location)
        {
            return ((GraphControl)graph).AddBasicShape(shapeType, (string)text, location);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeColor(object shape, Color color)
        {
            ((Shape)shape).ShapeColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEntityTextColor(object entity, Color color)
        {
            ((Entity)entity).TextColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeFont(object shape, object font)
        {
            ((Shape)shape).Font = (Font)font;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEntityText(object entity, object text)
        {
            ((Entity)entity).Text = (string)text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEntityShapeComment(object entity, object comment)
        {
            ((Entity)entity).ShapeComment = (string)comment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeWidth(object shape, float width)
        {
            ((Shape)shape).Width = width;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeHeight(object shape, float height)
        {
            ((Shape)shape).Height = height;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShapeId(object shape, long id)
        {
            ((Shape)shape).ShapeID = id;
        }
        /// <summary>
        /// No cast is applied to tag, so any object, including null, is stored as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEntityTag(object entity, object tag)
        {
            ((Entity)entity).Tag = tag;
        }
        /// <summary>
        /// This and the next two helpers read static members of ItemsText on every call, so a
        /// change made to ItemsText is seen by the next call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMiddleText()
        {
            return ItemsText.MiddleText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBottomText()
        {
            return ItemsText.BottomText;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelText()
        {
            return ItemsText.LabelText;
        }
        /// <summary>
        /// The index goes straight to the ShapeCollection indexer, and no range check happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShapeAt(object shapes, int index)
        {
            return ((ShapeCollection)shapes)[index];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShapeConnectors(object shape)
        {
            return ((Shape)shape).Connectors;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnectorByName(object connectors, object name)
        {
            return ((ConnectorCollection)connectors)[(string)name];
        }
        /// <summary>
        /// Both ends must be Connector objects, such as values returned by GetConnectorByName. The
        /// visible flag is passed through unchanged, and the new connection is returned so
        /// SetConnectionLineEnd can style it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddConnectionBetween(object graph, object from, object to, bool visible)
        {
            return ((GraphControl)graph).AddConnection((Connector)from, (Connector)to, visible);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnectionLineEnd(object connection, ConnectionEnd lineEnd)
        {
            ((Connection)connection).LineEnd = lineEnd;
        }
        /// <summary>
        /// Update paints any regions already invalidated right away, while Invalidate only marks
        /// the control for a later paint message. Calling InvalidateControl and then UpdateControl
        /// forces a synchronous repaint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateControl(object control)
        {
            ((Control)control).Update();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateControl(object control)
        {
            ((Control)control).Invalidate();
        }
        /// <summary>
        /// Each call adds a new font record to the workbook. One font object can be attached to
        /// many cell styles through SetCellStyleFont2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateWorkbookFont(object workbook)
        {
            return ((HSSFWorkbook)workbook).CreateFont();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontName(object font, object name)
        {
            ((IFont)font).FontName = (string)name;
        }
        /// <summary>
        /// The height is in whole points, so 12 gives a 12-point font, which the xls font record
        /// stores in twentieths of a point as 240.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontHeightInPoints(object font, short height)
        {
            ((IFont)font).FontHeightInPoints = height;
        }
        /// <summary>
        /// In the xls font record the weight is a short, where 400 is normal and 700 is bold.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontBoldWeight(object font, short weight)
        {
            ((IFont)font).Boldweight = weight;
        }
        /// <summary>
        /// The color is a palette index, not an RGB value, and is resolved against the workbook's
        /// color palette.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFontColor(object font, short color)
        {
            ((IFont)font).Color = color;
        }
        /// <summary>
        /// As with fonts, each call adds a new style record to the workbook, so creating a style
        /// once and sharing it across cells keeps the style table small.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateWorkbookCellStyle(object workbook)
        {
            return ((HSSFWorkbook)workbook).CreateCellStyle();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleAlignment(object style, NPOI.SS.UserModel.HorizontalAlignment alignment)
        {
            ((ICellStyle)style).Alignment = alignment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleVerticalAlignment(object style, NPOI.SS.UserModel.VerticalAlignment alignment)
        {
            ((ICellStyle)style).VerticalAlignment = alignment;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFont2(object style, object font)
        {
            ((ICellStyle)style).SetFont((IFont)font);
        }
        /// <summary>
        /// In xls files the foreground color shows only when FillPattern is set to a visible
        /// pattern such as SolidForeground. With no pattern, the cell stays unfilled whatever this
        /// value is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFillForegroundColor(object style, short color)
        {
            ((ICellStyle)style).FillForegroundColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFillPattern(object style, FillPattern pattern)
        {
            ((ICellStyle)style).FillPattern = pattern;
        }
        /// <summary>
        /// The background color is used by patterned fills. For a solid fill, the visible color
        /// comes from FillForegroundColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFillBackgroundColor(object style, short color)
        {
            ((ICellStyle)style).FillBackgroundColor = color;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateSheet2(object workbook, object sheetName)
        {
            // The check reads Length, so a null name throws NullReferenceException here before
            // either CreateSheet overload is reached.
            if (((string)sheetName).Length == 0)
                return ((HSSFWorkbook)workbook).CreateSheet(); // hidden sheet names are empty: the workbook names the sheet
            return ((HSSFWorkbook)workbook).CreateSheet((string)sheetName);
        }
        /// <summary>
        /// The width is in units of 1/256 of a character width, so a 20-character column is 20 *
        /// 256 = 5120.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSheetColumnWidth(object sheet, int column, int width)
        {
            ((ISheet)sheet).SetColumnWidth(column, width);
        }
        /// <summary>
        /// Row and cell indexes are zero-based, so rowIndex 0 is the first sheet row and column 2
        /// is column C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateSheetRow(object sheet, int rowIndex)
        {
            return ((ISheet)sheet).CreateRow(rowIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeightInPoints(object row, float height)
        {
            ((IRow)row).HeightInPoints = height;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateRowCell(object row, int column)
        {
            return ((IRow)row).CreateCell(column);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellText(object cell, object text)
        {
            ((ICell)cell).SetCellValue((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellStyleOfCell(object cell, object style)
        {
            ((ICell)cell).CellStyle = (ICellStyle)style;
        }
        /// <summary>
        /// Returns local time, not UTC, read at the moment of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// Returns a non-generic IEnumerator positioned before the first element, so MoveNext must
        /// be called before Current is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetObjectEnumerator(object collection)
        {
            return ((System.Collections.IEnumerable)collection).GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble2(object text)
        {
            return System.Convert.ToDouble((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellNumericValue(object cell, double value)
        {
            ((ICell)cell).SetCellValue(value);
        }
        /// <summary>
        /// A negative input yields NaN rather than an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CalculateSquareRoot(double value)
        {
            return System.Math.Sqrt(value);
        }
        /// <summary>
        /// string.Concat treats a null part as an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTesteeById2(object model, long id)
        {
            return ((FCEModel)model).GetTesteeById(id);
        }
        /// <summary>
        /// Counts only the outer list: for groups [[a,b],[c]] it returns 2, not the 3 results
        /// inside them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountResultGroups(object list)
        {
            return ((List<List<FCEResult>>)list).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountResults(object list)
        {
            return ((List<FCEResult>)list).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountScoreGroups(object list)
        {
            return ((List<List<EvaScore>>)list).Count;
        }
        /// <summary>
        /// ToUpper and ToLower both use the current culture's casing rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }
        /// <summary>
        /// With GetCurrentUICulture and GetCultureName, this reads the calling thread's UI culture
        /// as a name such as "en-US". The result describes whichever thread makes the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentThread()
        {
            return Thread.CurrentThread;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentUICulture(object thread)
        {
            return ((Thread)thread).CurrentUICulture;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCultureName(object culture)
        {
            return ((CultureInfo)culture).Name;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
        /// <summary>
        /// Path.GetTempPath returns a path ending in a directory separator, so a file name can be
        /// appended directly, for example with ConcatFourStrings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTempFolderPath()
        {
            return Path.GetTempPath();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeselectAllShapes(object graph)
        {
            ((GraphControl)graph).Deselect();
        }
        /// <summary>
        /// The four arguments go unchanged to GraphControl.SaveImage. A file written this way can
        /// be loaded with ReadFileBytes and handed to AddWorkbookPicture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveGraphImage(object graph, object fileName, bool includeBorder, bool transparent, int margin)
        {
            ((GraphControl)graph).SaveImage((string)fileName, includeBorder, transparent, margin);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileBytes(object fileName)
        {
            return File.ReadAllBytes((string)fileName);
        }
        /// <summary>
        /// Returns the picture's index in the workbook, and that index, not the bytes, is what
        /// CreatePictureInDrawing takes. pictureType has to describe the actual format of the
        /// bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddWorkbookPicture(object workbook, object data, PictureType pictureType)
        {
            return ((HSSFWorkbook)workbook).AddPicture((byte[])data, pictureType);
        }
        /// <summary>
        /// A drawing patriarch must exist before pictures can be placed on the sheet. In HSSF,
        /// creating it again discards the sheet's existing drawings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDrawingPatriarch2(object sheet)
        {
            return ((ISheet)sheet).CreateDrawingPatriarch();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreatePictureInDrawing(object drawing, object anchor, int pictureIndex)
        {
            return ((IDrawing)drawing).CreatePicture((IClientAnchor)anchor, pictureIndex);
        }
        /// <summary>
        /// GetPreferredSize reports the image's natural size. ResizePicture then stretches the
        /// picture's anchor to that size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureSize(object picture)
        {
            return ((IPicture)picture).GetPreferredSize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResizePicture(object picture)
        {
            ((IPicture)picture).Resize();
        }
        /// <summary>
        /// Row2 is the zero-based row where the anchor ends. Read after ResizePicture, it gives the
        /// row holding the picture's bottom edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAnchorRow2(object anchor)
        {
            return ((IClientAnchor)anchor).Row2;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetErrorCaption()
        {
            return MessageBoxCaption.Error;
        }
        /// <summary>
        /// The workbook must be written before CloseStream. For a FileStream, closing flushes the
        /// buffered bytes to disk.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteDocumentToStream(object document, object stream)
        {
            ((POIDocument)document).Write((Stream)stream);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream(object stream)
        {
            ((System.IO.Stream)stream).Close();
        }
        /// <summary>
        /// Blocks until the user closes the box, then returns the button that was pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption, buttons, icon);
        }
        /// <summary>
        /// Returns -1 when value is absent, and passing that to SubstringFrom throws
        /// ArgumentOutOfRangeException, so the result needs checking first. The comparison is
        /// culture-sensitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceChars(object text, char oldChar, char newChar)
        {
            return ((string)text).Replace(oldChar, newChar);
        }
        /// <summary>
        /// For example, "abcdef" with startIndex 2 and length 3 gives "cde".
        /// ArgumentOutOfRangeException is thrown when startIndex plus length exceeds the text
        /// length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringRange(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }
        /// <summary>
        /// Returns the index of the new region in the sheet's list of merged regions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddMergedRegion2(object sheet, object region)
        {
            return ((ISheet)sheet).AddMergedRegion((CellRangeAddress)region);
        }
        /// <summary>
        /// This and the next helper only read delegates from the import parameter object. They do
        /// not invoke them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProgressDelegate(object paras)
        {
            return ((ImportFceXlsParas)paras).ProgressDelegate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEndInvokeDelegate(object paras)
        {
            return ((ImportFceXlsParas)paras).EndInvokeDelegate;
        }
        /// <summary>
        /// BeginInvoke queues the delegate onto the thread that owns the control's handle and
        /// returns at once with an IAsyncResult. The args array supplies the delegate's parameters
        /// in order, and the handle must already exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginInvokeControl(object control, object method, object args)
        {
            return ((Control)control).BeginInvoke((Delegate)method, (object[])args);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object control)
        {
            return ((Control)control).Visible;
        }
        /// <summary>
        /// This and the next two helpers only set properties on the progress form. No range or
        /// value checks happen here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanClose(object form, bool canClose)
        {
            ((FormSingleProcess)form).CanClose = canClose;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProgressText(object form, object text)
        {
            ((FormSingleProcess)form).ProgressText = (string)text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetProcessValue(object form, int value)
        {
            ((FormSingleProcess)form).ProcessValue = value;
        }
    }
}
