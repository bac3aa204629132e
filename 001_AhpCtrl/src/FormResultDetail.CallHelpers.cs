/*
 * Gathers static adapters that let the other members of FormResultDetail reach WinForms,
 * DotNetBar, ZedGraph, Netron, iTextSharp, file-system and string members through untyped object
 * arguments. Each helper casts its object arguments to one concrete type and does a single
 * property read or write, method call, indexer access or event subscription, returning the result
 * as object or as its native value type. The helpers share no state and impose no call order among
 * themselves, so any order comes from the library behind them, such as iTextSharp needing a writer
 * attached before its document is opened. An argument of the wrong type fails at the cast with an
 * InvalidCastException.
 */
namespace AhpCtrl
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Metro;
    using iTextSharp.text;
    using iTextSharp.text.html;
    using iTextSharp.text.pdf;
    using iTextSharp.text.rtf;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using ZedGraph;

    public partial class FormResultDetail : MetroForm
    {
        /// <summary>
        /// Control.ControlCollection derives from ArrangedElementCollection, so a control's
        /// Controls collection can be passed here; the IEnumerator comes back boxed as object and
        /// the caller must cast it back before calling MoveNext or Current.
        /// </summary>
        internal static object GetControlsEnumerator(object e)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)e).GetEnumerator();
        }

        /// <summary>
        /// Returns whatever object was stored in Tag, or null if nothing was stored.
        /// </summary>
        internal static object GetToolStripItemTag(object e)
        {
            return ((System.Windows.Forms.ToolStripItem)e).Tag;
        }

        /// <summary>
        /// Both operands are cast to string before ==, so this compares text, not references; two
        /// nulls give true, one null gives false, and a non-string argument throws at the cast.
        /// </summary>
        internal static bool StringEquals(object e, object l)
        {
            return (string)e == (string)l;
        }

        internal static void RemoveToolStripItem(object e, object l)
        {
            ((System.Windows.Forms.ToolStripItemCollection)e).Remove((System.Windows.Forms.ToolStripItem)l);
        }

        /// <summary>
        /// The ZedGraph CurveItem indexer returns the PointPair at position l, boxed as object.
        /// </summary>
        internal static object GetCurvePoint(object e, int l)
        {
            return ((ZedGraph.CurveItem)e)[l];
        }

        internal static void SetGroupTag(object e, object l)
        {
            ((System.Windows.Forms.ListViewGroup)e).Tag = l;
        }

        internal static object GetListViewGroups(object e)
        {
            return ((System.Windows.Forms.ListView)e).Groups;
        }

        /// <summary>
        /// Returns the index the new group takes in the collection.
        /// </summary>
        internal static int AddListViewGroup(object e, object l)
        {
            return ((System.Windows.Forms.ListViewGroupCollection)e).Add((System.Windows.Forms.ListViewGroup)l);
        }

        /// <summary>
        /// Add(string) builds a new ListViewItem with that text and returns it, so the caller can
        /// then style it, add sub-items and assign its group and tag.
        /// </summary>
        internal static object AddListViewItem(object e, object l)
        {
            return ((System.Windows.Forms.ListView.ListViewItemCollection)e).Add((string)l);
        }

        /// <summary>
        /// WinForms draws sub-items with the item's own colors while this is true, so it must be
        /// set to false before SetSubItemBackColor can show a per-cell color.
        /// </summary>
        internal static void SetUseItemStyleForSubItems(object e, bool l)
        {
            ((System.Windows.Forms.ListViewItem)e).UseItemStyleForSubItems = l;
        }

        internal static void SetItemBackColor(object e, System.Drawing.Color l)
        {
            ((System.Windows.Forms.ListViewItem)e).BackColor = l;
        }

        internal static object GetSubItems(object e)
        {
            return ((System.Windows.Forms.ListViewItem)e).SubItems;
        }

        /// <summary>
        /// Returns the new sub-item so its BackColor can be set separately.
        /// </summary>
        internal static object AddSubItem(object e, object l)
        {
            return ((System.Windows.Forms.ListViewItem.ListViewSubItemCollection)e).Add((string)l);
        }

        internal static void SetSubItemBackColor(object e, System.Drawing.Color l)
        {
            ((System.Windows.Forms.ListViewItem.ListViewSubItem)e).BackColor = l;
        }

        internal static void SetItemGroup(object e, object l)
        {
            ((System.Windows.Forms.ListViewItem)e).Group = (System.Windows.Forms.ListViewGroup)l;
        }

        internal static void SetItemTag(object e, object l)
        {
            ((System.Windows.Forms.ListViewItem)e).Tag = l;
        }

        internal static void SetSmallImageList(object e, object l)
        {
            ((System.Windows.Forms.ListView)e).SmallImageList = (System.Windows.Forms.ImageList)l;
        }

        internal static void SetButtonStyle(object e, DevComponents.DotNetBar.eButtonStyle l)
        {
            ((DevComponents.DotNetBar.ButtonItem)e).ButtonStyle = l;
        }

        internal static void SetItemName(object e, object l)
        {
            ((DevComponents.DotNetBar.BaseItem)e).Name = (string)l;
        }

        /// <summary>
        /// Each call adds another subscription; passing the same handler twice makes it run twice
        /// per click.
        /// </summary>
        internal static void AddItemClick(object e, object l)
        {
            ((DevComponents.DotNetBar.BaseItem)e).Click += (System.EventHandler)l;
        }

        internal static void SetAutoCheckOnClick(object e, bool l)
        {
            ((DevComponents.DotNetBar.ButtonItem)e).AutoCheckOnClick = l;
        }

        internal static void SetOptionGroup(object e, object l)
        {
            ((DevComponents.DotNetBar.ButtonItem)e).OptionGroup = (string)l;
        }

        internal static void SetColorTable(object e, DevComponents.DotNetBar.eButtonColor l)
        {
            ((DevComponents.DotNetBar.ButtonItem)e).ColorTable = l;
        }

        internal static void SetSymbol(object e, object l)
        {
            ((DevComponents.DotNetBar.ButtonItem)e).Symbol = (string)l;
        }

        internal static void SetBaseItemTag(object e, object l)
        {
            ((DevComponents.DotNetBar.BaseItem)e).Tag = l;
        }

        internal static int AddBaseItem(object e, object l)
        {
            // Returns the index of the added item within the sub-items collection.
            return ((DevComponents.DotNetBar.SubItemsCollection)e).Add((DevComponents.DotNetBar.BaseItem)l);
        }

        internal static object GetShapes(object e)
        {
            return ((Netron.GraphLib.UI.GraphControl)e).Shapes;
        }

        internal static void SetWeightText(object e, object l)
        {
            ((Netron.GraphLib.Shape)e).WeightText = (string)l;
        }

        /// <summary>
        /// These setters and the getters further down work on the same FormExportParameters
        /// properties, so values written here can be read back through the matching getters.
        /// </summary>
        internal static void SetExportAuthor(object e, object l)
        {
            ((FormExportParameters)e).Author = (string)l;
        }

        internal static void SetExportSubject(object e, object l)
        {
            ((FormExportParameters)e).Subject = (string)l;
        }

        internal static void SetExportTitle(object e, object l)
        {
            ((FormExportParameters)e).Title = (string)l;
        }

        internal static void SetExportHeaderText(object e, object l)
        {
            ((FormExportParameters)e).HeaderText = (string)l;
        }

        internal static void SetExportHeaderPos(object e, int value)
        {
            ((FormExportParameters)e).HeaderPos = value;
        }

        internal static void SetExportFooterPos(object e, int value)
        {
            ((FormExportParameters)e).FooterPos = value;
        }

        internal static void SetExportPrintHeader(object e, bool value)
        {
            ((FormExportParameters)e).PrintHeader = value;
        }

        internal static void SetExportPrintFooter(object e, bool value)
        {
            ((FormExportParameters)e).PrintFooter = value;
        }

        /// <summary>
        /// ShowDialog is modal: it blocks until the form closes and returns the chosen
        /// DialogResult.
        /// </summary>
        internal static System.Windows.Forms.DialogResult ShowFormDialog(object e)
        {
            return ((System.Windows.Forms.Form)e).ShowDialog();
        }

        internal static object GetExportAuthor(object e)
        {
            return ((FormExportParameters)e).Author;
        }

        internal static object GetExportTitle(object e)
        {
            return ((FormExportParameters)e).Title;
        }

        internal static object GetExportSubject(object e)
        {
            return ((FormExportParameters)e).Subject;
        }

        internal static bool GetExportPrintHeader(object e)
        {
            return ((FormExportParameters)e).PrintHeader;
        }

        internal static object GetExportHeaderText(object e)
        {
            return ((FormExportParameters)e).HeaderText;
        }

        internal static int GetExportHeaderPos(object e)
        {
            return ((FormExportParameters)e).HeaderPos;
        }

        internal static bool GetExportPrintFooter(object e)
        {
            return ((FormExportParameters)e).PrintFooter;
        }

        internal static int GetExportFooterPos(object e)
        {
            return ((FormExportParameters)e).FooterPos;
        }

        /// <summary>
        /// Append returns the same StringBuilder, so the result can be used for chaining.
        /// </summary>
        internal static object AppendText(object e, object l)
        {
            return ((System.Text.StringBuilder)e).Append((string)l);
        }

        /// <summary>
        /// WinForms expects the filter as description|pattern pairs separated by |, and a string in
        /// any other shape throws ArgumentException.
        /// </summary>
        internal static void SetDialogFilter(object e, object l)
        {
            ((System.Windows.Forms.FileDialog)e).Filter = (string)l;
        }

        internal static void SetDialogDefaultExt(object e, object l)
        {
            ((System.Windows.Forms.FileDialog)e).DefaultExt = (string)l;
        }

        internal static void SetOverwritePrompt(object e, bool l)
        {
            ((System.Windows.Forms.SaveFileDialog)e).OverwritePrompt = l;
        }

        /// <summary>
        /// Replaces every occurrence of l with m and returns a new string; the original string is
        /// unchanged.
        /// </summary>
        internal static object ReplaceChar(object e, char l, char m)
        {
            return ((string)e).Replace(l, m);
        }

        internal static void SetDialogFileName(object e, object l)
        {
            ((System.Windows.Forms.FileDialog)e).FileName = (string)l;
        }

        internal static System.Windows.Forms.DialogResult ShowCommonDialog(object e)
        {
            return ((System.Windows.Forms.CommonDialog)e).ShowDialog();
        }

        /// <summary>
        /// Read after ShowCommonDialog returns to get the path the user picked.
        /// </summary>
        internal static object GetDialogFileName(object e)
        {
            return ((System.Windows.Forms.FileDialog)e).FileName;
        }

        internal static object GetExceptionMessage(object e)
        {
            return ((System.Exception)e).Message;
        }

        /// <summary>
        /// Returns the shared error caption held by MessageBoxCaption.
        /// </summary>
        internal static object GetErrorCaption()
        {
            return MessageBoxCaption.Error;
        }

        internal static System.Windows.Forms.DialogResult ShowMessageBox(object e, object l, System.Windows.Forms.MessageBoxButtons m, System.Windows.Forms.MessageBoxIcon n)
        {
            return DevComponents.DotNetBar.MessageBoxEx.Show((string)e, (string)l, m, n);
        }

        /// <summary>
        /// Shows the toast over the given control with text l, duration m and position n, and
        /// returns the handle from DotNetBar.
        /// </summary>
        internal static System.IntPtr ShowToast(object e, object l, int m, DevComponents.DotNetBar.eToastPosition n)
        {
            return DevComponents.DotNetBar.ToastNotification.Show((System.Windows.Forms.Control)e, (string)l, m, n);
        }

        /// <summary>
        /// Returns -1 when the character is absent. For "C:\out\report.pdf" and '\' it returns 6,
        /// so SubstringOf(s, 0, 6) yields "C:\out" and SubstringFrom(s, 7) yields "report.pdf"; an
        /// index of -1 passed on as a length throws ArgumentOutOfRangeException.
        /// </summary>
        internal static int LastIndexOfChar(object e, char l)
        {
            return ((string)e).LastIndexOf(l);
        }

        /// <summary>
        /// The second argument is a length, not an end index: "abcdef" with 2 and 3 gives "cde".
        /// </summary>
        internal static object SubstringOf(object e, int l, int m)
        {
            return ((string)e).Substring(l, m);
        }

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        internal static object SubstringFrom(object e, int l)
        {
            return ((string)e).Substring(l);
        }

        /// <summary>
        /// Returns the DirectoryInfo; a directory that already exists is not an error.
        /// </summary>
        internal static object CreateDirectory(object e)
        {
            return System.IO.Directory.CreateDirectory((string)e);
        }

        /// <summary>
        /// Binds the HTML writer to the iTextSharp document so that elements added to the document
        /// are written to the stream.
        /// </summary>
        internal static object GetHtmlWriter(object e, object l)
        {
            return iTextSharp.text.html.HtmlWriter.GetInstance((iTextSharp.text.Document)e, (System.IO.Stream)l);
        }

        /// <summary>
        /// Returns a UTF-8 StreamReader; a missing file throws FileNotFoundException.
        /// </summary>
        internal static object OpenTextFile(object e)
        {
            return System.IO.File.OpenText((string)e);
        }

        internal static object ReadToEnd(object e)
        {
            return ((System.IO.TextReader)e).ReadToEnd();
        }

        internal static void CloseReader(object e)
        {
            ((System.IO.TextReader)e).Close();
        }

        internal static void WriteText(object e, object l)
        {
            ((System.IO.TextWriter)e).Write((string)l);
        }

        /// <summary>
        /// Closing the writer flushes buffered text to its stream.
        /// </summary>
        internal static void CloseWriter(object e)
        {
            ((System.IO.TextWriter)e).Close();
        }

        /// <summary>
        /// Returns -1 when not found and 0 for an empty search string; the comparison is
        /// culture-sensitive.
        /// </summary>
        internal static int IndexOfText(object e, object l)
        {
            return ((string)e).IndexOf((string)l);
        }

        internal static int GetTextLength(object e)
        {
            return ((string)e).Length;
        }

        internal static int GetBuilderLength(object e)
        {
            return ((System.Text.StringBuilder)e).Length;
        }

        /// <summary>
        /// Removes m characters starting at l and returns the same builder; a range past Length
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object RemoveFromBuilder(object e, int l, int m)
        {
            return ((System.Text.StringBuilder)e).Remove(l, m);
        }

        /// <summary>
        /// The returned path ends with a directory separator, so a file name can be appended
        /// directly.
        /// </summary>
        internal static object GetTempPath()
        {
            return System.IO.Path.GetTempPath();
        }

        internal static object GetRtfWriter(object e, object l)
        {
            return iTextSharp.text.rtf.RtfWriter2.GetInstance((iTextSharp.text.Document)e, (System.IO.Stream)l);
        }

        /// <summary>
        /// Deleting a file that does not exist raises no exception.
        /// </summary>
        internal static void DeleteFile(object e)
        {
            System.IO.File.Delete((string)e);
        }

        /// <summary>
        /// Returns the PdfWriter that renders the document to the stream; as with the HTML and RTF
        /// writers, this must happen before OpenDocument.
        /// </summary>
        internal static object GetPdfWriter(object e, object l)
        {
            return iTextSharp.text.pdf.PdfWriter.GetInstance((iTextSharp.text.Document)e, (System.IO.Stream)l);
        }

        /// <summary>
        /// Returns a new rectangle with width and height swapped, e.g. 595 x 842 becomes 842 x 595
        /// for landscape pages.
        /// </summary>
        internal static object RotateRectangle(object e)
        {
            return ((iTextSharp.text.Rectangle)e).Rotate();
        }

        internal static object GetFolderPath(System.Environment.SpecialFolder e)
        {
            return System.Environment.GetFolderPath(e);
        }

        /// <summary>
        /// Arguments are font name or path, encoding and whether to embed the font in the output.
        /// </summary>
        internal static object CreateBaseFont(object e, object l, bool m)
        {
            return iTextSharp.text.pdf.BaseFont.CreateFont((string)e, (string)l, m);
        }

        /// <summary>
        /// iTextSharp accepts document metadata such as title, author, subject and creator only
        /// before the document is opened.
        /// </summary>
        internal static bool AddDocumentTitle(object e, object l)
        {
            return ((iTextSharp.text.Document)e).AddTitle((string)l);
        }

        internal static bool AddDocumentAuthor(object e, object l)
        {
            return ((iTextSharp.text.Document)e).AddAuthor((string)l);
        }

        internal static bool AddDocumentSubject(object e, object l)
        {
            return ((iTextSharp.text.Document)e).AddSubject((string)l);
        }

        /// <summary>
        /// Same as SubstringOf: start index and length.
        /// </summary>
        internal static object SubstringRange(object e, int l, int m)
        {
            return ((string)e).Substring(l, m);
        }

        /// <summary>
        /// A null string gives 0, non-numeric text throws FormatException, and a value outside the
        /// Int32 range throws OverflowException.
        /// </summary>
        internal static int ToInt32(object e)
        {
            return System.Convert.ToInt32((string)e);
        }

        internal static bool AddDocumentCreator(object e, object l)
        {
            return ((iTextSharp.text.Document)e).AddCreator((string)l);
        }

        /// <summary>
        /// Border is an iTextSharp bit mask of sides; 0 removes every border.
        /// </summary>
        internal static void SetBorder(object e, int l)
        {
            ((iTextSharp.text.Rectangle)e).Border = l;
        }

        internal static void SetHeaderFooterAlignment(object e, int l)
        {
            ((iTextSharp.text.HeaderFooter)e).Alignment = l;
        }

        internal static void SetDocumentHeader(object e, object l)
        {
            ((iTextSharp.text.Document)e).Header = (iTextSharp.text.HeaderFooter)l;
        }

        internal static void SetDocumentFooter(object e, object l)
        {
            ((iTextSharp.text.Document)e).Footer = (iTextSharp.text.HeaderFooter)l;
        }

        /// <summary>
        /// After Open, elements can be added; adding to a document that is not open throws.
        /// </summary>
        internal static void OpenDocument(object e)
        {
            ((iTextSharp.text.Document)e).Open();
        }

        internal static void SetParagraphAlignment(object e, int l)
        {
            ((iTextSharp.text.Paragraph)e).Alignment = l;
        }

        internal static bool AddElement(object e, object l)
        {
            // Returns whether the document accepted the element.
            return ((iTextSharp.text.Document)e).Add((iTextSharp.text.IElement)l);
        }

        /// <summary>
        /// Loads the image from the given file path.
        /// </summary>
        internal static object GetPdfImage(object e)
        {
            return iTextSharp.text.Image.GetInstance((string)e);
        }

        internal static void SetImageAlignment(object e, int l)
        {
            ((iTextSharp.text.Image)e).Alignment = l;
        }

        /// <summary>
        /// The page rectangle's width and height include the margins, unlike the document's Left,
        /// Right, Top and Bottom edges below.
        /// </summary>
        internal static float GetRectangleWidth(object e)
        {
            return ((iTextSharp.text.Rectangle)e).Width;
        }

        /// <summary>
        /// Right minus Left is the printable width: on a 595 x 842 page with 36-point margins, 559
        /// - 36 = 523.
        /// </summary>
        internal static float GetDocumentRight(object e)
        {
            return ((iTextSharp.text.Document)e).Right;
        }

        internal static float GetDocumentLeft(object e)
        {
            return ((iTextSharp.text.Document)e).Left;
        }

        internal static float GetRectangleHeight(object e)
        {
            return ((iTextSharp.text.Rectangle)e).Height;
        }

        /// <summary>
        /// Top minus Bottom is the printable height: with the same page, 806 - 36 = 770.
        /// </summary>
        internal static float GetDocumentTop(object e)
        {
            return ((iTextSharp.text.Document)e).Top;
        }

        internal static float GetDocumentBottom(object e)
        {
            return ((iTextSharp.text.Document)e).Bottom;
        }

        /// <summary>
        /// ScaleToFit keeps the aspect ratio, so the image ends up no larger than l by m in either
        /// direction, e.g. 523 by 770 from the edges above.
        /// </summary>
        internal static void ScaleImageToFit(object e, float l, float m)
        {
            ((iTextSharp.text.Image)e).ScaleToFit(l, m);
        }

        internal static object GetControlText(object e)
        {
            return ((System.Windows.Forms.Control)e).Text;
        }

        internal static bool IsItemVisible(object e)
        {
            return ((DevComponents.DotNetBar.BaseItem)e).Visible;
        }

        /// <summary>
        /// Indexes the group collection; an out-of-range index throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetGroupAt(object e, int l)
        {
            return ((System.Windows.Forms.ListViewGroupCollection)e)[l];
        }

        internal static object GetGroupTag(object e)
        {
            return ((System.Windows.Forms.ListViewGroup)e).Tag;
        }

        internal static object GetGroupItems(object e)
        {
            return ((System.Windows.Forms.ListViewGroup)e).Items;
        }

        internal static object GetItemAt(object e, int l)
        {
            return ((System.Windows.Forms.ListView.ListViewItemCollection)e)[l];
        }

        internal static int GetSubItemCount(object e)
        {
            // The count includes the item's own text as sub-item 0, so an item with two added
            // sub-items reports 3.
            return ((System.Windows.Forms.ListViewItem.ListViewSubItemCollection)e).Count;
        }

        /// <summary>
        /// With TableFitsPage true, iTextSharp moves the table to a new page instead of splitting
        /// it, where the table fits on one.
        /// </summary>
        internal static void SetTableFitsPage(object e, bool l)
        {
            ((iTextSharp.text.Table)e).TableFitsPage = l;
        }

        internal static void SetCellsFitPage(object e, bool l)
        {
            ((iTextSharp.text.Table)e).CellsFitPage = l;
        }
    }
}
