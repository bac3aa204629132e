/*
 * Exports the form's result matrix to a user-chosen file as a spreadsheet, PDF, HTML, text or RTF.
 * ExportMatrix takes the format from presetExportType when it is zero or more, otherwise from the
 * combo box index. For formats 0 to 2 it first collects document settings through a parameters
 * dialog. It then sets the save dialog's filter and title and hands the chosen path to the
 * matching writer, reporting failure in a message box or success in a toast. The PDF and HTML
 * writers first save an image and pass its path, or null if saving failed, to WriteDocument with a
 * mode number; HTML then rewrites the page to reference the image by a relative path.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;

using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace AhpCtrl
{
	public partial class FormResultDetail : MetroForm
	{
		public void ExportMatrix()
		{
			// Title and header start as the goal text, so formats that skip the parameters dialog
			// still carry these values.
			docTitle = goalText;
			headerText = goalText;

			bool askParameters;
			if (presetExportType == -1)
			{
				int selectedIndex = comboBoxItemCA.SelectedIndex;
				askParameters = selectedIndex == 0 || selectedIndex == 1 || selectedIndex == 2;
			}
			else
			{
				askParameters = presetExportType == 0 || presetExportType == 1 || presetExportType == 2;
			}

			if (askParameters)
			{
				// The dialog receives the combo box index even when a preset format is in effect.
				FormExportParameters formExportParameters = new FormExportParameters(comboBoxItemCA.SelectedIndex);
				formExportParameters.Author = docAuthor;
				formExportParameters.Subject = "";
				formExportParameters.Title = goalText;
				formExportParameters.HeaderText = goalText;
				formExportParameters.HeaderPos = 1;
				formExportParameters.FooterPos = 1;
				formExportParameters.PrintHeader = true;
				formExportParameters.PrintFooter = true;
				// Cancelling here ends the whole export before the file dialog opens.
				if (formExportParameters.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				docAuthor = formExportParameters.Author;
				docTitle = formExportParameters.Title;
				docSubject = formExportParameters.Subject;
				// With the header turned off, headerText keeps the goal text set above and
				// headerAlignment keeps its previous value.
				if (formExportParameters.PrintHeader)
				{
					printHeader = true;
					headerText = formExportParameters.HeaderText;
					headerAlignment = formExportParameters.HeaderPos;
				}
				else
				{
					printHeader = false;
				}
				if (formExportParameters.PrintFooter)
				{
					printFooter = true;
					footerAlignment = formExportParameters.FooterPos;
				}
				else
				{
					printFooter = false;
				}
			}

			// The UI language picks which set of constants supplies the filter prefix, the error
			// text and the completion text.
			string language = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower();
			bool secondLanguage = language == Constant.SecondLanguage;

			StringBuilder filterPrefix = new StringBuilder();
			StringBuilder otherFilterPrefix = new StringBuilder();
			if (secondLanguage)
			{
				filterPrefix.Append(Constant.MatrixFilterPrefix2);
				otherFilterPrefix.Append(Constant.MatrixOtherFilterPrefix2);
			}
			else
			{
				filterPrefix.Append(Constant.MatrixFilterPrefix);
				otherFilterPrefix.Append(Constant.MatrixOtherFilterPrefix);
			}

			int format;
			if (presetExportType >= 0)
			{
				format = presetExportType;
			}
			else
			{
				format = comboBoxItemCA.SelectedIndex;
			}

			// Only format 4 uses the other filter prefix; unknown values fall back to format 0,
			// matching the writer dispatch below.
			switch (format)
			{
			case 0:
				saveFileDialog.Filter = filterPrefix.ToString() + Constant.MatrixFilter0;
				saveFileDialog.Title = Constant.MatrixSaveTitle0;
				break;
			case 1:
				saveFileDialog.Filter = filterPrefix.ToString() + Constant.MatrixFilter1;
				saveFileDialog.Title = Constant.MatrixSaveTitle1;
				break;
			case 2:
				saveFileDialog.Filter = filterPrefix.ToString() + Constant.MatrixFilter2;
				saveFileDialog.Title = Constant.MatrixSaveTitle2;
				break;
			case 3:
				saveFileDialog.Filter = filterPrefix.ToString() + Constant.MatrixFilter3;
				saveFileDialog.Title = Constant.MatrixSaveTitle3;
				break;
			case 4:
				saveFileDialog.Filter = otherFilterPrefix.ToString() + Constant.MatrixFilter4;
				saveFileDialog.Title = Constant.MatrixSaveTitle4;
				break;
			default:
				saveFileDialog.Filter = filterPrefix.ToString() + Constant.MatrixFilter0;
				saveFileDialog.Title = Constant.MatrixSaveTitle0;
				break;
			}
			saveFileDialog.RestoreDirectory = true;

			// '>' is not allowed in Windows file names, so it becomes '-' in the suggested name.
			saveFileDialog.FileName = goalText.Replace('>', '-');
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// Any exception from a writer shows the localized error and returns early, so the
			// success toast appears only after a completed write.
			try
			{
				switch (format)
				{
				case 0:
					SaveExcelFile(saveFileDialog.FileName);
					break;
				case 1:
					exportMatrix2Pdf(saveFileDialog.FileName);
					break;
				case 2:
					exportMatrix2Html(saveFileDialog.FileName);
					break;
				case 3:
					SaveTextFile(saveFileDialog.FileName);
					break;
				case 4:
					SaveRtfFile(saveFileDialog.FileName);
					break;
				default:
					SaveExcelFile(saveFileDialog.FileName);
					break;
				}
			}
			catch (Exception ex)
			{
				StringBuilder error = new StringBuilder();
				if (secondLanguage)
				{
					error.Append(Constant.ExportMatrixErr2);
				}
				else
				{
					error.Append(Constant.ExportMatrixErr);
				}
				MessageBox.Show(error.ToString() + ex.Message, Constant.ErrInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			StringBuilder message = new StringBuilder();
			if (secondLanguage)
			{
				message.Append(Constant.ExportMatrixDone2);
			}
			else
			{
				message.Append(Constant.ExportMatrixDone);
			}
			// The toast stays for 5000 ms, centred on ahpCtrl.
			ToastNotification.Show(ahpCtrl, message.ToString(), 5000, eToastPosition.MiddleCenter);
		}

		private void exportMatrix2Html(string filePath)
		{
			// The path must contain a dot, or Substring(0, -1) throws; for example,
			// "C:\out\goal.html" yields the folder "C:\out\goal" plus HtmlImageFolderSuffix.
			int num = filePath.LastIndexOf('.');
			string imageFolder = filePath.Substring(0, num) + Constant.HtmlImageFolderSuffix;
			// The current tick count keeps the image name distinct between exports.
			string imageName = string.Concat(Constant.PicPrefix, DateTime.Now.Ticks.ToString(), Constant.PicExtension);
			string imagePath = string.Concat(imageFolder, Constant.PathSeparator, imageName);
			num = imageFolder.LastIndexOf('\\');
			// Only the folder's last segment and the image name are kept, so the page refers to
			// the image relative to its own location.
			string relativeImagePath = string.Concat(imageFolder.Substring(num + 1), Constant.PathSeparator, imageName);
			// The image folder is created here only when checkBoxItemR is checked.
			if (checkBoxItemR.Checked)
			{
				Directory.CreateDirectory(imageFolder);
			}
			if (!SaveExportImage(imagePath))
			{
				imagePath = null;
			}
			iTextSharp.text.Document document = new iTextSharp.text.Document();
			using (FileStream htmlStream = new FileStream(filePath, FileMode.Create))	// the package's HtmlWriter leaves its stream open
			{
				iTextSharp.text.html.HtmlWriter.GetInstance(document, htmlStream);
				WriteDocument(document, imagePath, 2);
			}
			// Without an image, the HTML stays exactly as WriteDocument produced it.
			if (imagePath == null)
			{
				return;
			}
			string html;
			try
			{
				StreamReader streamReader = new StreamReader(filePath);
				html = streamReader.ReadToEnd();
				streamReader.Close();
			}
			catch (Exception ex)
			{
				throw new Exception(Constant.Export2HtmlErrDetail_2 + ex.Message);
			}
			// Backslashes become forward slashes so the reference works as a URL path inside HTML.
			relativeImagePath = relativeImagePath.Replace('\\', '/');
			html = setHtmlImagePath(html, relativeImagePath);
			try
			{
				StreamWriter streamWriter = new StreamWriter(filePath, false);
				streamWriter.WriteLine(html);
				streamWriter.Close();
			}
			catch (Exception ex2)
			{
				throw new Exception(Constant.Export2HtmlErrDetail_3 + ex2.Message);
			}
		}

		/// <summary>
		/// Inserts HtmlInsertText right after the first HtmlInsertAfter, then replaces everything
		/// between the first HtmlImagePathStart and the following HtmlImagePathEnd with imagePath;
		/// both markers are expected in the page.
		/// </summary>
		private string setHtmlImagePath(string html, string imagePath)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int start = html.IndexOf(Constant.HtmlInsertAfter) + Constant.HtmlInsertAfter.Length;
			stringBuilder.Append(html.Substring(0, start));
			stringBuilder.Append(Constant.HtmlInsertText);
			stringBuilder.Append(html.Substring(start));
			html = stringBuilder.ToString();
			stringBuilder.Remove(0, stringBuilder.Length);
			start = html.IndexOf(Constant.HtmlImagePathStart) + Constant.HtmlImagePathStart.Length;
			stringBuilder.Append(html.Substring(0, start));
			stringBuilder.Append(imagePath);
			// end is measured from start, so the remaining text resumes at the first
			// HtmlImagePathEnd after the old image path.
			int end = html.Substring(start).IndexOf(Constant.HtmlImagePathEnd);
			stringBuilder.Append(html.Substring(start).Substring(end));
			return stringBuilder.ToString();
		}

		private void exportMatrix2Pdf(string filePath)
		{
			// The image goes to the temp folder because the PDF embeds it, and the file is deleted
			// after writing.
			string imagePath = string.Concat(Path.GetTempPath(), Constant.PicPrefix, DateTime.Now.Ticks.ToString(), Constant.PicExtension);
			if (!SaveExportImage(imagePath))
			{
				imagePath = null;
			}
			iTextSharp.text.Document document = new iTextSharp.text.Document();
			iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(filePath, FileMode.Create));
			WriteDocument(document, imagePath, 1);
			if (imagePath == null)
			{
				return;
			}
			try
			{
				// A failed delete only shows a message; the export itself still counts as done.
				File.Delete(imagePath);
			}
			catch
			{
				MessageBox.Show(this, Constant.ErrDeleteTempFile, Constant.ErrInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
