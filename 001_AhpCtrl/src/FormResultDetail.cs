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
            _language = (string)BsAGYBJPR8YVBqjwXYCy(VkcqVjJPscTMYSHUVHQo(FsNjtKJPLCQ41w8cO3DT(SCQDjDJPIOK9eGxTLrqp())));

            rwGvVlXrjF();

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

            rowHeightImages = new ImageList();
            rowHeightImages.ImageSize = new Size(1, 19);   //width = 1,height = 19

            this.directExport = directExport;
            this.presetExportType = exportType;
        }

        /**
         * Invoked when the window is loaded
         */
        private void FormResultDetail_Load(object sender, EventArgs e)
        {
            if (ahpDoc == null || resultMatrixs == null)
            {
                CdUex3JP8etF6TFLXL0m(this, JGhg49JPEky8HysFBCwd(51824), JGhg49JPEky8HysFBCwd(51878),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            Y9euYUJP9Zct3RngPWFj(comboBoxItemCA, 0);

            if (!KXhvYTHnUR())
            {
                CdUex3JP8etF6TFLXL0m(this, JGhg49JPEky8HysFBCwd(119464), JGhg49JPEky8HysFBCwd(1538),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            a4EvgaRLi2();

            if (groupDecision)
            {
                int selectedExpert = 0;
                for (int i = 0; i < f3s8GVJPHFqgTaiknyjC(ahpDoc); i++)
                {
                    if (HVJ6GvJPK0GQRl62e2sv((Document.Expert)hSoWiLJPMUwK6vsxrtay(Jvkxa4JPwBx7JUCXTdjn(ahpDoc), i)))
                    {
                        selectedExpert = i;
                        break;
                    }
                }

                Document.Expert expert = (Document.Expert)hSoWiLJPMUwK6vsxrtay(Jvkxa4JPwBx7JUCXTdjn(ahpDoc), selectedExpert);
                ScaleType scaleType = u9NhQJJPuklOPeijk01l(wV5B0lJPcnQ2AZyRUMWH(gVCt0tJPph4Q0b4AJWDC(expert), 0));
                if (scaleType == default(ScaleType))
                    CIsZicJPoMv027OUCTt0(labelScale, JGhg49JPEky8HysFBCwd(110462));
                else if (scaleType == ScaleType.Normal19)
                    CIsZicJPoMv027OUCTt0(labelScale, JGhg49JPEky8HysFBCwd(110496));
                else
                    CIsZicJPoMv027OUCTt0(labelScale, JGhg49JPEky8HysFBCwd(51938));

                FIuVooJPQF5qZbIiJ9YE(labelGroupDecision, ucXT9TJPNI4iiZ3AWstr(ft1JPXJPUtSSoO8Ibjr6(), JGhg49JPEky8HysFBCwd(110562)));
                FIuVooJPQF5qZbIiJ9YE(labelGroupDecision, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(labelGroupDecision), GVfuYvJPmvwoQvunYl3E()));

                if (aggregateType == AggregateType.ResultAggregateGeo)
                    FIuVooJPQF5qZbIiJ9YE(labelGroupDecision, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(labelGroupDecision), kD06ohJPrFEBd3KTS3mQ()));
                else if (aggregateType == default(AggregateType))
                    FIuVooJPQF5qZbIiJ9YE(labelGroupDecision, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(labelGroupDecision), edVcZHJPCTBZAqxxnD4J()));
                else if (aggregateType == AggregateType.MatrixAggregateGeo)
                    FIuVooJPQF5qZbIiJ9YE(labelGroupDecision, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(labelGroupDecision), hGkkokJPzL496wuBTEBd()));
                else if (aggregateType == AggregateType.MatrixAggregateAri)
                    FIuVooJPQF5qZbIiJ9YE(labelGroupDecision, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(labelGroupDecision), nEGh63J0OdiswssiinEE()));
                else
                    FIuVooJPQF5qZbIiJ9YE(labelGroupDecision, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(labelGroupDecision), oYiBXbJ0JX0222wQ1VNu()));

                vLMrf5JPeDbO4WGxcsQq(labelGroupDecision, true);

                ArrayList itemList = new ArrayList(16);
                ListViewGroup grp = uP1vcS3tKl((string)JGhg49JPEky8HysFBCwd(110506), (string)JTjTnLJPVUMarCUGLrsr(), ListRowDataType.BottomItem);
                GRuv5UQJZs(itemList, grp);

                for (int i = 0; i < vy1dBsJPFrvkLo9qKWTK(myRLRlJPvDwx3BoPxwwr(ahpDoc)); i++)
                {
                    object strName = ucXT9TJPNI4iiZ3AWstr(JGhg49JPEky8HysFBCwd(110530), i.ToString());
                    object strResult = n7FIwqJP4Z6HRQ4LROcP(BbvnrBJPkGsNvyWAj6R5(), (i + 1).ToString(), LEyx4oJPDN6foHnGplOE());
                    grp = uP1vcS3tKl((string)strName, (string)strResult, ListRowDataType.MiddleItem);
                    HRcvO4r0Xn(i, itemList, grp);
                }

                if (aggregateType == AggregateType.MatrixAggregateAri || aggregateType == AggregateType.MatrixAggregateGeo)
                {
                    xVcvDZLKxO();
                }

                int shownCount = 0;
                for (int i = 0; i < f3s8GVJPHFqgTaiknyjC(ahpDoc); i++)
                {
                    if (oSrvQrfGZ5((string)fiQmYuJ03F6tbmm7RErW((Document.Expert)hSoWiLJPMUwK6vsxrtay(Jvkxa4JPwBx7JUCXTdjn(ahpDoc), i))))
                    {
                        shownCount++;
                        tehvfbjUp4(i, shownCount);
                    }
                }
            }
            else
            {
                ScaleType scaleType = u9NhQJJPuklOPeijk01l(wV5B0lJPcnQ2AZyRUMWH(resultMatrixs, 0));
                if (scaleType == default(ScaleType))
                    CIsZicJPoMv027OUCTt0(labelScale, JGhg49JPEky8HysFBCwd(110462));
                else if (scaleType == ScaleType.Normal19)
                    CIsZicJPoMv027OUCTt0(labelScale, JGhg49JPEky8HysFBCwd(110496));
                else
                    CIsZicJPoMv027OUCTt0(labelScale, JGhg49JPEky8HysFBCwd(51938));

                int nodeIndex;
                for (nodeIndex = 0; nodeIndex < uRw8OWJPAru4yrv08eNf(YUQR0qJP5IIGyopdIOBm(ahpDoc)); nodeIndex++)
                {
                    if (mlkMY7JPdJAkCJcHwxo2(B0IHPQJPBDsa8TDejBkb(YUQR0qJP5IIGyopdIOBm(ahpDoc), nodeIndex)))
                        break;
                }
                vLMrf5JPeDbO4WGxcsQq(labelGroupDecision, nodeIndex < uRw8OWJPAru4yrv08eNf(YUQR0qJP5IIGyopdIOBm(ahpDoc)));

                ArrayList itemList = new ArrayList(16);
                ListViewGroup grp = uP1vcS3tKl((string)JGhg49JPEky8HysFBCwd(110506), (string)JTjTnLJPVUMarCUGLrsr(), ListRowDataType.BottomItem);
                v0Pv7j0Udy(itemList, grp);

                for (int i = 0; i < vy1dBsJPFrvkLo9qKWTK(myRLRlJPvDwx3BoPxwwr(ahpDoc)); i++)
                {
                    object strName = ucXT9TJPNI4iiZ3AWstr(JGhg49JPEky8HysFBCwd(110530), i.ToString());
                    object strResult = n7FIwqJP4Z6HRQ4LROcP(BbvnrBJPkGsNvyWAj6R5(), (i + 1).ToString(), LEyx4oJPDN6foHnGplOE());
                    grp = uP1vcS3tKl((string)strName, (string)strResult, ListRowDataType.MiddleItem);
                    HRcvO4r0Xn(i, itemList, grp);
                }

                for (int i = 0; i < OCPbWSJP6tyhxR7mNKba(resultMatrixs); i++)
                {
                    BxEvBT7auL(i);
                }
            }

            if (groupDecision)
            {
                c5JdenJ0yvP3hHYeKccB(panelExperts, 200);
                h6RwO2J0tPXZQCGXoBLt(splitterExperts, true);
            }
            else
            {
                c5JdenJ0yvP3hHYeKccB(panelExperts, 0);
                h6RwO2J0tPXZQCGXoBLt(splitterExperts, false);
            }

            PTUvTEE76D();

            if (groupDecision)
            {
                H3Ovehq3MJ();

                if (DsYfnfJ0X3mm6MnrCWQt(QGSV6BJ0byyqVUhZmYv5(expertItems)) > 0)
                {
                    yeIGjBJ004Kmc5PdJXTF(GUiUTWJ0PDaSmog8L9Nu(QGSV6BJ0byyqVUhZmYv5(expertItems), 0) as DevComponents.DotNetBar.ButtonItem, true);
                }
            }

            if (DsYfnfJ0X3mm6MnrCWQt(QGSV6BJ0byyqVUhZmYv5(matrixItems)) > 0)
            {
                yeIGjBJ004Kmc5PdJXTF(GUiUTWJ0PDaSmog8L9Nu(QGSV6BJ0byyqVUhZmYv5(matrixItems), 0) as DevComponents.DotNetBar.ButtonItem, true);

                Document.Expert firstExpert = null;
                if (DsYfnfJ0X3mm6MnrCWQt(QGSV6BJ0byyqVUhZmYv5(expertItems)) > 0)
                {
                    firstExpert = TDW8NbJ0nx0hS7PdTjyF(GUiUTWJ0PDaSmog8L9Nu(QGSV6BJ0byyqVUhZmYv5(expertItems), 0) as DevComponents.DotNetBar.ButtonItem) as Document.Expert;
                }
                ewIvIDKvbi(firstExpert, (long)TDW8NbJ0nx0hS7PdTjyF(GUiUTWJ0PDaSmog8L9Nu(QGSV6BJ0byyqVUhZmYv5(matrixItems), 0) as DevComponents.DotNetBar.ButtonItem));
            }

            IVCOeZJ01Trm9b1iMUWu(tabControlMain, 0);
            IVCOeZJ01Trm9b1iMUWu(tabControlResult, 0);

            if (directExport)
            {
                ExportMatrix();
                y8lYydJ0j1CprloYve0t(this);
            }

            if (X0Ivb6oPUG == 0)
            {
                ATLE9QJPhwrbOSkwOe3m(mi_结果报告, false);
            }
        }
    }
}
