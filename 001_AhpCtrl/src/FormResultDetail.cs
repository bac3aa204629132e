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
            HZjvEeIHQ2 = Color.FromArgb(245, 245, 255);
            CBNvtGAfw7 = Color.FromArgb(255, 255, 255);
            kcxvmeK4Ic = 2;
            bPxvXiH346 = 1e-5;
            s0ivllqfmM = AggregateType.ResultAggregateGeo;
            Vu4vyBtLly = true;
            X0Ivb6oPUG = -1;
            zemv0wxVaR = 89.86f;
            uynvkgBrXr = 89.86f;
            Kk5vqJkmqa = 72f;
            vWYvzH4SBW = 72f;
            kK7iM6at4F = "";
            XtRi4viWCD = (string)JGhg49JPEky8HysFBCwd(51804);
            E4oiwgZn6D = (string)JGhg49JPEky8HysFBCwd(51812);
            aEYiPn2Y9F = (string)JGhg49JPEky8HysFBCwd(51812);
            GQiiaUPc3T = true;
            EEgihgJgHN = Color.FromArgb(236, 236, 255);
            rbpiNCR5Jm = 1;
            rtniUXUD1g = 1;
            ijAiZl5TxJ = (string)JGhg49JPEky8HysFBCwd(51812);
            iuSifHdO8Z = (string)JGhg49JPEky8HysFBCwd(51812);
            eMginrf4vA = true;
            GnoiDU8YaG = true;
            AigiBbe8SZ = -1;
            //load the language setting
            _language = (string)BsAGYBJPR8YVBqjwXYCy(VkcqVjJPscTMYSHUVHQo(FsNjtKJPLCQ41w8cO3DT(SCQDjDJPIOK9eGxTLrqp())));

            rwGvVlXrjF();

            frYi3XfFjL = ahpCtrl;
            //show pso?
            this.tgDvRAxSs3 = usingPSOglobal;
            this.kcxvmeK4Ic = preciseLevelPSO;
            this.vtcvjKrfDo = matrixCalcMethod;
            //误差精度范围
            bPxvXiH346 = emPrecise;

            this.Qr8vFKZSgu = graphMain;
            this.LC5v2nGwQ7 = doc;
            this.CFUvoxdmpX = jms;
            this.QNjvsHr97s = isShowGroupDecision;
            this.Vu4vyBtLly = isAverageExpertWeight;
            this.p9FvuB33gU = eids;
            this.s0ivllqfmM = aggType;

            dSlvpL1qHn = new ImageList();
            dSlvpL1qHn.ImageSize = new Size(1, 19);   //width = 1,height = 19

            this.n1ti5Elav9 = directExport;
            this.AigiBbe8SZ = exportType;
        }

        /**
         * Invoked when the window is loaded
         */
        private void FormResultDetail_Load(object sender, EventArgs e)
        {
            if (LC5v2nGwQ7 == null || CFUvoxdmpX == null)
            {
                CdUex3JP8etF6TFLXL0m(this, JGhg49JPEky8HysFBCwd(51824), JGhg49JPEky8HysFBCwd(51878),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            Y9euYUJP9Zct3RngPWFj(nfpSqprwq6, 0);

            if (!KXhvYTHnUR())
            {
                CdUex3JP8etF6TFLXL0m(this, JGhg49JPEky8HysFBCwd(119464), JGhg49JPEky8HysFBCwd(1538),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }

            a4EvgaRLi2();

            if (QNjvsHr97s)
            {
                int selectedExpert = 0;
                for (int i = 0; i < f3s8GVJPHFqgTaiknyjC(LC5v2nGwQ7); i++)
                {
                    if (HVJ6GvJPK0GQRl62e2sv((Document.Expert)hSoWiLJPMUwK6vsxrtay(Jvkxa4JPwBx7JUCXTdjn(LC5v2nGwQ7), i)))
                    {
                        selectedExpert = i;
                        break;
                    }
                }

                Document.Expert expert = (Document.Expert)hSoWiLJPMUwK6vsxrtay(Jvkxa4JPwBx7JUCXTdjn(LC5v2nGwQ7), selectedExpert);
                ScaleType scaleType = u9NhQJJPuklOPeijk01l(wV5B0lJPcnQ2AZyRUMWH(gVCt0tJPph4Q0b4AJWDC(expert), 0));
                if (scaleType == default(ScaleType))
                    CIsZicJPoMv027OUCTt0(KBliWeXXtu, JGhg49JPEky8HysFBCwd(110462));
                else if (scaleType == ScaleType.Normal19)
                    CIsZicJPoMv027OUCTt0(KBliWeXXtu, JGhg49JPEky8HysFBCwd(110496));
                else
                    CIsZicJPoMv027OUCTt0(KBliWeXXtu, JGhg49JPEky8HysFBCwd(51938));

                FIuVooJPQF5qZbIiJ9YE(v7SSk0tHdv, ucXT9TJPNI4iiZ3AWstr(ft1JPXJPUtSSoO8Ibjr6(), JGhg49JPEky8HysFBCwd(110562)));
                FIuVooJPQF5qZbIiJ9YE(v7SSk0tHdv, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(v7SSk0tHdv), GVfuYvJPmvwoQvunYl3E()));

                if (s0ivllqfmM == AggregateType.ResultAggregateGeo)
                    FIuVooJPQF5qZbIiJ9YE(v7SSk0tHdv, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(v7SSk0tHdv), kD06ohJPrFEBd3KTS3mQ()));
                else if (s0ivllqfmM == default(AggregateType))
                    FIuVooJPQF5qZbIiJ9YE(v7SSk0tHdv, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(v7SSk0tHdv), edVcZHJPCTBZAqxxnD4J()));
                else if (s0ivllqfmM == AggregateType.MatrixAggregateGeo)
                    FIuVooJPQF5qZbIiJ9YE(v7SSk0tHdv, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(v7SSk0tHdv), hGkkokJPzL496wuBTEBd()));
                else if (s0ivllqfmM == AggregateType.MatrixAggregateAri)
                    FIuVooJPQF5qZbIiJ9YE(v7SSk0tHdv, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(v7SSk0tHdv), nEGh63J0OdiswssiinEE()));
                else
                    FIuVooJPQF5qZbIiJ9YE(v7SSk0tHdv, ucXT9TJPNI4iiZ3AWstr(sWmAN9JPidSEdScLAXjO(v7SSk0tHdv), oYiBXbJ0JX0222wQ1VNu()));

                vLMrf5JPeDbO4WGxcsQq(v7SSk0tHdv, true);

                ArrayList itemList = new ArrayList(16);
                ListViewGroup grp = uP1vcS3tKl((string)JGhg49JPEky8HysFBCwd(110506), (string)JTjTnLJPVUMarCUGLrsr(), ListRowDataType.BottomItem);
                GRuv5UQJZs(itemList, grp);

                for (int i = 0; i < vy1dBsJPFrvkLo9qKWTK(myRLRlJPvDwx3BoPxwwr(LC5v2nGwQ7)); i++)
                {
                    object strName = ucXT9TJPNI4iiZ3AWstr(JGhg49JPEky8HysFBCwd(110530), i.ToString());
                    object strResult = n7FIwqJP4Z6HRQ4LROcP(BbvnrBJPkGsNvyWAj6R5(), (i + 1).ToString(), LEyx4oJPDN6foHnGplOE());
                    grp = uP1vcS3tKl((string)strName, (string)strResult, ListRowDataType.MiddleItem);
                    HRcvO4r0Xn(i, itemList, grp);
                }

                if (s0ivllqfmM == AggregateType.MatrixAggregateAri || s0ivllqfmM == AggregateType.MatrixAggregateGeo)
                {
                    xVcvDZLKxO();
                }

                int shownCount = 0;
                for (int i = 0; i < f3s8GVJPHFqgTaiknyjC(LC5v2nGwQ7); i++)
                {
                    if (oSrvQrfGZ5((string)fiQmYuJ03F6tbmm7RErW((Document.Expert)hSoWiLJPMUwK6vsxrtay(Jvkxa4JPwBx7JUCXTdjn(LC5v2nGwQ7), i))))
                    {
                        shownCount++;
                        tehvfbjUp4(i, shownCount);
                    }
                }
            }
            else
            {
                ScaleType scaleType = u9NhQJJPuklOPeijk01l(wV5B0lJPcnQ2AZyRUMWH(CFUvoxdmpX, 0));
                if (scaleType == default(ScaleType))
                    CIsZicJPoMv027OUCTt0(KBliWeXXtu, JGhg49JPEky8HysFBCwd(110462));
                else if (scaleType == ScaleType.Normal19)
                    CIsZicJPoMv027OUCTt0(KBliWeXXtu, JGhg49JPEky8HysFBCwd(110496));
                else
                    CIsZicJPoMv027OUCTt0(KBliWeXXtu, JGhg49JPEky8HysFBCwd(51938));

                int nodeIndex;
                for (nodeIndex = 0; nodeIndex < uRw8OWJPAru4yrv08eNf(YUQR0qJP5IIGyopdIOBm(LC5v2nGwQ7)); nodeIndex++)
                {
                    if (mlkMY7JPdJAkCJcHwxo2(B0IHPQJPBDsa8TDejBkb(YUQR0qJP5IIGyopdIOBm(LC5v2nGwQ7), nodeIndex)))
                        break;
                }
                vLMrf5JPeDbO4WGxcsQq(v7SSk0tHdv, nodeIndex < uRw8OWJPAru4yrv08eNf(YUQR0qJP5IIGyopdIOBm(LC5v2nGwQ7)));

                ArrayList itemList = new ArrayList(16);
                ListViewGroup grp = uP1vcS3tKl((string)JGhg49JPEky8HysFBCwd(110506), (string)JTjTnLJPVUMarCUGLrsr(), ListRowDataType.BottomItem);
                v0Pv7j0Udy(itemList, grp);

                for (int i = 0; i < vy1dBsJPFrvkLo9qKWTK(myRLRlJPvDwx3BoPxwwr(LC5v2nGwQ7)); i++)
                {
                    object strName = ucXT9TJPNI4iiZ3AWstr(JGhg49JPEky8HysFBCwd(110530), i.ToString());
                    object strResult = n7FIwqJP4Z6HRQ4LROcP(BbvnrBJPkGsNvyWAj6R5(), (i + 1).ToString(), LEyx4oJPDN6foHnGplOE());
                    grp = uP1vcS3tKl((string)strName, (string)strResult, ListRowDataType.MiddleItem);
                    HRcvO4r0Xn(i, itemList, grp);
                }

                for (int i = 0; i < OCPbWSJP6tyhxR7mNKba(CFUvoxdmpX); i++)
                {
                    BxEvBT7auL(i);
                }
            }

            if (QNjvsHr97s)
            {
                c5JdenJ0yvP3hHYeKccB(e7GSikQg2g, 200);
                h6RwO2J0tPXZQCGXoBLt(Vc1Swr3x5C, true);
            }
            else
            {
                c5JdenJ0yvP3hHYeKccB(e7GSikQg2g, 0);
                h6RwO2J0tPXZQCGXoBLt(Vc1Swr3x5C, false);
            }

            PTUvTEE76D();

            if (QNjvsHr97s)
            {
                H3Ovehq3MJ();

                if (DsYfnfJ0X3mm6MnrCWQt(QGSV6BJ0byyqVUhZmYv5(AtTSSXe1cA)) > 0)
                {
                    yeIGjBJ004Kmc5PdJXTF(GUiUTWJ0PDaSmog8L9Nu(QGSV6BJ0byyqVUhZmYv5(AtTSSXe1cA), 0) as DevComponents.DotNetBar.ButtonItem, true);
                }
            }

            if (DsYfnfJ0X3mm6MnrCWQt(QGSV6BJ0byyqVUhZmYv5(gZ1SVSLYXm)) > 0)
            {
                yeIGjBJ004Kmc5PdJXTF(GUiUTWJ0PDaSmog8L9Nu(QGSV6BJ0byyqVUhZmYv5(gZ1SVSLYXm), 0) as DevComponents.DotNetBar.ButtonItem, true);

                Document.Expert firstExpert = null;
                if (DsYfnfJ0X3mm6MnrCWQt(QGSV6BJ0byyqVUhZmYv5(AtTSSXe1cA)) > 0)
                {
                    firstExpert = TDW8NbJ0nx0hS7PdTjyF(GUiUTWJ0PDaSmog8L9Nu(QGSV6BJ0byyqVUhZmYv5(AtTSSXe1cA), 0) as DevComponents.DotNetBar.ButtonItem) as Document.Expert;
                }
                ewIvIDKvbi(firstExpert, (long)TDW8NbJ0nx0hS7PdTjyF(GUiUTWJ0PDaSmog8L9Nu(QGSV6BJ0byyqVUhZmYv5(gZ1SVSLYXm), 0) as DevComponents.DotNetBar.ButtonItem));
            }

            IVCOeZJ01Trm9b1iMUWu(VV3S2TxGbT, 0);
            IVCOeZJ01Trm9b1iMUWu(F8kilXRFKY, 0);

            if (n1ti5Elav9)
            {
                ExportMatrix();
                y8lYydJ0j1CprloYve0t(this);
            }

            if (X0Ivb6oPUG == 0)
            {
                ATLE9QJPhwrbOSkwOe3m(nrpS0Ow1nf, false);
            }
        }
    }
}
