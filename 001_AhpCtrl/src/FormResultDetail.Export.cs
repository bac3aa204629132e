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
			ijAiZl5TxJ = kK7iM6at4F;
			iuSifHdO8Z = kK7iM6at4F;

			bool askParameters;
			if (AigiBbe8SZ == -1)
			{
				int selectedIndex = nfpSqprwq6.SelectedIndex;
				askParameters = selectedIndex == 0 || selectedIndex == 1 || selectedIndex == 2;
			}
			else
			{
				askParameters = AigiBbe8SZ == 0 || AigiBbe8SZ == 1 || AigiBbe8SZ == 2;
			}

			if (askParameters)
			{
				FormExportParameters formExportParameters = new FormExportParameters(nfpSqprwq6.SelectedIndex);
				formExportParameters.Author = E4oiwgZn6D;
				formExportParameters.Subject = "";
				formExportParameters.Title = kK7iM6at4F;
				formExportParameters.HeaderText = kK7iM6at4F;
				formExportParameters.HeaderPos = 1;
				formExportParameters.FooterPos = 1;
				formExportParameters.PrintHeader = true;
				formExportParameters.PrintFooter = true;
				if (formExportParameters.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				E4oiwgZn6D = formExportParameters.Author;
				ijAiZl5TxJ = formExportParameters.Title;
				aEYiPn2Y9F = formExportParameters.Subject;
				if (formExportParameters.PrintHeader)
				{
					eMginrf4vA = true;
					iuSifHdO8Z = formExportParameters.HeaderText;
					rtniUXUD1g = formExportParameters.HeaderPos;
				}
				else
				{
					eMginrf4vA = false;
				}
				if (formExportParameters.PrintFooter)
				{
					GnoiDU8YaG = true;
					rbpiNCR5Jm = formExportParameters.FooterPos;
				}
				else
				{
					GnoiDU8YaG = false;
				}
			}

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
			if (AigiBbe8SZ >= 0)
			{
				format = AigiBbe8SZ;
			}
			else
			{
				format = nfpSqprwq6.SelectedIndex;
			}

			switch (format)
			{
			case 0:
				K8KiJKCP2J.Filter = filterPrefix.ToString() + Constant.MatrixFilter0;
				K8KiJKCP2J.Title = Constant.MatrixSaveTitle0;
				break;
			case 1:
				K8KiJKCP2J.Filter = filterPrefix.ToString() + Constant.MatrixFilter1;
				K8KiJKCP2J.Title = Constant.MatrixSaveTitle1;
				break;
			case 2:
				K8KiJKCP2J.Filter = filterPrefix.ToString() + Constant.MatrixFilter2;
				K8KiJKCP2J.Title = Constant.MatrixSaveTitle2;
				break;
			case 3:
				K8KiJKCP2J.Filter = filterPrefix.ToString() + Constant.MatrixFilter3;
				K8KiJKCP2J.Title = Constant.MatrixSaveTitle3;
				break;
			case 4:
				K8KiJKCP2J.Filter = otherFilterPrefix.ToString() + Constant.MatrixFilter4;
				K8KiJKCP2J.Title = Constant.MatrixSaveTitle4;
				break;
			default:
				K8KiJKCP2J.Filter = filterPrefix.ToString() + Constant.MatrixFilter0;
				K8KiJKCP2J.Title = Constant.MatrixSaveTitle0;
				break;
			}
			K8KiJKCP2J.RestoreDirectory = true;

			K8KiJKCP2J.FileName = kK7iM6at4F.Replace('>', '-');
			if (K8KiJKCP2J.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			try
			{
				switch (format)
				{
				case 0:
					EYmvArTSai(K8KiJKCP2J.FileName);
					break;
				case 1:
					exportMatrix2Pdf(K8KiJKCP2J.FileName);
					break;
				case 2:
					exportMatrix2Html(K8KiJKCP2J.FileName);
					break;
				case 3:
					nghvSUTGIB(K8KiJKCP2J.FileName);
					break;
				case 4:
					eFVvvYD4KJ(K8KiJKCP2J.FileName);
					break;
				default:
					EYmvArTSai(K8KiJKCP2J.FileName);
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
			ToastNotification.Show(frYi3XfFjL, message.ToString(), 5000, eToastPosition.MiddleCenter);
		}

		private void exportMatrix2Html(string filePath)
		{
			int num = filePath.LastIndexOf('.');
			string imageFolder = filePath.Substring(0, num) + Constant.HtmlImageFolderSuffix;
			string imageName = string.Concat(Constant.PicPrefix, DateTime.Now.Ticks.ToString(), Constant.PicExtension);
			string imagePath = string.Concat(imageFolder, Constant.PathSeparator, imageName);
			num = imageFolder.LastIndexOf('\\');
			string relativeImagePath = string.Concat(imageFolder.Substring(num + 1), Constant.PathSeparator, imageName);
			if (SVfSz4KpGW.Checked)
			{
				Directory.CreateDirectory(imageFolder);
			}
			if (!RNSvCFO85K(imagePath))
			{
				imagePath = null;
			}
			iTextSharp.text.Document document = new iTextSharp.text.Document();
			using (FileStream htmlStream = new FileStream(filePath, FileMode.Create))	// the package's HtmlWriter leaves its stream open
			{
				iTextSharp.text.html.HtmlWriter.GetInstance(document, htmlStream);
				s1WvJukUoA(document, imagePath, 2);
			}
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
			int end = html.Substring(start).IndexOf(Constant.HtmlImagePathEnd);
			stringBuilder.Append(html.Substring(start).Substring(end));
			return stringBuilder.ToString();
		}

		private void exportMatrix2Pdf(string filePath)
		{
			string imagePath = string.Concat(Path.GetTempPath(), Constant.PicPrefix, DateTime.Now.Ticks.ToString(), Constant.PicExtension);
			if (!RNSvCFO85K(imagePath))
			{
				imagePath = null;
			}
			iTextSharp.text.Document document = new iTextSharp.text.Document();
			iTextSharp.text.pdf.PdfWriter.GetInstance(document, new FileStream(filePath, FileMode.Create));
			s1WvJukUoA(document, imagePath, 1);
			if (imagePath == null)
			{
				return;
			}
			try
			{
				File.Delete(imagePath);
			}
			catch
			{
				MessageBox.Show(this, Constant.ErrDeleteTempFile, Constant.ErrInfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}
