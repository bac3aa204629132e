/*
 * Builds one checkable button per matrix and keeps a single tip editor in step with the button the
 * user picks. Each button's Tag holds its WSMatrix, and currBtn records which matrix the text box
 * is currently editing. When a button is clicked, the trimmed text is first written back to the
 * matrix in currBtn and that button is relabelled. Only then does currBtn move to the clicked
 * button, and its matrix and tip are loaded.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace OblaNex.WebSurvey
{
    public partial class MatricessTipsControl : UserControl
    {
        public MatricessTipsControl()
        {
            InitializeComponent();
        }

        #region 自定义方法
        /// <summary>
        /// 生成按钮项
        /// </summary>
        private void CreateButtonItem(WSMatrix m)
        {
            ButtonItem btnItem = new ButtonItem();

            btnItem.ButtonStyle = eButtonStyle.ImageAndText;

            btnItem.Name = "btn" + m.UpperShapeID.ToString();

            // The count is the trimmed tip length; for example, tips "  ab " gives "(2)".
            btnItem.Text = m.UpperShapeidText + "(" + m.Tips.Trim().Length.ToString() + ")";

            //鼠标单击事件，动态绑定
            btnItem.Click += new EventHandler(this.btn_Check_OnClick);

            btnItem.AutoCheckOnClick = true;
            btnItem.Symbol = "58779";
            // The click handler reads the matrix back from Tag, so no separate lookup is needed.
            btnItem.Tag = m;
            this.itemPanel.Items.Add(btnItem);
            btnItem.OptionGroup = "Matrices";

            btnItem.ColorTable = eButtonColor.Flat;
        }
        //标识按钮
        private ButtonItem currBtn = null;

        /// <summary>
        /// 点击了左侧按钮
        /// </summary>
        private void btn_Check_OnClick(Object sender, EventArgs e)
        {
            if (sender == null) { return; }
            // An edit is stored in the matrix being edited only when a button is clicked.
            if (currBtn != null)
            {
                (this.currBtn.Tag as WSMatrix).Tips = this.txtTips.Text.Trim();
                this.currBtn.Text = (this.currBtn.Tag as WSMatrix).UpperShapeidText + "(" + (this.currBtn.Tag as WSMatrix).Tips.Trim().Length.ToString() + ")";
            }
            // This must follow the save; otherwise the text would be written to the newly clicked
            // matrix.
            currBtn = (ButtonItem)sender;
            this.matrixSlider.Matrix = (sender as ButtonItem).Tag as WSMatrix;
            this.txtTips.Text = ((sender as ButtonItem).Tag as WSMatrix).Tips;
        }

        #endregion
    }

}
