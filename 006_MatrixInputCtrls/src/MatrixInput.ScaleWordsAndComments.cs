/*
 * Converts between the comparison scale's integer codes and their Chinese labels, and controls
 * whether the two comment text boxes are shown. ParseInputCode and FormatInputCode are inverses
 * over codes 1 to 9 and -9 to -2. The comment boxes' visibility, the comment button's caption and
 * the isCommentShown flag always change together, whether from ShowComment, the comment button or
 * an item-label click. When toggling, cultureName picks between the plain and the "文本" captions.
 * Repaint requests re-run PaintMatrix.
 */
using System;
using System.Windows.Forms;
using static OblaNex.CompareScaleCtrl;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace MatrixInputCtrls
{
    public partial class MatrixInput : UserControl
    {
        #region private
        /// <summary>
        /// Known labels map straight to their codes; any other text is read as an integer and kept
        /// only if it lies in 1..9 or -9..-2. For example, "5" gives 5, while "-1", "10" or "abc"
        /// all give 1.
        /// </summary>
        private int ParseInputCode(string text)
        {
            switch (text)
            {
                case "相同":
                    return 1;
                case "正向唯一":
                    return 2;
                case "正向稍强":
                    return 3;
                case "正向显著":
                    return 4;
                case "正向强烈":
                    return 5;
                case "正向极端":
                    return 6;
                case "正向绝对":
                    return 7;
                case "负向相同":
                    return 8;
                case "同样重要":
                    return 9;
                case "负向稍弱":
                    return -2;
                case "负向显著":
                    return -3;
                case "负向强烈":
                    return -4;
                case "负向极端":
                    return -5;
                case "负向绝对":
                    return -6;
                case "负向绝对稍弱":
                    return -7;
                case "负向绝对显著":
                    return -8;
                case "负向无差异":
                    return -9;
            }
            int code;   // the cells hold the scale's value as a number (SetGridItemValue, OnCompareScaleValueChanged)
            return int.TryParse(text, out code) && (code >= 1 && code <= 9 || code >= -9 && code <= -2) ? code : 1;
        }

        /// <summary>
        /// Reverses ParseInputCode for the seventeen listed codes. Any other value gets a label
        /// that ParseInputCode doesn't list, so parsing that label back yields 1.
        /// </summary>
        private string FormatInputCode(int value)
        {
            switch (value)
            {
                case 1:
                    return "相同";
                case 2:
                    return "正向唯一";
                case 3:
                    return "正向稍强";
                case 4:
                    return "正向显著";
                case 5:
                    return "正向强烈";
                case 6:
                    return "正向极端";
                case 7:
                    return "正向绝对";
                case 8:
                    return "负向相同";
                case 9:
                    return "同样重要";
                case -2:
                    return "负向稍弱";
                case -3:
                    return "负向显著";
                case -4:
                    return "负向强烈";
                case -5:
                    return "负向极端";
                case -6:
                    return "负向绝对";
                case -7:
                    return "负向绝对稍弱";
                case -8:
                    return "负向绝对显著";
                case -9:
                    return "负向无差异";
                default:
                    return "负負";
            }
        }

        /// <summary>
        /// The show direct value notice.
        /// </summary>
        /// <param name="isShow">
        /// The is show.
        /// </param>
        public void ShowDirectValueNotice(bool isShow)
        {
            this.directValueNoticeLabel.Visible = isShow;
        }

        /// <summary>
        /// Unlike the toggles below, this always sets the "数值" caption, whatever cultureName is. It
        /// also sets isCommentShown so that the next toggle hides the boxes.
        /// </summary>
        public void ShowComment()
        {
            formerCommentTextBox.Visible = true;
            latterCommentTextBox.Visible = true;
            commentButton.Text = "数值";

            // The toggles read this flag to pick a direction, so it must match the boxes' actual
            // visibility.
            isCommentShown = true;
        }
        #endregion
        
        #region Events handling
        /// <summary>
        /// Flips the comment boxes between shown and hidden and updates isCommentShown to match.
        /// The caption names what the next click will show: "业务描述" after hiding, "数值" after
        /// showing, with "文本" prefixed unless cultureName is "数值型矩阵".
        /// </summary>
        private void OnCommentButtonClick(object sender, EventArgs e)
        {
            if (isCommentShown)
            {
                formerCommentTextBox.Visible = false;
                latterCommentTextBox.Visible = false;
                if (cultureName == "数值型矩阵")
                {
                    commentButton.Text = "业务描述";
                }
                else
                {
                    commentButton.Text = "文本业务描述";
                }

                isCommentShown = false;
            }
            else
            {
                formerCommentTextBox.Visible = true;
                latterCommentTextBox.Visible = true;
                if (cultureName == "数值型矩阵")
                {
                    commentButton.Text = "数值";
                }
                else
                {
                    commentButton.Text = "文本数值";
                }

                isCommentShown = true;
            }
        }

        private void OnRepaintRequested(object sender, EventArgs e)
        {
            // Any exception thrown by PaintMatrix ends here and is not passed on to whoever raised
            // the event.
            try
            {
                PaintMatrix();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Performs the same toggle as OnCommentButtonClick, so an item-label click and a button
        /// click leave the same state. It always returns false.
        /// </summary>
        private bool HandleItemLabelClicked(object sender, ItemLabelClickedEventArgs e)
        {
            if (isCommentShown)
            {
                formerCommentTextBox.Visible = false;
                latterCommentTextBox.Visible = false;
                if (cultureName == "数值型矩阵")
                {
                    commentButton.Text = "业务描述";
                }
                else
                {
                    commentButton.Text = "文本业务描述";
                }

                isCommentShown = false;
            }
            else
            {
                formerCommentTextBox.Visible = true;
                latterCommentTextBox.Visible = true;
                if (cultureName == "数值型矩阵")
                {
                    commentButton.Text = "数值";
                }
                else
                {
                    commentButton.Text = "文本数值";
                }

                isCommentShown = true;
            }
            return false;
        }

        /// <summary>
        /// Clears only the text. Visibility, the caption and isCommentShown are left as they are.
        /// </summary>
        public void CleanCommentText()
        {
            formerCommentTextBox.Text = "";
            latterCommentTextBox.Text = "";
        }
        #endregion
    }
}
