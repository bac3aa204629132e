/*
 * Exports the AHP result view of this results slide panel. Button clicks pick an expert and the
 * checked layer, then hand both to ShowMatrix. ExporMainGraph copies the main analysis graph into
 * graphCopy, and RefreshWeightDisplay then writes the computed weights into the text of that
 * copy's shapes, so the copy must exist before the weights are shown. ExportMatrix gets a format
 * from a preset or the combo box, optionally collects document parameters in a dialog, asks for a
 * file name, and sends the work to one of five Save methods.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using AhpCtrl.Document;
using AhpCtrl.CalRelative;

namespace AhpCtrl
{
    /// <summary>
    /// 显示结果详情
    /// </summary>
    public partial class ResultDetailCtrl : SlidePanel
    {
        /// <summary>
        /// 导出图片
        /// </summary>
        private void ButtonItem_Click(object e, EventArgs l)
        {
            // If the sender is not a ButtonItem, e becomes null and ButtonItem_Exports throws when
            // it reads e.Tag.
            ButtonItem_Exports(e as ButtonItem);
        }

        private void ButtonItem_Exports(ButtonItem e)
        {
            // Stays -1 when no layer button is checked, and that -1 is passed to ShowMatrix
            // unchanged.
            long layIdx = -1;
            for (int i = 0; i < matrixItems.Items.Count; i++)
            {
                // Every entry in matrixItems must be a ButtonItem; any other entry yields null and
                // a NullReferenceException on item.Checked. Tag must hold a boxed long, because
                // unboxing a boxed int to long throws InvalidCastException.
                ButtonItem item = matrixItems.Items[i] as ButtonItem;
                if (item.Checked)
                {
                    layIdx = (long)item.Tag;
                    break;
                }
            }
            // The expert is stored in matrixExpert before ShowMatrix runs; a Tag that is not an
            // Expert stores null.
            matrixExpert = e.Tag as Expert;
            ShowMatrix(e.Tag as Expert, layIdx);
        }

        /// <summary>
        /// 更改分析总图
        /// </summary>
        private bool ExporMainGraph()
        {
            try
            {
                // Any exception is swallowed and reported only as a false return, so the caller
                // must check the result.
                this.ahpDoc.CopyGraphicShapesAndConns(this.mainGraph, this.graphCopy, false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 刷新权重显示
        /// </summary>
        private void RefreshWeightDisplay()
        {
            JudgeMatrix matrix = null;

            //遍历判断矩阵
            for (int i = 0; i < this.resultMatrixs.Count; i++)
            {
                matrix = (JudgeMatrix)this.resultMatrixs[i];

                //设置决策人权重
                foreach (Shape shp in this.graphCopy.Shapes)
                {
                    // Every shape whose ID equals the matrix's upper shape ID gets its text
                    // replaced, so several matching shapes all show the same weight.
                    if (shp.ShapeID != matrix.UpperShapeID)
                    {
                        continue;
                    }
                    shp.Text = matrix.WeightinessToGoal.ToString(this.numberFormat);
                }
            }

            //设置权重
            for (int j = 0; j < this.resultMatrixs.FinalResults.Count; j++)
            {
                foreach (Shape shp in this.graphCopy.Shapes)
                {
                    // The cast is repeated for every shape; each FinalResults entry must be an
                    // OblaNex.ResultItem.
                    OblaNex.ResultItem result = (OblaNex.ResultItem)this.resultMatrixs.FinalResults[j];
                    if (shp.ShapeID != result.ShapeID)
                    {
                        continue;
                    }
                    shp.Text = result.Value.ToString(this.numberFormat);
                }
            }
        }

        public void ExportMatrix()
        {
            // Title and header are reset to the goal text first, so they keep that text if the
            // parameter dialog is skipped or cancelled.
            this.docTitle = this.goalText;
            this.headerText = this.goalText;

            #region 获取导出类型

            // Only types 0, 1 and 2 (PDF through the default branch, Excel and Word) ask for
            // document parameters; text and image export do not.
            bool needParameters;
            if (this.presetExportType == -1)
            {
                needParameters = this.comboExportFormat.SelectedIndex == 0
                    || this.comboExportFormat.SelectedIndex == 1
                    || this.comboExportFormat.SelectedIndex == 2;
            }
            else
            {
                needParameters = this.presetExportType == 0
                    || this.presetExportType == 1
                    || this.presetExportType == 2;
            }

            if (needParameters)
            {
                // The dialog gets the same index that later picks the export branch.
                FormExportParameters parameters = new FormExportParameters(this.presetExportType == -1 ? this.comboExportFormat.SelectedIndex : this.presetExportType);
                parameters.Author = this.docAuthor;
                parameters.Subject = "";
                parameters.Title = this.goalText;
                parameters.HeaderText = this.goalText;
                // Header and footer positions start at 1 on each call, whatever alignment was kept
                // before.
                parameters.HeaderPos = 1;
                parameters.FooterPos = 1;
                parameters.PrintHeader = true;
                parameters.PrintFooter = true;
                // Cancelling disposes the dialog and ends the whole export before any file dialog
                // opens.
                if (System.Windows.Forms.DialogResult.OK != parameters.ShowDialog())
                {
                    parameters.Dispose();
                    return;
                }

                this.docAuthor = parameters.Author;
                this.docTitle = parameters.Title;
                this.docSubject = parameters.Subject;
                // Header text and alignment are copied only when the header is printed; otherwise
                // the earlier header fields stay as they were.
                if (parameters.PrintHeader)
                {
                    this.printHeader = true;
                    this.headerText = parameters.HeaderText;
                    this.headerAlignment = parameters.HeaderPos;
                }
                else
                {
                    this.printHeader = false;
                }
                if (parameters.PrintFooter)
                {
                    this.printFooter = true;
                    this.footerAlignment = parameters.FooterPos;
                }
                else
                {
                    this.printFooter = false;
                }
                parameters.Dispose();
            }
            #endregion

            // The parent UI culture name is compared with a fixed literal to choose the label text
            // used in the filter and the messages.
            string language = System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.Name;
            System.Text.StringBuilder fileText = new System.Text.StringBuilder();
            System.Text.StringBuilder imageText = new System.Text.StringBuilder();
            if (language == "D1BDN")
            {
                fileText.Append("File");
                imageText.Append("File");
            }
            else
            {
                fileText.Append("文件");
                imageText.Append("文件");
            }

            // A preset of 0 or more overrides the combo box; a negative preset falls back to the
            // selected combo index.
            int exportType = this.presetExportType >= 0 ? this.presetExportType : this.comboExportFormat.SelectedIndex;

            #region 设定后缀

            // The filter is "label(*.ext)|*.ext"; with DefaultExt set, the dialog appends that
            // extension when the user types a name without one.
            switch (exportType)
            {
                case 1:
                    this.saveFileDialog.Filter = fileText.ToString() + "(*.xls)|*.xls";
                    this.saveFileDialog.DefaultExt = "xls";
                    this.saveFileDialog.RestoreDirectory = true;
                    break;

                case 2:
                    this.saveFileDialog.Filter = fileText.ToString() + "(*.doc)|*.doc";
                    this.saveFileDialog.DefaultExt = "doc";
                    this.saveFileDialog.RestoreDirectory = true;
                    break;

                // Text and image export accept any extension and leave DefaultExt empty, so the
                // name is used exactly as typed.
                case 3:
                    this.saveFileDialog.Filter = fileText.ToString() + "(*.*)|*.*";
                    this.saveFileDialog.DefaultExt = "";
                    this.saveFileDialog.RestoreDirectory = true;
                    break;

                case 4:
                    this.saveFileDialog.Filter = imageText.ToString() + "(*.*)|*.*";
                    this.saveFileDialog.DefaultExt = "";
                    this.saveFileDialog.RestoreDirectory = true;
                    break;

                default:
                    this.saveFileDialog.Filter = fileText.ToString() + "(*.pdf)|*.pdf";
                    this.saveFileDialog.DefaultExt = "pdf";
                    this.saveFileDialog.RestoreDirectory = true;
                    break;
            }
            #endregion

            // Every '>' in the goal text is replaced because it is not allowed in Windows file
            // names; for example "A>B" is suggested as "A-B".
            this.saveFileDialog.FileName = this.goalText.Replace('>', '-');
            if (this.saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            try
            {
                // The wait cursor is reset on both the success path and the failure path, because
                // nothing else restores it.
                this.Cursor = Cursors.WaitCursor;
                //生成WORD、PDF、EXCEL
                switch (exportType)
                {
                    case 1: //Excel
                        SaveExcelFile(this.saveFileDialog.FileName);
                        break;

                    case 2: //Word
                        SaveWordFile(this.saveFileDialog.FileName);
                        break;

                    case 3:
                        SaveTextFile(this.saveFileDialog.FileName);
                        break;

                    // SaveGraphImage gets the path as typed, with no extension enforced by the
                    // dialog.
                    case 4:
                        SaveGraphImage(this.saveFileDialog.FileName);
                        break;

                    default: //PDF
                        SavePdf(this.saveFileDialog.FileName);
                        break;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // A failure shows a label followed by the exception message and returns early, so
                // the success toast is never shown.
                this.Cursor = Cursors.Default;
                System.Text.StringBuilder errorText = new System.Text.StringBuilder();
                if (language == "D1BDN")
                {
                    errorText.Append("参数是否完整？");
                }
                else
                {
                    errorText.Append("文件类型错误");
                }
                MessageBox.Show(errorText.ToString() + ex.Message,
                        Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            System.Text.StringBuilder message = new System.Text.StringBuilder();
            if (language == "D1BDN")
            {
                message.Append("Export completed!");
            }
            else
            {
                message.Append("已经导出成功！");
            }
            // The success toast stays for 5000 milliseconds, centred on this control.
            ToastNotification.Show(this, message.ToString(), 5000, eToastPosition.MiddleCenter);
        }

    }
}
