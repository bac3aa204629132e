/*
 * Exports the control's results to HTML, RTF or PDF through iTextSharp. Each export first asks
 * SaveModelImage to write the model image under a tick-stamped path. It then passes that path to
 * WriteDocument with a format code, or passes null when the image save fails. The HTML export
 * keeps its image folder beside the output file and then rewrites the written page so that the
 * image link is relative and a UTF-8 meta tag is present. The RTF and PDF exports put the image
 * under the temp folder and delete it afterwards.
 */
#pragma warning disable
using System;
using System.Data;
using System.Text;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Controls;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AhpCtrl
{
    #region 结果详情控件类 ResultDetailCtrl

    /// <summary>
    /// @brief  结果详情控件类
    /// @date   2012-10-27
    /// </summary>
    public partial class ResultDetailCtrl : SlidePanel
    {
        #region 普通函数

        /// <summary>
        /// @brief 生成Html文件
        /// @param[in]  htmlFilePath 生成html网页文件的路径
        /// </summary>
        private void SaveHtmlFile(string htmlFilePath)
        {
            // The image folder is named after the output file without its extension, plus
            // "_files". For C:\out\report.html this gives C:\out\report_files.
            int lastPosition = htmlFilePath.LastIndexOf('.');
            string path = htmlFilePath.Substring(0, lastPosition) + "_files";
            // Current ticks give each export its own image subfolder. For a tick value T,
            // imagePath is C:\out\report_files\T and relativePath is report_files\T.
            string strTime = DateTime.Now.Ticks.ToString();
            string imagePath = path + "\\" + strTime;
            lastPosition = path.LastIndexOf('\\');
            string relativePath = path.Substring(lastPosition + 1) + "\\" + strTime;
            // The _files folder is created only when the model export option is checked.
            if (checkExportModel.Checked)
            {
                Directory.CreateDirectory(path);
            }
            // When the image save fails, imagePath becomes null. WriteDocument receives that null,
            // and the page rewrite below is skipped.
            if (!SaveModelImage(imagePath))
            {
                imagePath = null;
            }
            iTextSharp.text.Document doc = new iTextSharp.text.Document();
            using (FileStream htmlStream = new FileStream(htmlFilePath, FileMode.Create))   // the package's HtmlWriter leaves its stream open
            {
                iTextSharp.text.html.HtmlWriter.GetInstance(doc, htmlStream);
                // This passes format code 2, where the RTF export passes 1 and the PDF export
                // passes 0.
                WriteDocument(doc, imagePath, 2);
            }
            if (imagePath == null)
            {
                return;
            }

            // The page iTextSharp wrote is read back whole so that its image source can be
            // rewritten. Read and write failures are rethrown with a localized message placed
            // before the original text.
            string html;
            try
            {
                StreamReader re = new StreamReader(htmlFilePath);
                html = re.ReadToEnd();
                re.Close();
            }
            catch (Exception e)
            {
                throw new Exception(LanguageMng.GetString(ParaCheckInfo.ReadHtmlFileError) + e.Message);
            }
            // Backslashes become forward slashes so that the link works as a relative URL in the
            // page.
            relativePath = relativePath.Replace('\\', '/');
            html = ReplaceImagePath(html, relativePath);

            try
            {
                StreamWriter write = new StreamWriter(htmlFilePath, false);
                write.Write(html);
                write.Flush();
                write.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(LanguageMng.GetString(ParaCheckInfo.WriteHtmlFileError) + ex.Message);
            }
        }

        /// <summary>
        /// @brief 替换html中的图片路径
        /// @param[in]  msgHtml, html文件内容
        /// @param[in]  path, 图片相对路径
        /// @return 返回字符串。
        /// </summary>
        private string ReplaceImagePath(string msgHtml, string path)
        {
            int fileExtension;
            int position;
            StringBuilder sBuilder = new StringBuilder();

            // A UTF-8 content-type meta tag is inserted right after the first <head> tag.
            fileExtension = msgHtml.IndexOf("<head>") + "<head>".Length;
            sBuilder.Append(msgHtml.Substring(0, fileExtension));
            sBuilder.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            sBuilder.Append(msgHtml.Substring(fileExtension));
            msgHtml = sBuilder.ToString();
            // Clearing the builder lets it be reused for the second pass over the updated text.
            sBuilder.Remove(0, sBuilder.Length);

            // 获取图片存储路径，替换为相对路径
            fileExtension = msgHtml.IndexOf("src=\"") + "src=\"".Length;
            sBuilder.Append(msgHtml.Substring(0, fileExtension));
            sBuilder.Append(path);
            // The position is measured within the text after src=", so everything up to the
            // closing "> is the old value and is dropped. Only the first src attribute is
            // rewritten, so src="C:\x\img"> becomes src="report_files/T">.
            position = msgHtml.Substring(fileExtension).IndexOf("\">");
            sBuilder.Append(msgHtml.Substring(fileExtension).Substring(position));
            return sBuilder.ToString();
        }

        /// <summary>
        /// @brief 生成文档文件
        /// @param[in]  htmlFilePath  生成文件的路径
        /// </summary>
        private void SaveDocumentFile(string htmlFilePath)
        {
            // The RTF image goes to a tick-named entry in the temp folder, and that entry is
            // deleted once the document is written.
            string path = PublicPath.GetTempPath() + @"\" + DateTime.Now.Ticks.ToString();
            if (!SaveModelImage(path))
            {
                path = null;
            }
            iTextSharp.text.Document doc = new iTextSharp.text.Document();
            using (FileStream stream = new FileStream(htmlFilePath, FileMode.Create))
            {
                iTextSharp.text.rtf.RtfWriter2.GetInstance(doc, stream);
                WriteDocument(doc, path, 1);
            }
            if (path == null)
            {
                return;
            }
            // The document is already complete at this point, so a failed cleanup is only reported
            // in a message box and is not thrown to the caller.
            try
            {
                DeleteDirectory(path);
            }
            catch
            {
                MessageBox.Show(this, LanguageMng.GetString(ParaCheckInfo.DeleteTempFileError), FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// @brief 生成Pdf文件
        /// @param[in]  htmlFilePath 生成pdf文件的路径
        /// </summary>
        private void SavePdfFile(string htmlFilePath)
        {
            string path = PublicPath.GetTempPath() + @"\" + DateTime.Now.Ticks.ToString();
            if (!SaveModelImage(path))
            {
                path = null;
            }
            // Unlike the HTML and RTF exports, the PDF document gets an explicit page size and the
            // margin fields.
            iTextSharp.text.Document doc = new iTextSharp.text.Document(GetPageRectangle(), marginLeft, marginRight, marginTop, marginBottom);
            PdfWriter.GetInstance(doc, new FileStream(htmlFilePath, FileMode.Create));
            WriteDocument(doc, path, 0);
            if (path == null)
            {
                return;
            }
            try
            {
                DeleteDirectory(path);
            }
            catch
            {
                MessageBox.Show(this, LanguageMng.GetString(ParaCheckInfo.DeleteTempFileError), FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// @brief 确定页面纸张大小
        /// @return 页面大小对象
        /// </summary>
        private iTextSharp.text.Rectangle GetPageRectangle()
        {
            string pageSize;
            // Landscape uses the rotated portrait size, which swaps width and height. For
            // paperSize "B5" with landscape set, the result is PageSize.B5.Rotate().
            if (landscape)
            {
                pageSize = paperSize;
                if (pageSize == "A3")
                {
                    return iTextSharp.text.PageSize.A3.Rotate();
                }
                if (pageSize == "A4")
                {
                    return iTextSharp.text.PageSize.A4.Rotate();
                }
                if (pageSize == "A5")
                {
                    return iTextSharp.text.PageSize.A5.Rotate();
                }
                if (pageSize == "B4")
                {
                    return iTextSharp.text.PageSize.B4.Rotate();
                }
                if (pageSize == "B5")
                {
                    return iTextSharp.text.PageSize.B5.Rotate();
                }
                // Any name other than A3, A4, A5, B4 or B5, including null, falls back to rotated
                // A4.
                return iTextSharp.text.PageSize.A4.Rotate();
            }

            pageSize = paperSize;
            if (pageSize == "A3")
            {
                return iTextSharp.text.PageSize.A3;
            }
            if (pageSize == "A4")
            {
                return iTextSharp.text.PageSize.A4;
            }
            if (pageSize == "A5")
            {
                return iTextSharp.text.PageSize.A5;
            }
            if (pageSize == "B4")
            {
                return iTextSharp.text.PageSize.B4;
            }
            if (pageSize == "B5")
            {
                return iTextSharp.text.PageSize.B5;
            }
            // Unrecognized names fall back to portrait A4, matching the landscape branch.
            return iTextSharp.text.PageSize.A4;
        }

        #endregion
    }

    #endregion
}
