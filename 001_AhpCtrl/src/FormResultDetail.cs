/*
 * A details window for AHP results. The constructor sets default report and export settings, then
 * overwrites several of them with the caller's values. The Load handler first checks that a
 * document and result matrices exist. It then fills list-view groups for the bottom and middle
 * layers and builds the matrix and expert side panels. Finally it shows the first matrix and, when
 * direct export was requested, exports and closes straight away. Group decisions follow a separate
 * path that reads the scale from an expert and lists matrices per used expert.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Netron.GraphLib.UI;
using DevComponents.DotNetBar.Metro;

namespace AhpCtrl
{
    public partial class FormResultDetail : MetroForm
    {
        /**
         * Public construct function
         */
        public FormResultDetail(AhpCtrl ahpCtrl,
                GraphControl graphMain, Document.Doc doc, CalRelative.JudgeMatrixs jms,
                bool isShowGroupDecision, bool isAverageExpertWeight,
                ArrayList eids, AggregateType aggType,
                bool usingPSOglobal, int preciseLevelPSO, int matrixCalcMethod,
                double emPrecise, bool directExport, int exportType)
        {
            firstRowBackColor = Color.FromArgb(245, 245, 255);
            otherRowBackColor = Color.FromArgb(255, 255, 255);
            // Default values; the constructor replaces this one and the ones for eigenPrecision,
            // aggregateType, averageExpertWeight and presetExportType with its arguments further
            // down.
            psoPreciseLevel = 2;
            eigenPrecision = 1e-5;
            aggregateType = AggregateType.ResultAggregateGeo;
            averageExpertWeight = true;
            X0Ivb6oPUG = -1;
            marginTop = 89.86f;
            marginBottom = 89.86f;
            marginLeft = 72f;
            marginRight = 72f;
            goalText = "";
            paperSize = (string)JGhg49JPEky8HysFBCwd(51804);
            docAuthor = (string)JGhg49JPEky8HysFBCwd(51812);
            docSubject = (string)JGhg49JPEky8HysFBCwd(51812);
            fitTablesToPage = true;
            exportHeaderBackColor = Color.FromArgb(236, 236, 255);
            footerAlignment = 1;
            headerAlignment = 1;
            docTitle = (string)JGhg49JPEky8HysFBCwd(51812);
            headerText = (string)JGhg49JPEky8HysFBCwd(51812);
            printHeader = true;
            printFooter = true;
            presetExportType = -1;
            //load the language setting
            _language = (string)ToText(GetCultureName(GetUICulture(GetCurrentThread())));

            // The defaults are assigned before InitializeComponent, and the caller's values after
            // it.
            InitializeComponent();

            this.ahpCtrl = ahpCtrl;
            //show pso?
            this.usePso = usingPSOglobal;
            this.psoPreciseLevel = preciseLevelPSO;
            this.weightCalcMethod = matrixCalcMethod;
            //误差精度范围
            eigenPrecision = emPrecise;

            this.mainGraph = graphMain;
            this.ahpDoc = doc;
            this.resultMatrixs = jms;
            this.groupDecision = isShowGroupDecision;
            this.averageExpertWeight = isAverageExpertWeight;
            this.expertIds = eids;
            this.aggregateType = aggType;

            // The image list is one pixel wide, so only its height matters.
            rowHeightImages = new ImageList();
            rowHeightImages.ImageSize = new Size(1, 19);   //width = 1,height = 19

            // When directExport is true, the Load handler exports and closes the form as soon as
            // loading finishes, using presetExportType.
            this.directExport = directExport;
            this.presetExportType = exportType;
        }

        /**
         * Invoked when the window is loaded
         */
        private void FormResultDetail_Load(object sender, EventArgs e)
        {
            // Without a document or result matrices there is nothing to show; the message is shown
            // and the form stays open but unfilled.
            if (ahpDoc == null || resultMatrixs == null)
            {
                ShowMessage(this, JGhg49JPEky8HysFBCwd(51824), JGhg49JPEky8HysFBCwd(51878),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            SetComboIndex(comboBoxItemCA, 0);

            // This checks that the loaded matrices actually hold results before any list or panel
            // is built.
            if (!HasMatrixResults())
            {
                ShowMessage(this, JGhg49JPEky8HysFBCwd(119464), JGhg49JPEky8HysFBCwd(1538),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            InitListsAndGraph();

            if (groupDecision)
            {
                // This looks for the first enabled expert. If none is enabled, selectedExpert
                // stays 0 and the first expert's matrices are still used to read the scale.
                int selectedExpert = 0;
                for (int i = 0; i < GetExpertNumber(ahpDoc); i++)
                {
                    if (IsExpertEnabled((Document.Expert)GetListItem(GetExperts(ahpDoc), i)))
                    {
                        selectedExpert = i;
                        break;
                    }
                }

                Document.Expert expert = (Document.Expert)GetListItem(GetExperts(ahpDoc), selectedExpert);
                // The scale label comes from the first calculated matrix of that expert. Three
                // cases exist: the enum's default value, Normal19, and any other scale.
                ScaleType scaleType = GetScaleType(GetMatrixAt(GetMatrixCalculate(expert), 0));
                if (scaleType == default(ScaleType))
                    SetText(labelScale, JGhg49JPEky8HysFBCwd(110462));
                else if (scaleType == ScaleType.Normal19)
                    SetText(labelScale, JGhg49JPEky8HysFBCwd(110496));
                else
                    SetText(labelScale, JGhg49JPEky8HysFBCwd(51938));

                // The label text is built up step by step from the group-decision text, a
                // separator, the "aggregate by" text and one phrase for the aggregation type.
                SetControlText(labelGroupDecision, ConcatTwo(GroupDecisionText(), JGhg49JPEky8HysFBCwd(110562)));
                SetControlText(labelGroupDecision, ConcatTwo(GetText(labelGroupDecision), AggregateByText()));

                if (aggregateType == AggregateType.ResultAggregateGeo)
                    SetControlText(labelGroupDecision, ConcatTwo(GetText(labelGroupDecision), ResultAggregateGeoText()));
                else if (aggregateType == default(AggregateType))
                    SetControlText(labelGroupDecision, ConcatTwo(GetText(labelGroupDecision), ResultAggregateAriText()));
                else if (aggregateType == AggregateType.MatrixAggregateGeo)
                    SetControlText(labelGroupDecision, ConcatTwo(GetText(labelGroupDecision), MatrixAggregateGeoText()));
                else if (aggregateType == AggregateType.MatrixAggregateAri)
                    SetControlText(labelGroupDecision, ConcatTwo(GetText(labelGroupDecision), MatrixAggregateAriText()));
                else
                    SetControlText(labelGroupDecision, ConcatTwo(GetText(labelGroupDecision), OtherAggregateText()));

                SetVisible(labelGroupDecision, true);

                ArrayList itemList = new ArrayList(16);
                // The bottom-layer group comes first, then one group per middle layer. All of them
                // share itemList.
                ListViewGroup grp = AddDetailGroup((string)JGhg49JPEky8HysFBCwd(110506), (string)BottomLayResultText(), ListRowDataType.BottomItem);
                AddGroupAlternativeItems(itemList, grp);

                for (int i = 0; i < GetCount(GetMiddleLayWeights(ahpDoc)); i++)
                {
                    // The group name uses the zero-based index, while the header shows it
                    // one-based. For example, i = 0 gives the prefix, "1" and the suffix.
                    object strName = ConcatTwo(JGhg49JPEky8HysFBCwd(110530), i.ToString());
                    object strResult = ConcatThree(LayPrefixText(), (i + 1).ToString(), LaySuffixText());
                    grp = AddDetailGroup((string)strName, (string)strResult, ListRowDataType.MiddleItem);
                    AddLayerItems(i, itemList, grp);
                }

                // Aggregated matrices exist only when matrices, rather than results, are
                // aggregated, so only those two types add them.
                if (aggregateType == AggregateType.MatrixAggregateAri || aggregateType == AggregateType.MatrixAggregateGeo)
                {
                    AddAggregatedMatrices();
                }

                int shownCount = 0;
                for (int i = 0; i < GetExpertNumber(ahpDoc); i++)
                {
                    // Only experts whose id passes IsExpertUsed get matrices. shownCount is their
                    // one-based position among used experts, not their index in the document.
                    if (IsExpertUsed((string)GetExpertId((Document.Expert)GetListItem(GetExperts(ahpDoc), i))))
                    {
                        shownCount++;
                        AddExpertMatrices(i, shownCount);
                    }
                }
            }
            else
            {
                // In the single-decision path, the scale comes from the first result matrix itself
                // rather than from an expert.
                ScaleType scaleType = GetScaleType(GetMatrixAt(resultMatrixs, 0));
                if (scaleType == default(ScaleType))
                    SetText(labelScale, JGhg49JPEky8HysFBCwd(110462));
                else if (scaleType == ScaleType.Normal19)
                    SetText(labelScale, JGhg49JPEky8HysFBCwd(110496));
                else
                    SetText(labelScale, JGhg49JPEky8HysFBCwd(51938));

                int nodeIndex;
                // The loop stops at the first enabled expert. If it runs to the end, nodeIndex
                // equals the count and the label stays hidden.
                for (nodeIndex = 0; nodeIndex < GetListCount(GetDocExperts(ahpDoc)); nodeIndex++)
                {
                    if (IsEnabled(GetExpertAt(GetDocExperts(ahpDoc), nodeIndex)))
                        break;
                }
                SetVisible(labelGroupDecision, nodeIndex < GetListCount(GetDocExperts(ahpDoc)));

                ArrayList itemList = new ArrayList(16);
                ListViewGroup grp = AddDetailGroup((string)JGhg49JPEky8HysFBCwd(110506), (string)BottomLayResultText(), ListRowDataType.BottomItem);
                AddAlternativeItems(itemList, grp);

                for (int i = 0; i < GetCount(GetMiddleLayWeights(ahpDoc)); i++)
                {
                    object strName = ConcatTwo(JGhg49JPEky8HysFBCwd(110530), i.ToString());
                    object strResult = ConcatThree(LayPrefixText(), (i + 1).ToString(), LaySuffixText());
                    grp = AddDetailGroup((string)strName, (string)strResult, ListRowDataType.MiddleItem);
                    AddLayerItems(i, itemList, grp);
                }

                // Each result matrix gets its own entry; no expert lists are built in this path.
                for (int i = 0; i < GetMatrixCount(resultMatrixs); i++)
                {
                    AddMatrixItems(i);
                }
            }

            if (groupDecision)
            {
                // The expert panel takes 200 pixels and shows its splitter only for group
                // decisions. Otherwise it shrinks to zero width and the splitter is hidden.
                SetWidth(panelExperts, 200);
                SetControlVisible(splitterExperts, true);
            }
            else
            {
                SetWidth(panelExperts, 0);
                SetControlVisible(splitterExperts, false);
            }

            // The matrix panel is filled only after every matrix entry above has been added.
            FillMatrixItems();

            if (groupDecision)
            {
                FillExpertItems();

                // The first expert button is checked only if FillExpertItems produced at least
                // one.
                if (GetItemCount(GetPanelItems(expertItems)) > 0)
                {
                    SetChecked(GetPanelItem(GetPanelItems(expertItems), 0) as DevComponents.DotNetBar.ButtonItem, true);
                }
            }

            if (GetItemCount(GetPanelItems(matrixItems)) > 0)
            {
                SetChecked(GetPanelItem(GetPanelItems(matrixItems), 0) as DevComponents.DotNetBar.ButtonItem, true);

                // firstExpert stays null when there are no expert buttons, as in the
                // single-decision path, and ShowMatrix is then called without an expert.
                Document.Expert firstExpert = null;
                if (GetItemCount(GetPanelItems(expertItems)) > 0)
                {
                    firstExpert = GetTag(GetPanelItem(GetPanelItems(expertItems), 0) as DevComponents.DotNetBar.ButtonItem) as Document.Expert;
                }
                // The matrix button's Tag is unboxed to long, so it must hold a boxed long or the
                // cast throws.
                ShowMatrix(firstExpert, (long)GetTag(GetPanelItem(GetPanelItems(matrixItems), 0) as DevComponents.DotNetBar.ButtonItem));
            }

            SelectTab(tabControlMain, 0);
            SelectTab(tabControlResult, 0);

            if (directExport)
            {
                // Export happens only after all lists, panels and tab selections are set up,
                // because it runs on the filled form.
                ExportMatrix();
                CloseForm(this);
            }

            // When X0Ivb6oPUG is 0, the mi_结果报告 menu item is hidden. The constructor sets it to
            // -1, so the item stays visible unless that value changes elsewhere.
            if (X0Ivb6oPUG == 0)
            {
                SetItemVisible(mi_结果报告, false);
            }
        }
    }
}
