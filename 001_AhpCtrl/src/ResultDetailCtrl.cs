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
        public ResultDetailCtrl(AhpCtrl ahpCtrl, GraphControl graphMain, Doc doc, JudgeMatrixs jms, bool isShowGroupDecision, bool isAverageExpertWeight, ArrayList eids, AggregateType aggType, bool usingPSOglobal, int preciseLevelPSO, int matrixCalcMethod, double emPrecise, bool directExport, int exportType, string goalText)
        {
            this.Q3cr0F0h7F = 4;
            this.LZWYwSNWyJ = Color.FromArgb(245, 245, 255);
            this.pK8YPsXBw0 = Color.FromArgb(255, 255, 255);
            this.qouYhprv34 = 2;
            this.jyKYUVqhIj = 1e-05;
            this.jqfYnI2xlx = AggregateType.MatrixAggregateAri;
            this.sbsYD10UPU = true;
            this.KJZY55iGVh = -1;
            this.Q1LYBErNO3 = 89.86F;
            this.pu3Y3ZQ2KA = 89.86F;
            this.zrdY7GJbmk = 72;
            this.KagYOVfP98 = 72;
            this.S8PY121qfg = this.KIdge9LweV(51804);
            this.R6CYH3fepN = this.KIdge9LweV(51812);
            this.c72Y6Xg3Lt = this.KIdge9LweV(51812);
            this.amTYGbb7R1 = true;
            this.B81YcIOvLC = Color.FromArgb(236, 236, 255);
            this.HWrYQCWLXe = 1;
            this.Hy7YTQTUIv = 1;
            this.yDVYeB5McR = this.KIdge9LweV(51812);
            this.WFoY9ArAtW = this.KIdge9LweV(51812);
            this.iHvYrCkNVc = true;
            this.k9lYYp2qyK = true;
            this.qkDYLixZcs = -1;
            this._language = Thread.CurrentThread.CurrentUICulture.Name;
            this.kfTYCEEqBc = -1L;

            this.dWNrbqyMkr();

            this.UTGYWjKJ98 = Thread.CurrentThread.CurrentUICulture.Name;
            this.fLFrpr0kvB();
            this.gRHAtPxqnO.SelectedIndex = this.Q3cr0F0h7F - 2;
            this.di0rkBeFXD = this.KIdge9LweV(110328) + this.Q3cr0F0h7F.ToString();
            this.yVyAp56Leh.Visible = false;
            this.VIXWh0UsK1.Visible = false;
            this.FkGYAgt5rf = ahpCtrl;
            this.IO3L7Zkj45.Abstract = this.FkGYAgt5rf.GraphAbstract;

            try
            {
                this.pciY8jhQV1 = this.QF9rrYNtQn();
            }
            catch (Exception)
            {
                this.pciY8jhQV1 = -1;
            }

            this.iO8YaqWFJV = usingPSOglobal;
            qouYhprv34 = preciseLevelPSO;
            GXYYNmls1a = matrixCalcMethod;
            jyKYUVqhIj = emPrecise;

            this.VuPYKnkopu = graphMain;
            this.kgjrzCVcH8 = doc;

            this.sTTYMOYrUG = jms;

            this.qauYZ6WfsU = isShowGroupDecision;
            this.sbsYD10UPU = isAverageExpertWeight;

            this.OMFYfukg9j = eids;
            this.jqfYnI2xlx = aggType;

            this.GQcY4Ti1mo = new ImageList();
            this.GQcY4Ti1mo.ImageSize = new Size(1, 19);

            this.noRYgAqe0f = directExport;

            //显示类型：列表，图形
            this.qkDYLixZcs = exportType;

            this.utsYICBDtO = goalText;

            this.Cursor = Cursors.WaitCursor;
            this.InitializeDisplay();
            this.Cursor = Cursors.Default;
        }

        private void InitializeDisplay()
        {
            if (this.kgjrzCVcH8 == null || this.sTTYMOYrUG == null)
            {
                MessageBox.Show(this, this.KIdge9LweV(51824), this.KIdge9LweV(51878), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.QCVLcX2HwE.SelectedIndex = 0;

            if (!this.wY7r8EBjGv())
            {
                MessageBox.Show(this, this.KIdge9LweV(110334), this.KIdge9LweV(1524), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.pO0rAjfnPa();

            this.vg3LxRold7.Visible = true;
            switch (this.GXYYNmls1a)
            {
                case 0:
                    this.vg3LxRold7.Text = Properties.Resources.CalcMethod0Text;
                    break;
                case 1:
                    this.vg3LxRold7.Text = Properties.Resources.CalcMethod1Text;
                    break;
                default:
                    this.vg3LxRold7.Text = Properties.Resources.CalcMethod2Text;
                    break;
            }

            this.LQtrKLjKc1();
            this.eEFrXJKndv();

            if (this.qauYZ6WfsU)
            {
                this.QP2Wa2VjQh.Width = 200;
                this.Fw2WPL8lj3.Visible = true;
                this.sk1LPQLQqU.Width = 200;
                this.v4Cgri3USR.Visible = true;
            }
            else
            {
                this.QP2Wa2VjQh.Width = 0;
                this.Fw2WPL8lj3.Visible = false;
                this.sk1LPQLQqU.Width = 0;
                this.v4Cgri3USR.Visible = false;
            }

            this.RFvreKunB3();

            if (this.qauYZ6WfsU)
            {
                this.FyWrsRZAfV();
                this.kYjr94V6Mq();

                if (this.BXCWw192aG.Items.Count > 0)
                {
                    ButtonItem firstItem = this.BXCWw192aG.Items[0] as ButtonItem;
                    this.tLaYV6hkQb = firstItem.Tag as Expert;
                    firstItem.Checked = true;
                }

                if (this.iUKLaj2qtU.Items.Count > 0)
                {
                    ButtonItem firstItem = this.iUKLaj2qtU.Items[0] as ButtonItem;
                    this.GnwYvvTV6h = firstItem.Tag as Expert;
                    firstItem.Checked = true;
                }
            }

            if (this.RXlLhMU4GF.Items.Count > 0)
            {
                ButtonItem resultItem = this.RXlLhMU4GF.Items[0] as ButtonItem;
                resultItem.Checked = true;

                Expert expert = null;
                if (this.iUKLaj2qtU.Items.Count > 0)
                {
                    expert = (this.iUKLaj2qtU.Items[0] as ButtonItem).Tag as Expert;
                }

                this.kfTYCEEqBc = (long)(this.RXlLhMU4GF.Items[0] as ButtonItem).Tag;
                this.SwCrdE0FRn(expert, (long)(this.RXlLhMU4GF.Items[0] as ButtonItem).Tag);
            }

            this.TOhLNnFXcc.SelectedTabIndex = 0;
            this.qyJgdv3eyw.SelectedTabIndex = 0;

            if (this.noRYgAqe0f)
            {
                this.ExportMatrix();
                this.Hide();
                this.Dispose();
            }
        }
    }
}
