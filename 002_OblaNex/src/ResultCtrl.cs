/*
 * One result row of ResultViewCtrl: a panel whose background is painted in BarBkgnd (a colour that
 * may carry alpha).
 */
using System.Drawing;
using System.Windows.Forms;

namespace OblaNex
{
    public class ResultCtrl : UserControl
    {
        private Color barBkgnd = Color.Transparent;

        /// <summary>
        /// 结果条的背景色
        /// </summary>
        public Color BarBkgnd
        {
            get { return this.barBkgnd; }
            set
            {
                this.barBkgnd = value;
                this.Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            using (SolidBrush brush = new SolidBrush(this.barBkgnd))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }
    }
}
