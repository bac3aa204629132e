/*
 * Builds a result-detail panel for an AHP analysis. The constructor sets display and export
 * defaults, builds the designer controls, stores the caller's document, judgment matrices, expert
 * list and calculation settings, then calls InitializeDisplay under a wait cursor.
 * InitializeDisplay checks that there are inputs and matrix results, fills the detail list,
 * weights, result grid and matrix list, and in group-decision mode the expert lists. It then
 * checks the first entry of each list and shows the first matrix. With directExport set, it
 * exports at once and then hides and disposes the panel.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Netron.GraphLib.UI;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using AhpCtrl.Document;
using AhpCtrl.CalRelative;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : SlidePanel
    {
        /// <summary>
        /// Defaults are assigned before InitializeComponent. Several of them (PSO level, eigen
        /// precision, aggregate type, expert-weight averaging) are then replaced by the matching
        /// arguments further down.
        /// </summary>
        public ResultDetailCtrl(AhpCtrl ahpCtrl, GraphControl graphMain, Doc doc, JudgeMatrixs jms, bool isShowGroupDecision, bool isAverageExpertWeight, ArrayList eids, AggregateType aggType, bool usingPSOglobal, int preciseLevelPSO, int matrixCalcMethod, double emPrecise, bool directExport, int exportType, string goalText)
        {
            this.decimalPlaces = 4;
            this.firstRowBackColor = Color.FromArgb(245, 245, 255);
            this.otherRowBackColor = Color.FromArgb(255, 255, 255);
            this.psoPreciseLevel = 2;
            this.eigenPrecision = 1e-05;
            this.aggregateType = AggregateType.MatrixAggregateAri;
            this.averageExpertWeight = true;
            this.KJZY55iGVh = -1;
            this.marginTop = 89.86F;
            this.marginBottom = 89.86F;
            this.marginLeft = 72;
            this.marginRight = 72;
            this.paperSize = this.KIdge9LweV(51804);
            this.docAuthor = this.KIdge9LweV(51812);
            this.docSubject = this.KIdge9LweV(51812);
            this.fitTablesToPage = true;
            this.exportHeaderBackColor = Color.FromArgb(236, 236, 255);
            this.footerAlignment = 1;
            this.headerAlignment = 1;
            this.docTitle = this.KIdge9LweV(51812);
            this.headerText = this.KIdge9LweV(51812);
            this.printHeader = true;
            this.printFooter = true;
            this.presetExportType = -1;
            this._language = Thread.CurrentThread.CurrentUICulture.Name;
            this.selectedMatrixId = -1L;

            this.InitializeComponent();

            this.cultureName = Thread.CurrentThread.CurrentUICulture.Name;
            this.SetItemTexts();
            // The combo index is the place count minus two, so the default of 4 selects index 2.
            this.comboDecimalPlaces.SelectedIndex = this.decimalPlaces - 2;
            // Appends the current place count to a fixed prefix; with 4 places the suffix is "4".
            this.numberFormat = this.KIdge9LweV(110328) + this.decimalPlaces.ToString();
            this.switchFraction.Visible = false;
            this.switchSort.Visible = false;
            this.ahpCtrl = ahpCtrl;
            // Needs ahpCtrl, which is assigned on the line above.
            this.graphCopy.Abstract = this.ahpCtrl.GraphAbstract;

            try
            {
                // If GetOsVersionFlag fails, the flag falls back to -1 so that construction can go
                // on.
                this.systemVersionFlag = this.GetOsVersionFlag();
            }
            catch (Exception)
            {
                this.systemVersionFlag = -1;
            }

            // These four assignments replace the defaults set at the top of the constructor, for
            // example 2 and 1e-05.
            this.usePso = usingPSOglobal;
            psoPreciseLevel = preciseLevelPSO;
            weightCalcMethod = matrixCalcMethod;
            eigenPrecision = emPrecise;

            this.mainGraph = graphMain;
            this.ahpDoc = doc;

            this.resultMatrixs = jms;

            this.groupDecision = isShowGroupDecision;
            this.averageExpertWeight = isAverageExpertWeight;

            this.expertIds = eids;
            this.aggregateType = aggType;

            // The image list holds images 1 pixel wide and 19 pixels high.
            this.rowHeightImages = new ImageList();
            this.rowHeightImages.ImageSize = new Size(1, 19);

            this.directExport = directExport;

            //显示类型：列表，图形
            this.presetExportType = exportType;

            this.goalText = goalText;

            // The wait cursor covers all of InitializeDisplay, including a direct export.
            this.Cursor = Cursors.WaitCursor;
            this.InitializeDisplay();
            this.Cursor = Cursors.Default;
        }

        private void InitializeDisplay()
        {
            // If the document or matrices are missing, a message is shown and the panel stays
            // unpopulated. Everything below is skipped, including direct export.
            if (this.ahpDoc == null || this.resultMatrixs == null)
            {
                MessageBox.Show(this, this.KIdge9LweV(51824), this.KIdge9LweV(51878), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The export format is set before the results check, so it is in place even when the
            // method returns early at the next check.
            this.comboExportFormat.SelectedIndex = 0;

            // With no matrix results the method stops here, so no lists are filled and
            // directExport has no effect.
            if (!this.HasMatrixResults())
            {
                MessageBox.Show(this, this.KIdge9LweV(110334), this.KIdge9LweV(1524), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.FillDetailList();

            this.labelCalcMethod.Visible = true;
            // 0 and 1 each have their own label text. Any other value, such as 2 or -1, falls to
            // the default text.
            switch (this.weightCalcMethod)
            {
                case 0:
                    this.labelCalcMethod.Text = Properties.Resources.CalcMethod0Text;
                    break;
                case 1:
                    this.labelCalcMethod.Text = Properties.Resources.CalcMethod1Text;
                    break;
                default:
                    this.labelCalcMethod.Text = Properties.Resources.CalcMethod2Text;
                    break;
            }

            this.ShowWeightsOnGraph();
            this.FillResultGrid();

            // The expert panels are set to 200 pixels wide in group mode and collapsed to zero
            // width otherwise. Their splitters are shown or hidden to match.
            if (this.groupDecision)
            {
                this.panelResultExperts.Width = 200;
                this.splitterResultExperts.Visible = true;
                this.panelMatrixExperts.Width = 200;
                this.splitterMatrixExperts.Visible = true;
            }
            else
            {
                this.panelResultExperts.Width = 0;
                this.splitterResultExperts.Visible = false;
                this.panelMatrixExperts.Width = 0;
                this.splitterMatrixExperts.Visible = false;
            }

            this.FillMatrixItems();

            if (this.groupDecision)
            {
                this.FillResultExpertItems();
                this.FillMatrixExpertItems();

                // Each expert button carries its Expert in Tag. The first one becomes the current
                // expert and is checked.
                if (this.resultExpertItems.Items.Count > 0)
                {
                    ButtonItem firstItem = this.resultExpertItems.Items[0] as ButtonItem;
                    this.resultExpert = firstItem.Tag as Expert;
                    firstItem.Checked = true;
                }

                if (this.matrixExpertItems.Items.Count > 0)
                {
                    ButtonItem firstItem = this.matrixExpertItems.Items[0] as ButtonItem;
                    this.matrixExpert = firstItem.Tag as Expert;
                    firstItem.Checked = true;
                }
            }

            if (this.matrixItems.Items.Count > 0)
            {
                ButtonItem resultItem = this.matrixItems.Items[0] as ButtonItem;
                resultItem.Checked = true;

                // The expert stays null when the matrix-expert list is empty, and ShowMatrix then
                // gets null.
                Expert expert = null;
                if (this.matrixExpertItems.Items.Count > 0)
                {
                    expert = (this.matrixExpertItems.Items[0] as ButtonItem).Tag as Expert;
                }

                // Tag is unboxed straight to long, so every matrix button's Tag must hold a boxed
                // long. Otherwise the cast throws.
                this.selectedMatrixId = (long)(this.matrixItems.Items[0] as ButtonItem).Tag;
                this.ShowMatrix(expert, (long)(this.matrixItems.Items[0] as ButtonItem).Tag);
            }

            this.tabControlMain.SelectedTabIndex = 0;
            this.tabControlResult.SelectedTabIndex = 0;

            // After exporting, the panel hides and disposes itself before the constructor returns.
            // The caller then gets back a disposed control.
            if (this.directExport)
            {
                this.ExportMatrix();
                this.Hide();
                this.Dispose();
            }
        }
    }
}
