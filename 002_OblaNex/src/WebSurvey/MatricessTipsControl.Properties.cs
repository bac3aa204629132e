/*
 * Assigning the matrix list rebuilds the button panel from scratch, with one button per matrix in
 * list order, then checks the first button. Layout is suspended during the rebuild so the panel
 * lays itself out once at the end.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace OblaNex.WebSurvey
{
    public partial class MatricessTipsControl : UserControl
    {
        /// <summary>
        /// 矩阵列表
        /// </summary>
        public List<WSMatrix> Matrices
        {
            get { return matrices; }
            set
            {
                this.matrices = value;
                // A null list is stored, but the existing buttons stay in place.
                if (this.matrices == null) { return; }
                this.itemPanel.SuspendLayout();
                this.itemPanel.Items.Clear();
                foreach (WSMatrix m in this.matrices)
                {
                    CreateButtonItem(m);
                }
                // The first matrix goes to the slider, and its button and tip become the ones being edited.
                if (this.matrices.Count > 0)
                {
                    (this.itemPanel.Items[0] as ButtonItem).Checked = true;
                    this.currBtn = this.itemPanel.Items[0] as ButtonItem;
                    this.matrixSlider.Matrix = (this.itemPanel.Items[0] as ButtonItem).Tag as WSMatrix;
                    this.txtTips.Text = (this.currBtn.Tag as WSMatrix).Tips;
                }
                this.itemPanel.ResumeLayout(false);
            }
        }
        private List<WSMatrix> matrices;
    }
}
