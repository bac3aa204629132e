using System;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using AhpCtrl.Document;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        private void InitItemTexts()
        {
            string cKey = cultureName;
            if (cKey == "-1")
            {
                bUXYx9qOr0 = false;
                this.hivLQXivZM.Text = "";
                this.hivLQXivZM.Tooltip = "";
                this.ENXLL1UjYk.Text = "";
                this.ENXLL1UjYk.Tooltip = "";
                this.eTiAVYceai.Text = "";
                this.eTiAVYceai.Tooltip = "";
                this.EryA21T8HX.Text = "";
                this.EryA21T8HX.Tooltip = "";
                this.Ih5AoZEVw9.Text = "";
                this.Ih5AoZEVw9.Tooltip = "";
                this.AqWLTFGGRW.Text = "";
                this.AqWLTFGGRW.Tooltip = "";
                this.XPjL3dlx7u.Text = "";
                this.VZLgGn7N55.Text = "";
                this.g8KgH9x5y3.Text = "";
                this.Ip9LIGLN4m.Text = "";
                this.Ip9LIGLN4m.Tooltip = "";
                this.NvULdc2502.Text = "";
                this.NvULdc2502.Tooltip = "";
                this.BohL1SejY6.Text = "";
                this.BohL1SejY6.Tooltip = "";
                this.wEiLHQc1uV.Text = "";
                this.wEiLHQc1uV.Tooltip = "";
                this.mssAbTR0yv.Text = "";
                this.yVyAp56Leh.OnText = "";
                this.yVyAp56Leh.OffText = "";
                this.yVyAp56Leh.Tooltip = "";
                this.frtAEhqcKx.Text = "";
                this.jLHAqHGcQS.HeaderText = "";
                this.IsKAzAx0gI.HeaderText = "";
                this.p9HWMLNRN5.HeaderText = "";
                this.CefWKBJ0Md.HeaderText = "";
                this.jLHAqHGcQS.DataPropertyName = "";
                this.IsKAzAx0gI.DataPropertyName = "";
                this.p9HWMLNRN5.DataPropertyName = "";
                this.CefWKBJ0Md.DataPropertyName = "";
                this.VIXWh0UsK1.OnText = "";
                this.VIXWh0UsK1.OffText = "";
                this.VIXWh0UsK1.Tooltip = "";
            }
            else
            {
                bUXYx9qOr0 = true;
                this.hivLQXivZM.Text = "";
                this.hivLQXivZM.Tooltip = "";
                this.ENXLL1UjYk.Text = "";
                this.ENXLL1UjYk.Tooltip = "";
                this.eTiAVYceai.Text = "";
                this.eTiAVYceai.Tooltip = "";
                this.EryA21T8HX.Text = "";
                this.EryA21T8HX.Tooltip = "";
                this.Ih5AoZEVw9.Text = "";
                this.Ih5AoZEVw9.Tooltip = "";
                this.AqWLTFGGRW.Text = "";
                this.AqWLTFGGRW.Tooltip = "";
                this.XPjL3dlx7u.Text = "";
                this.VZLgGn7N55.Text = "";
                this.g8KgH9x5y3.Text = "";
                this.Ip9LIGLN4m.Text = "";
                this.Ip9LIGLN4m.Tooltip = "";
                this.NvULdc2502.Text = "";
                this.NvULdc2502.Tooltip = "";
                this.BohL1SejY6.Text = "";
                this.BohL1SejY6.Tooltip = "";
                this.wEiLHQc1uV.Text = "";
                this.wEiLHQc1uV.Tooltip = "";
                this.mssAbTR0yv.Text = "";
                this.yVyAp56Leh.OnText = "";
                this.yVyAp56Leh.OffText = "";
                this.yVyAp56Leh.Tooltip = "";
                this.frtAEhqcKx.Text = "";
                this.jLHAqHGcQS.HeaderText = "";
                this.IsKAzAx0gI.HeaderText = "";
                this.p9HWMLNRN5.HeaderText = "";
                this.CefWKBJ0Md.HeaderText = "";
                this.jLHAqHGcQS.DataPropertyName = "";
                this.IsKAzAx0gI.DataPropertyName = "";
                this.p9HWMLNRN5.DataPropertyName = "";
                this.CefWKBJ0Md.DataPropertyName = "";
                this.VIXWh0UsK1.OnText = "";
                this.VIXWh0UsK1.OffText = "";
                this.VIXWh0UsK1.Tooltip = "";
            }
        }

        private void checkBoxItem_CheckedChanged(object sender, DevComponents.DotNetBar.CheckBoxChangeEventArgs e)
        {
            if (this.qyJgdv3eyw.SelectedTabIndex <= 0)
            {
                return;
            }
            if (selectedMatrixId > 0)
            {
                SwCrdE0FRn(matrixExpert, selectedMatrixId);
            }
            this.lDVYoCY5uJ.Items.Clear();
            this.lDVYoCY5uJ.Groups.Clear();
            LQtrKLjKc1();
            eEFrXJKndv();
        }

        private void tabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            if (this.qyJgdv3eyw.SelectedTabIndex == 0)
            {
                this.yVyAp56Leh.Visible = false;
                this.VIXWh0UsK1.Visible = false;
            }
            else if (this.qyJgdv3eyw.SelectedTabIndex == 1)
            {
                this.yVyAp56Leh.Visible = true;
                this.VIXWh0UsK1.Visible = false;
            }
            else
            {
                this.yVyAp56Leh.Visible = true;
                this.VIXWh0UsK1.Visible = true;
            }
            this.EenL6lQGwu.RecalcLayout();
        }

        private void switchButtonItem_ValueChanged(object sender, EventArgs e)
        {
            if (this.yVyAp56Leh.Value)
            {
                showDecimals = false;
            }
            else
            {
                showDecimals = true;
            }
            if (selectedMatrixId > 0)
            {
                SwCrdE0FRn(matrixExpert, selectedMatrixId);
            }
            this.lDVYoCY5uJ.Items.Clear();
            this.lDVYoCY5uJ.Groups.Clear();
            LQtrKLjKc1();
            eEFrXJKndv();
        }

        private void refreshItem_Click(object sender, EventArgs e)
        {
            this.lDVYoCY5uJ.Items.Clear();
            this.lDVYoCY5uJ.Groups.Clear();
            LQtrKLjKc1();
            eEFrXJKndv();
        }
    }
}
