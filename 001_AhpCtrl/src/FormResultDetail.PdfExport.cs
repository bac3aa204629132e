/*
 * Writes the result form to a PDF file. OutputPdfFile renders the hierarchy graph to a temporary
 * PNG through prepareExportImg, then builds an iTextSharp document sized by getPageSize and the
 * margin fields. exportToPdf fills the document with title text, the image, the conclusion labels
 * and one table per listResult group allowed by the item checkboxes. The document is closed
 * whether the export succeeds or throws, and the temporary image is deleted afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using FuzzyComprehensiveEvaluation;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using Font = iTextSharp.text.Font;

namespace AhpCtrl
{
	public partial class FormResultDetail : MetroForm
	{
		private void OutputPdfFile(string filePath)
		{
			string path = null;
			iTextSharp.text.Document document = null;
			// The tick count makes the temporary file name differ between exports.
			path = Path.Combine(Path.GetTempPath(), "temp" + DateTime.Now.Ticks.ToString() + ".png");
			if (!this.prepareExportImg(path))
			{
				// A null path tells exportToPdf to leave the image out.
				path = null;
			}
			document = new iTextSharp.text.Document(getPageSize(), this.marginLeft, this.marginRight, this.marginTop, this.marginBottom);
			// FileMode.Create truncates an existing file; the writer is bound to the document, so
			// every later doc.Add writes into this stream.
			PdfWriter.GetInstance(document, new FileStream(filePath, FileMode.Create));
			// Passing pos 0 gives borderless tables with a blank line before each one, and lets
			// the image be scaled to the page.
			this.exportToPdf(document, path, 0);
			if (path != null)
			{
				try
				{
					File.Delete(path);
				}
				catch
				{
					// This message is shown only when the temporary image cannot be deleted; the
					// PDF has already been written by then.
					MessageBox.Show(this, "导出PDF文件失败，请关闭可能存在的打开的PDF文档后再试。\r\n", "导出失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Maps paperSize "A3", "A4", "A5", "B4" or "B5" to an iTextSharp page size, and falls back
		/// to A4 for any other value. In landscape the size is rotated, which swaps width and
		/// height.
		/// </summary>
		private Rectangle getPageSize()
		{
			string str = this.paperSize;
			if (this.landscape)
			{
				if (str == "A3")
				{
					return iTextSharp.text.PageSize.A3.Rotate();
				}
				if (str == "A4")
				{
					return iTextSharp.text.PageSize.A4.Rotate();
				}
				if (str == "A5")
				{
					return iTextSharp.text.PageSize.A5.Rotate();
				}
				if (str == "B4")
				{
					return iTextSharp.text.PageSize.B4.Rotate();
				}
				if (str == "B5")
				{
					return iTextSharp.text.PageSize.B5.Rotate();
				}
				return iTextSharp.text.PageSize.A4.Rotate();
			}
			if (str == "A4")
			{
				return iTextSharp.text.PageSize.A4;
			}
			if (str == "A3")
			{
				return iTextSharp.text.PageSize.A3;
			}
			if (str == "A5")
			{
				return iTextSharp.text.PageSize.A5;
			}
			if (str == "B4")
			{
				return iTextSharp.text.PageSize.B4;
			}
			if (str == "B5")
			{
				return iTextSharp.text.PageSize.B5;
			}
			return iTextSharp.text.PageSize.A4;
		}

		/// <summary>
		/// pos selects the layout: 0 and 2 put a blank line before each table, 1 does not. With 2
		/// the image keeps its native size and tables get a border width of 1.
		/// </summary>
		private void exportToPdf(iTextSharp.text.Document doc, string picPath, int pos)
		{
			try
			{
				// SimHei is read from the system Fonts folder with Identity-H encoding so that
				// Chinese text renders. It is not embedded, so readers need the font on their own
				// machine.
				BaseFont bf = BaseFont.CreateFont(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "SIMHEI.TTF"), "Identity-H", BaseFont.NOT_EMBEDDED);
				Font font = new Font(bf, 24f, 0);
				Font font2 = new Font(bf, 12f, 0);
				Font font3 = new Font(bf, 12f, 1);
				doc.AddTitle(this.docTitle);
				doc.AddAuthor(this.docAuthor);
				doc.AddSubject(this.docSubject);
				StringBuilder stringBuilder = new StringBuilder();
				// Year, month and day are parsed to int, so leading zeros are dropped; for example
				// month "03" is written as 3.
				int num = int.Parse(DateTime.Now.ToString("yyMMdd").Substring(0, 2));
				int num2 = int.Parse(DateTime.Now.ToString("yyMMdd").Substring(2, 2));
				int num3 = int.Parse(DateTime.Now.ToString("yyMMdd").Substring(4, 2));
				stringBuilder.Append("创建时间：");
				stringBuilder.Append(num.ToString());
				stringBuilder.Append("年");
				stringBuilder.Append(num2.ToString());
				stringBuilder.Append("月");
				stringBuilder.Append(num3.ToString());
				stringBuilder.Append("日");
				doc.AddKeywords(stringBuilder.ToString());
				// Header and footer are assigned before doc.Open(), so they are in place from the
				// first page. Alignment 0, 1 and 2 map straight through, and any other value falls
				// back to 1 (centre).
				if (this.printHeader)
				{
					HeaderFooter headerFooter = new HeaderFooter(new Phrase(this.headerText, font2), false);
					// Border 2 is the bottom edge of the header; the footer below uses 1, the top
					// edge.
					headerFooter.Border = 2;
					switch (this.headerAlignment)
					{
					case 0:
						headerFooter.Alignment = 0;
						break;
					case 1:
						headerFooter.Alignment = 1;
						break;
					case 2:
						headerFooter.Alignment = 2;
						break;
					default:
						headerFooter.Alignment = 1;
						break;
					}
					doc.Header = headerFooter;
				}
				if (this.printFooter)
				{
					// With this two-phrase constructor, iTextSharp prints the page number between
					// the two phrases.
					HeaderFooter headerFooter2 = new HeaderFooter(new Phrase("\0#\0"), new Phrase("\0#\0"));
					headerFooter2.Border = 1;
					switch (this.footerAlignment)
					{
					case 0:
						headerFooter2.Alignment = 0;
						break;
					case 1:
						headerFooter2.Alignment = 1;
						break;
					case 2:
						headerFooter2.Alignment = 2;
						break;
					default:
						headerFooter2.Alignment = 1;
						break;
					}
					doc.Footer = headerFooter2;
				}
				doc.Open();
				Paragraph paragraph = new Paragraph(this.docTitle, font);
				paragraph.Alignment = 1;
				doc.Add(paragraph);
				Paragraph paragraph2 = new Paragraph("层次结构", font);
				paragraph2.Alignment = 1;
				doc.Add(paragraph2);
				if (picPath != null)
				{
					Image image = Image.GetInstance(picPath);
					image.Alignment = 1;
					if (pos != 2)
					{
						// The usable height keeps 96 points free for the title lines. When both
						// sides overflow, the larger overflow ratio picks the axis. Example:
						// usable 500x700 and image 1000x900 give ratios 2 and about 1.29, so the
						// width is scaled to 500 and the height to 900*(500/1000)=450.
						if (image.Width > doc.PageSize.Width - doc.LeftMargin - doc.RightMargin && image.Height > doc.PageSize.Height - doc.BottomMargin - doc.TopMargin - 96f)
						{
							float num4 = image.Width / (doc.PageSize.Width - doc.LeftMargin - doc.RightMargin);
							float num5 = image.Height / (doc.PageSize.Height - doc.BottomMargin - doc.TopMargin - 96f);
							if (num4 > num5)
							{
								image.ScaleAbsolute(doc.PageSize.Width - doc.LeftMargin - doc.RightMargin, image.Height * ((doc.PageSize.Width - doc.LeftMargin - doc.RightMargin) / image.Width));
							}
							else
							{
								image.ScaleAbsolute(image.Width * ((doc.PageSize.Height - doc.BottomMargin - doc.TopMargin - 96f) / image.Height), doc.PageSize.Height - doc.BottomMargin - doc.TopMargin - 96f);
							}
						}
						else if (image.Width > doc.PageSize.Width - doc.LeftMargin - doc.RightMargin)
						{
							image.ScaleAbsolute(doc.PageSize.Width - doc.LeftMargin - doc.RightMargin, image.Height * ((doc.PageSize.Width - doc.LeftMargin - doc.RightMargin) / image.Width));
						}
						else if (image.Height > doc.PageSize.Height - doc.BottomMargin - doc.TopMargin)
						{
							image.ScaleAbsolute(image.Width * ((doc.PageSize.Height - doc.BottomMargin - doc.TopMargin - 96f) / image.Height), doc.PageSize.Height - doc.BottomMargin - doc.TopMargin - 96f);
						}
						else
						{
							// Images that already fit keep their own size.
							image.ScaleAbsolute(image.Width, image.Height);
						}
					}
					doc.Add(image);
				}
				doc.Add(new Paragraph(" ", font2));
				StringBuilder stringBuilder2 = new StringBuilder();
				stringBuilder2.Append(this.labelConclusion.Text);
				stringBuilder2.Append(this.labelScale.Text);
				Paragraph paragraph3 = new Paragraph(stringBuilder2.ToString(), font3);
				paragraph3.Alignment = 0;
				doc.Add(paragraph3);
				// The builder is reused for every paragraph and cell, so it is cleared before each
				// use.
				stringBuilder2.Remove(0, stringBuilder2.Length);
				if (this.labelGroupDecision.Visible)
				{
					stringBuilder2.Append(this.labelGroupDecision.Text);
				}
				// When the group decision label is hidden, an empty paragraph is still added.
				Paragraph paragraph4 = new Paragraph(stringBuilder2.ToString(), font3);
				paragraph4.Alignment = 0;
				doc.Add(paragraph4);
				int count = 0;
				int num6 = 0;
				int num7 = 0;
				System.Windows.Forms.ListViewItem listViewItem = null;
				Table table = null;
				Cell cell = null;
				// Each ListView group becomes one table. Groups tagged as bottom, middle or top
				// items are skipped when their checkbox is clear; groups with any other tag are
				// always exported.
				for (count = 0; count < this.listResult.Groups.Count; count++)
				{
					if ((ListRowDataType)this.listResult.Groups[count].Tag == ListRowDataType.BottomItem && !this.checkBoxItemBottom.Checked)
					{
						continue;
					}
					if ((ListRowDataType)this.listResult.Groups[count].Tag == ListRowDataType.MiddleItem && !this.checkBoxItemMiddle.Checked)
					{
						continue;
					}
					if ((ListRowDataType)this.listResult.Groups[count].Tag == ListRowDataType.TopItem && !this.checkBoxItemTop.Checked)
					{
						continue;
					}
					// The column count comes from the group's first item, so every exported group
					// needs at least one item.
					table = new Table(this.listResult.Groups[count].Items[0].SubItems.Count);
					if (this.fitTablesToPage)
					{
						// When fitTablesToPage is set, iTextSharp tries to keep each table, and
						// each row, from being split across pages.
						table.TableFitsPage = true;
						table.CellsFitPage = true;
					}
					else
					{
						table.TableFitsPage = false;
						table.CellsFitPage = false;
					}
					table.AutoFillEmptyCells = true;
					table.Padding = 2f;
					table.Spacing = 0f;
					// Width is a percentage, so tables span the full text width.
					table.Width = 100f;
					switch (pos)
					{
					case 0:
						table.BorderWidth = 0f;
						doc.Add(new Paragraph(" ", font2));
						break;
					case 1:
						table.BorderWidth = 0f;
						break;
					case 2:
						table.BorderWidth = 1f;
						doc.Add(new Paragraph(" ", font2));
						break;
					}
					stringBuilder2.Remove(0, stringBuilder2.Length);
					stringBuilder2.Append(this.listResult.Groups[count].Header);
					// The group header is a borderless cell that spans all columns and forms the
					// table's title row.
					cell = new Cell(new Phrase(stringBuilder2.ToString(), font3));
					cell.HorizontalAlignment = 0;
					cell.Colspan = this.listResult.Groups[count].Items[0].SubItems.Count;
					cell.Border = 0;
					table.AddCell(cell);
					table.DefaultCellBorder = 1;
					table.DefaultCellBorderWidth = 1f;
					table.DefaultHorizontalAlignment = 1;
					table.DefaultVerticalAlignment = 1;
					for (num6 = 0; num6 < this.listResult.Groups[count].Items.Count; num6++)
					{
						listViewItem = this.listResult.Groups[count].Items[num6];
						for (num7 = 0; num7 < listViewItem.SubItems.Count; num7++)
						{
							stringBuilder2.Remove(0, stringBuilder2.Length);
							stringBuilder2.Append(listViewItem.SubItems[num7].Text);
							cell = new Cell(new Phrase(stringBuilder2.ToString(), font2));
							// The first row and the first column are shaded with
							// exportHeaderBackColor so they read as headings.
							if (num6 == 0 || num7 == 0)
							{
								cell.BackgroundColor = new iTextSharp.text.BaseColor(this.exportHeaderBackColor);
							}
							table.AddCell(cell);
						}
					}
					doc.Add(table);
				}
			}
			catch (DocumentException ex)
			{
				// Each catch closes the document before rethrowing. DocumentException and
				// IOException are wrapped with a user-facing message, while any other exception is
				// rethrown unchanged.
				doc.Close();
				throw new Exception("无法创建PDF文档，没有正确写入文件。" + ex.ToString());
			}
			catch (IOException ex2)
			{
				doc.Close();
				throw new Exception("没有足够的权限创建PDF文档。\r\n请选择一个新的文件夹保存PDF，\r\n或以管理员模式重新启动本应用程序。\r\n\r\n" + ex2.ToString());
			}
			catch
			{
				doc.Close();
				throw;
			}
			doc.Close();
		}

		/// <summary>
		/// Chooses which graph to render: mainGraph for a direct export, the copy when the chart
		/// checkbox is set, and mainGraph otherwise. It returns false, so the PDF has no image,
		/// when checkBoxItemR is clear, when no control is available, or when rendering throws.
		/// </summary>
		private bool prepareExportImg(string picPath)
		{
			Netron.GraphLib.UI.GraphControl ctrl = null;
			if (this.directExport)
			{
				ctrl = this.mainGraph;
			}
			else if (this.checkBoxItemChart.Checked)
			{
				ctrl = this.graphCopy;
			}
			else
			{
				ctrl = this.mainGraph;
			}
			if (!this.checkBoxItemR.Checked)
			{
				return false;
			}
			if (ctrl == null)
			{
				return false;
			}
			try
			{
				// The best-size fit is used only when the first ahpCtrl tab is selected.
				bool fitBestSize = this.ahpCtrl.SelectedIndex == 0;
				// The control is refreshed so the image captures its current drawing.
				ctrl.Refresh();
				GlobalMethod.ExportImageFromGc(ctrl, picPath, true, fitBestSize, 100);
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}
