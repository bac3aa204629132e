using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using Netron.GraphLib;
using OblaNex;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Tree;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : SlidePanel
    {
        private void OnRefreshDetail(object sender, EventArgs e)
        {
            int nSelTab = qyJgdv3eyw.SelectedTabIndex;
            int nRightIndex = GetCheckedIndex(RXlLhMU4GF);
            int nLeftIndex = 0;
            if (groupDecision)
            {
                nLeftIndex = GetCheckedIndex(iUKLaj2qtU);
            }

            decimalPlaces = gRHAtPxqnO.SelectedIndex + 2;
            numberFormat = string.Concat("", decimalPlaces.ToString());

            if (ahpDoc == null)
            {
                return;
            }
            if (resultMatrixs == null)
            {
                return;
            }

            QCVLcX2HwE.SelectedIndex = 0;
            if (!wY7r8EBjGv())
            {
                MessageBox.Show(this, "", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            pO0rAjfnPa();
            vg3LxRold7.Visible = true;
            switch (weightCalcMethod)
            {
                case 0:
                    vg3LxRold7.Text = DisplayStyleText0();
                    break;
                case 1:
                    vg3LxRold7.Text = DisplayStyleText1();
                    break;
                default:
                    vg3LxRold7.Text = DisplayStyleText2();
                    break;
            }

            LQtrKLjKc1();
            eEFrXJKndv();
            if (groupDecision)
            {
                sk1LPQLQqU.Width = 200;
                v4Cgri3USR.Expanded = true;
            }
            else
            {
                sk1LPQLQqU.Width = 0;
                v4Cgri3USR.Expanded = false;
            }

            RFvreKunB3();
            if (groupDecision)
            {
                FyWrsRZAfV();
                kYjr94V6Mq();
                if (BXCWw192aG.Items.Count > 0)
                {
                    resultExpert = (BXCWw192aG.Items[0] as ButtonItem).Tag as Document.Expert;
                    (BXCWw192aG.Items[0] as ButtonItem).Checked = true;
                }
                if (iUKLaj2qtU.Items.Count > 0)
                {
                    matrixExpert = (iUKLaj2qtU.Items[0] as ButtonItem).Tag as Document.Expert;
                    (iUKLaj2qtU.Items[0] as ButtonItem).Checked = true;
                }
            }

            if (RXlLhMU4GF.Items.Count > 0)
            {
                (RXlLhMU4GF.Items[0] as ButtonItem).Checked = true;
                Document.Expert expert = null;
                if (iUKLaj2qtU.Items.Count > 0)
                {
                    expert = (iUKLaj2qtU.Items[0] as ButtonItem).Tag as Document.Expert;
                }
                selectedMatrixId = (long)(RXlLhMU4GF.Items[0] as ButtonItem).Tag;
                SwCrdE0FRn(expert, (long)(RXlLhMU4GF.Items[0] as ButtonItem).Tag);
            }

            qyJgdv3eyw.SelectedTabIndex = 0;
            qyJgdv3eyw.SelectedTabIndex = nSelTab;
            if (nSelTab != 1)
            {
                return;
            }

            if (groupDecision && nLeftIndex < iUKLaj2qtU.Items.Count)
            {
                ButtonItem left = iUKLaj2qtU.Items[nLeftIndex] as ButtonItem;
                left.Checked = true;
                IBLrxuyncc(left);
            }
            if (nRightIndex < RXlLhMU4GF.Items.Count)
            {
                ButtonItem right = RXlLhMU4GF.Items[nRightIndex] as ButtonItem;
                right.Checked = true;
                nvkrgIG1tF(right);
            }
        }
    }
}
