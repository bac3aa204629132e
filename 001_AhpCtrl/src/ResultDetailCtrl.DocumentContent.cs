/*
 * Builds the PDF export for this result panel and saves the model graph as an image. WriteDocument
 * first sets metadata, the creation-date text and the optional header and footer, and only then
 * opens the document. It then writes the title, an optional image scaled to the page, and caption
 * lines. After that it adds one table per result list group that the export checkboxes allow, and
 * closes the document. SaveModelImage picks which graph to save from the checkboxes and returns
 * whether a file was written. It reports failure as false rather than throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// 添加内容（作为 pdf）
        /// </summary>
        /// <param name="document"></param>
        /// <param name="imagePath"></param>
        /// <param name="options"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteDocument(iTextSharp.text.Document document, string imagePath, int options)
        {
            // Only iTextSharp document and IO errors are caught below; each closes the document
            // and rethrows as a plain Exception carrying the original message.
            try
            {
                // SIMHEI.TTF is loaded from the system Fonts folder with Identity-H encoding so
                // the Chinese labels render; the font is not embedded, so the reader's machine
                // must supply it.
                var baseFont = iTextSharp.text.pdf.BaseFont.CreateFont(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "SIMHEI.TTF"), "Identity-H", iTextSharp.text.pdf.BaseFont.NOT_EMBEDDED);
                var titleFont = new iTextSharp.text.Font(baseFont, 24, iTextSharp.text.Font.NORMAL);
                var textFont = new iTextSharp.text.Font(baseFont, 12, iTextSharp.text.Font.NORMAL);
                var boldFont = new iTextSharp.text.Font(baseFont, 12, iTextSharp.text.Font.BOLD);
                // iTextSharp needs metadata, header and footer set before the document is opened,
                // so these calls must stay ahead of OpenDocument.
                AddDocumentTitle(document, docTitle);
                AddDocumentAuthor(document, docAuthor);
                AddDocumentSubject(document, docSubject);

                var dateBuilder = new System.Text.StringBuilder();

                // The three parts come from fixed positions of the six-character yyMMdd text, so
                // the year is two digits only. Each part goes back to text via int ToString, so a
                // month like "03" is written as 3 if ParseInt drops the zero.
                int year = ParseInt(SubstringOf(DateTime.Now.ToString("yyMMdd"), 0, 2)),
                    month = ParseInt(SubstringOf(DateTime.Now.ToString("yyMMdd"), 2, 2)),
                    day = ParseInt(SubstringOf(DateTime.Now.ToString("yyMMdd"), 4, 2));
                AppendText(dateBuilder, "文件生成日期：");
                AppendText(dateBuilder, year.ToString());
                AppendText(dateBuilder, "年");
                AppendText(dateBuilder, month.ToString());
                AppendText(dateBuilder, "月");
                AppendText(dateBuilder, day.ToString());
                // The date text is stored through AddDocumentCreator, so it ends up as document
                // metadata rather than page content.
                AddDocumentCreator(document, string.Concat(dateBuilder.ToString(), "日"));

                if (printHeader)
                {
                    // The header is a single Phrase in the body font, with no page number.
                    var header = new iTextSharp.text.HeaderFooter(new iTextSharp.text.Phrase(headerText, textFont), false);
                    SetBorder(header, 2);
                    // Alignment values 0, 1 and 2 pass through unchanged; any other value falls
                    // back to 1, the same as the footer below.
                    switch (headerAlignment)
                    {
                        case 0:
                            SetHeaderFooterAlignment(header, 0);
                            break;
                        case 1:
                            SetHeaderFooterAlignment(header, 1);
                            break;
                        case 2:
                            SetHeaderFooterAlignment(header, 2);
                            break;
                        default:
                            SetHeaderFooterAlignment(header, 1);
                            break;
                    }
                    SetHeader(document, header);
                }

                if (printFooter)
                {
                    // The footer is built from two empty Phrases and is given border setting 1
                    // rather than the header's 2.
                    var footer = new iTextSharp.text.HeaderFooter(new iTextSharp.text.Phrase(""), new iTextSharp.text.Phrase(""));
                    SetBorder(footer, 1);
                    switch (footerAlignment)
                    {
                        case 0:
                            SetHeaderFooterAlignment(footer, 0);
                            break;
                        case 1:
                            SetHeaderFooterAlignment(footer, 1);
                            break;
                        case 2:
                            SetHeaderFooterAlignment(footer, 2);
                            break;
                        default:
                            SetHeaderFooterAlignment(footer, 1);
                            break;
                    }
                    SetFooter(document, footer);
                }

                // Everything added after this point is page content; only the steps above could
                // change headers and metadata.
                OpenDocument(document);

                var title = new iTextSharp.text.Paragraph(docTitle, titleFont);
                SetParagraphAlignment(title, 1);
                AddToDocument(document, title);
                // An empty title-font paragraph serves as a vertical spacer and is reused before
                // the captions and before tables.
                var blank = new iTextSharp.text.Paragraph("", titleFont);
                SetParagraphAlignment(blank, 1);
                AddToDocument(document, blank);

                // A null imagePath skips the picture entirely and goes straight to the captions.
                if (imagePath != null)
                {
                    /**
                     * 图片导出尺寸调整
                     * 
                     * 横向：
                     *  iTextSharp.text.Image.ScaledWidth > (页面宽度 - 页面外边距)
                     * 纵向：
                     *  iTextSharp.text.Image.ScaledHeight > (页面高度 - 页面外边距 - 文件生成日期高度)
                     * 
                     */
                    var image = (iTextSharp.text.Image)GetImage(imagePath);
                    SetImageAlignment(image, 1);
                    // Options value 2 adds the image at its loaded size with no fitting.
                    if (options != 2)
                    {
                        // The usable height subtracts a fixed 96 beyond the margins to leave room
                        // below the image. Example: with 500 usable width and 700 usable height, a
                        // 1000 by 1000 image exceeds both.
                        if (GetWidth(image) > GetRight(document) - GetLeft(document) &&
                            GetHeight(image) > GetTop(document) - GetBottom(document) - 96)
                        {
                            /**
                             * 横向纵向都大于的情况
                             * 将横向或者纵向作为参考
                             */
                            float widthRatio = GetWidth(image) / (GetRight(document) - GetLeft(document)),
                                heightRatio = GetHeight(image) / (GetTop(document) - GetBottom(document) - 96);
                            // Continuing the example, widthRatio is 2.0 and heightRatio is about
                            // 1.43, so width governs. The image becomes 500 wide and 1000 ×
                            // 500/1000 = 500 high, which fits both limits.
                            if (widthRatio > heightRatio /* 比例大的作为依据 */)
                            {
                                ScaleImageToFit(image, GetRight(document) - GetLeft(document), GetHeight(image) *
                                    ((GetRight(document) - GetLeft(document)) / GetWidth(image)));
                            }
                            else
                            {
                                // Scaling by the height limit keeps the aspect ratio, and the
                                // width can only shrink because heightRatio was the larger ratio.
                                ScaleImageToFit(image, GetWidth(image) * ((GetTop(document) - GetBottom(document) - 96) / GetHeight(image)),
                                    GetTop(document) - GetBottom(document) - 96);
                            }
                        }
                        else if (GetWidth(image) > GetRight(document) - GetLeft(document))
                        {
                            /**
                             * 仅横向超过的时候
                             * 对横向做等比例调整
                             */
                            ScaleImageToFit(image, GetRight(document) - GetLeft(document), GetHeight(image) *
                                ((GetRight(document) - GetLeft(document)) / GetWidth(image)));
                        }
                        else if (GetHeight(image) > GetTop(document) - GetBottom(document) - 96)
                        {
                            /**
                             * 仅纵向超过的时候
                             * 对纵向做等比例调整
                             */
                            ScaleImageToFit(image, GetWidth(image) * ((GetTop(document) - GetBottom(document) - 96) / GetHeight(image)),
                                GetTop(document) - GetBottom(document) - 96);
                        }
                        else
                        {
                            /**
                             * 横向纵向都不超过的情况
                             * 原尺寸
                             */
                            ScaleImageToFit(image, GetWidth(image), GetHeight(image));
                        }
                    }
                    // The image goes in after the scaling, so ScaleImageToFit must run before this
                    // call for it to take effect.
                    AddToDocument(document, image);
                }

                AddToDocument(document, blank);
                var text = new System.Text.StringBuilder();
                // The conclusion and scale label texts are joined with no separator into one bold
                // left-aligned line.
                AppendText(text, GetControlText(labelConclusion));
                AppendText(text, GetControlText(labelScale));
                var caption = new iTextSharp.text.Paragraph(text.ToString(), boldFont);
                SetParagraphAlignment(caption, 0);
                AddToDocument(document, caption);
                // The same builder is reused throughout, so it is cleared before each new piece of
                // text.
                RemoveText(text, 0 /* 清空缓冲区 */, GetLength(text));
                // If the weight title is hidden, the builder stays empty and an empty bold
                // paragraph is still added.
                if (IsItemVisible(labelWeightTitle))
                {
                    AppendText(text, GetItemText(labelWeightTitle));
                }
                var schemeCaption = new iTextSharp.text.Paragraph(text.ToString(), boldFont);
                SetParagraphAlignment(schemeCaption, 0);
                AddToDocument(document, schemeCaption);

                var rowIndex = 0;
                var itemIndex = 0;
                var subIndex = 0;

                /** 用于导出当前方案的所有组合权重 */
                System.Windows.Forms.ListViewItem item = null;
                iTextSharp.text.Table table = null;
                iTextSharp.text.Cell cell = null;

                /** 将lista内容填入 */
                for (rowIndex = 0; rowIndex < GetGroupCount(GetGroups(listResult)); rowIndex++)
                {
                    // The three empty branches skip a group: bottom, middle and tag-0 groups are
                    // left out when their matching export checkbox is unchecked. Every other group
                    // reaches the else branch.
                    if ((ListRowDataType)GetGroupTag(GetGroup(GetGroups(listResult), rowIndex)) == ListRowDataType.BottomItem && !IsChecked(checkExportBottom))
                    {
                    }
                    else if ((ListRowDataType)GetGroupTag(GetGroup(GetGroups(listResult), rowIndex)) == ListRowDataType.MiddleItem && !IsChecked(checkExportMiddle))
                    {
                    }
                    else if ((int)(ListRowDataType)GetGroupTag(GetGroup(GetGroups(listResult), rowIndex)) == 0 && !IsChecked(checkExportTop))
                    {
                    }
                    else
                    {
                        /** 初始化表格 设置表格的格式 颜色 字体 */
                        table = new iTextSharp.text.Table(GetSubItemCount(GetSubItems(GetItem(GetGroupItems(GetGroup(GetGroups(listResult), rowIndex)), 0))));
                        // The fitTablesToPage flag drives both the PdfPTable conversion and the
                        // cell-fit setting together, while TableFitsPage is always on.
                        if (fitTablesToPage)
                        {
                            SetConvert2pdfptable(table, true);
                            SetCellsFitPage(table, true);
                        }
                        else
                        {
                            SetConvert2pdfptable(table, false);
                            SetCellsFitPage(table, false);
                        }
                        SetTableFitsPage(table, true);
                        SetPadding(table, 2f); // 内边距
                        SetSpacing(table, 0f); // Spacing
                        SetWidth(table, 100f); // 百分比宽度
                        // Value 2 centres the table, 0 left-aligns it and 1 left-aligns it without
                        // the spacer paragraph. Any other value sets neither alignment nor spacer.
                        switch (options)
                        {
                            case 2:
                                SetDefaultAlignment(table, 1);
                                AddToDocument(document, blank);
                                break;
                            case 0:
                                SetDefaultAlignment(table, 0);
                                AddToDocument(document, blank);
                                break;
                            case 1:
                                SetDefaultAlignment(table, 0);
                                break;
                        }

                        RemoveText(text, 0 /* 清空缓冲区 */, GetLength(text));
                        AppendText(text, GetGroupHeader(GetGroup(GetGroups(listResult), rowIndex)));
                        // The group header becomes a bold, borderless first cell spanning every
                        // column, acting as the table caption.
                        cell = new iTextSharp.text.Cell(new iTextSharp.text.Phrase(text.ToString(), boldFont));
                        SetHorizontalAlignment(cell, 0);
                        AddCellText(cell, GetSubItemCount(GetSubItems(GetItem(GetGroupItems(GetGroup(GetGroups(listResult), rowIndex)), 0)))); // 跨列
                        SetBorder(cell, 0);
                        AddTableCell(table, cell);

                        // These defaults are set after the caption cell, so they shape only the
                        // data cells added below.
                        SetDefaultHorizontalAlignment(table, 1);
                        SetBorderWidth(table, 1f);
                        SetDefaultRowspan(table, 1);
                        SetDefaultColspan(table, 1);

                        // Groups and items are fetched again on every pass instead of being
                        // cached; the order they return is the order of the PDF rows.
                        for (itemIndex = 0; itemIndex < GetItemCount(GetGroupItems(GetGroup(GetGroups(listResult), rowIndex))); itemIndex++)
                        {
                            item = (System.Windows.Forms.ListViewItem)GetItem(GetGroupItems(GetGroup(GetGroups(listResult), rowIndex)), itemIndex);

                            for (subIndex = 0; subIndex < GetSubItemCount(GetSubItems(item)); subIndex++)
                            {
                                RemoveText(text, 0 /* 清空缓冲区 */, GetLength(text));
                                AppendText(text, GetSubItemText(GetSubItem(GetSubItems(item), subIndex)));
                                cell = new iTextSharp.text.Cell(new iTextSharp.text.Phrase(text.ToString(), textFont));
                                // Cells in the first row and the first column get
                                // exportHeaderBackColor, marking them as row and column headings.
                                if (itemIndex == 0 || subIndex == 0)
                                {
                                    SetBackgroundColor(cell, new iTextSharp.text.BaseColor(exportHeaderBackColor));
                                }
                                AddTableCell(table, cell);
                            }
                        }
                        // Each group's table is added as soon as it is filled, so tables appear in
                        // group order.
                        AddToDocument(document, table);
                    }
                }
            }
            catch (iTextSharp.text.DocumentException ex)
            {
                // Closing before rethrowing leaves the document closed on these failures, just as
                // on the normal path.
                CloseDocument(document);
                throw new Exception(string.Concat("导出时出现异常 ", GetMessage(ex)));
            }
            catch (System.IO.IOException ex)
            {
                CloseDocument(document);
                throw new Exception(string.Concat("导出时出现 IO 异常 ", GetMessage(ex)));
            }
            // This close runs only when no exception occurred.
            CloseDocument(document);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SaveModelImage(string path)
        {
            // When checkExportChart is checked the copy graph is saved; otherwise the main graph
            // is used.
            Netron.GraphLib.UI.GraphControl graph = null;
            if (IsChecked(checkExportChart))
            {
                graph = graphCopy;
            }
            else
            {
                graph = mainGraph;
            }

            // The model checkbox is tested after the graph choice, so an unchecked model box
            // returns false whichever graph was picked.
            if (!IsChecked(checkExportModel))
            {
                return false;
            }

            if ((object)graph == null)
            {
                return false;
            }

            try
            {
                // This flag is true only when that field equals zero, and it is passed to
                // SaveGraph along with the path.
                var isFirstIndex = KJZY55iGVh == 0;
                // The graph is deselected before saving, so the saved picture shows no selection
                // state.
                DeselectGraph(graph);
                // The final argument 100 is passed unchanged to SaveGraph.
                SaveGraph(graph, path, true, isFirstIndex, 100);
            }
            catch
            {
                // Any exception from the save is swallowed and reported only as false, so callers
                // cannot tell a failure from a skipped export.
                return false;
            }
            return true;
        }
    }
}
