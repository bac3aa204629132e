using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using OblaNex;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using GlacialComponents.Controls;


namespace MatrixInputCtrls
{
    public partial class MatrixInput : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MatrixInput));
            mainPanel = new PanelEx();
            tableLayoutPanel = new TableLayoutPanel();
            latterCommentTextBox = new TextBoxX();
            formerCommentTextBox = new TextBoxX();
            commentButton = new ButtonX();
            directValueNoticeLabel = new Label();
            fuzzyScaleCtrl = new CompareScaleFuzzyCtrl();
            itemList = new GlacialList();
            compareScale = new CompareScaleCtrl();
            comboBox = new ComboBoxEx();
            extremeItem = new ComboItem();
            secondItem = new ComboItem();
            thirdItem = new ComboItem();
            absoluteItem = new ComboItem();
            compareLabel = new CompareLabel();
            SuspendControlLayout(mainPanel);
            SuspendControlLayout(tableLayoutPanel);
            SuspendHostLayout(this);

            ApplyLocalizedResources(componentResourceManager, mainPanel, GetRowByIndex(4020));
            SetPanelColorScheme(mainPanel, eDotNetBarStyle.StyleManagerControlled);
            AddChildControl(GetControlChildren(mainPanel), comboBox);
            AddChildControl(GetControlChildren(mainPanel), tableLayoutPanel);
            AddChildControl(GetControlChildren(mainPanel), commentButton);
            AddChildControl(GetControlChildren(mainPanel), directValueNoticeLabel);
            SetPanelDisabledBackColor(mainPanel, Color.Empty);
            SetControlName(mainPanel, GetRowByIndex(4020));

            ApplyLocalizedResources(componentResourceManager, tableLayoutPanel, GetRowByIndex(4048));
            AddTableLayoutControl(GetTableLayoutControls(tableLayoutPanel), latterCommentTextBox, 2, 0);
            AddTableLayoutControl(GetTableLayoutControls(tableLayoutPanel), formerCommentTextBox, 0, 0);
            AddTableLayoutControl(GetTableLayoutControls(tableLayoutPanel), compareLabel, 1, 0);
            SetControlName(tableLayoutPanel, GetRowByIndex(4048));

            ApplyLocalizedResources(componentResourceManager, latterCommentTextBox, GetRowByIndex(4086));
            SetControlBackColor(latterCommentTextBox, WhiteColor());
            SetBorderBottomStyle(GetTextBoxBorder(latterCommentTextBox), eStyleBorderType.Solid);
            SetBorderColor(GetTextBoxBorder(latterCommentTextBox), LightGrayColor());
            SetBorderLeftStyle(GetTextBoxBorder(latterCommentTextBox), eStyleBorderType.Solid);
            SetBorderRightStyle(GetTextBoxBorder(latterCommentTextBox), eStyleBorderType.Solid);
            SetBorderTopStyle(GetTextBoxBorder(latterCommentTextBox), eStyleBorderType.Solid);
            SetStyleClass(GetTextBoxBorder(latterCommentTextBox), GetRowByIndex(4118));
            SetCornerType(GetTextBoxBorder(latterCommentTextBox), eCornerType.Square);
            SetTextBoxDisabledBackColor(latterCommentTextBox, WhiteColor());
            SetControlForeColor(latterCommentTextBox, BlackColor());
            SetControlName(latterCommentTextBox, GetRowByIndex(4086));
            SetTextBoxReadOnly(latterCommentTextBox, true);

            ApplyLocalizedResources(componentResourceManager, formerCommentTextBox, GetRowByIndex(4140));
            SetControlBackColor(formerCommentTextBox, WhiteColor());
            SetBorderBottomStyle(GetTextBoxBorder(formerCommentTextBox), eStyleBorderType.Solid);
            SetBorderColor(GetTextBoxBorder(formerCommentTextBox), LightGrayColor());
            SetBorderLeftStyle(GetTextBoxBorder(formerCommentTextBox), eStyleBorderType.Solid);
            SetBorderRightStyle(GetTextBoxBorder(formerCommentTextBox), eStyleBorderType.Solid);
            SetBorderTopStyle(GetTextBoxBorder(formerCommentTextBox), eStyleBorderType.Solid);
            SetStyleClass(GetTextBoxBorder(formerCommentTextBox), GetRowByIndex(4118));
            SetCornerType(GetTextBoxBorder(formerCommentTextBox), eCornerType.Square);
            SetTextBoxDisabledBackColor(formerCommentTextBox, WhiteColor());
            SetControlForeColor(formerCommentTextBox, BlackColor());
            SetControlName(formerCommentTextBox, GetRowByIndex(4140));
            SetTextBoxReadOnly(formerCommentTextBox, true);

            SetAccessibleRole(commentButton, AccessibleRole.PushButton);
            ApplyLocalizedResources(componentResourceManager, commentButton, GetRowByIndex(4172));
            SetButtonColorTable(commentButton, eButtonColor.OrangeWithBackground);
            SetControlName(commentButton, GetRowByIndex(4172));
            SetPopupItemStyle(commentButton, eDotNetBarStyle.StyleManagerControlled);
            AddControlClickHandler(commentButton, new EventHandler(OnCommentButtonClick));

            ApplyLocalizedResources(componentResourceManager, directValueNoticeLabel, GetRowByIndex(4210));
            SetControlForeColor(directValueNoticeLabel, RedColor());
            SetControlName(directValueNoticeLabel, GetRowByIndex(4210));

            SetControlBackColor(fuzzyScaleCtrl, WhiteColor());
            SetUserControlBorderStyle(fuzzyScaleCtrl, BorderStyle.FixedSingle);
            ApplyLocalizedResources(componentResourceManager, fuzzyScaleCtrl, GetRowByIndex(4252));
            SetFuzzyLowerValue(fuzzyScaleCtrl, -9);
            SetControlName(fuzzyScaleCtrl, GetRowByIndex(4252));
            SetFuzzyUpperValue(fuzzyScaleCtrl, 2);
            SetFuzzyValue(fuzzyScaleCtrl, 1);
            AddFuzzyValueChangedHandler(fuzzyScaleCtrl, new CompareScaleFuzzyCtrl.ValueChanged(OnFuzzyValueChanged));

            SetAllowColumnResize(itemList, true);
            SetAllowMultiselect(itemList, false);
            SetAlternateBackground(itemList, DarkGreenColor());
            SetAlternatingColors(itemList, false);
            ApplyLocalizedResources(componentResourceManager, itemList, GetRowByIndex(4284));
            SetAutoHeight(itemList, true);
            SetControlBackColor(itemList, ControlLightLightColor());
            SetBackgroundStretchToFit(itemList, true);
            SetGlacialControlStyles(itemList, GLControlStyles.XP);
            SetFullRowSelect(itemList, false);
            SetGridColor(itemList, LightGrayColor());
            SetGridLines(itemList, GLGridLines.gridBoth);
            SetGridLineStyle(itemList, GLGridLineStyles.gridSolid);
            SetGridTypes(itemList, GLGridTypes.gridOnExists);
            SetHeaderHeight(itemList, 19);
            SetHeaderVisible(itemList, true);
            SetHeaderWordWrap(itemList, false);
            SetHotColumnTracking(itemList, false);
            SetHotItemTracking(itemList, false);
            SetHotTrackingColor(itemList, LightGrayColor());
            SetHoverEvents(itemList, false);
            SetHoverTime(itemList, 1);
            SetImageList(itemList, null);
            SetInplaceEditType(itemList, 0);
            SetListFuzzy(itemList, false);
            SetItemHeight(itemList, 19);
            SetItemWordWrap(itemList, false);
            SetControlName(itemList, GetRowByIndex(4284));
            SetSelectable(itemList, true);
            SetSelectedTextColor(itemList, WhiteColor());
            SetListSelectionColor(itemList, DodgerBlueColor());
            SetShowBorder(itemList, true);
            SetShowFocusRect(itemList, false);
            SetSortType(itemList, SortTypes.None);
            SetSuperFlatHeaderColor(itemList, WhiteColor());
            AddInplaceEditEndHandler(itemList, new GlacialList.InplaceEditEnd(ValidateInplaceEdit));
            AddInplaceEditBeginHandler(itemList, new GlacialList.InplaceEditBegin(OnInplaceEditBegin));
            AddInplaceEditCancelHandler(itemList, new GlacialList.InplaceEditCancel(OnInplaceEditCancel));
            AddGlacialSelectionChangedHandler(itemList, new GlacialList.ClickedEventHandler(OnListClick));

            ApplyLocalizedResources(componentResourceManager, compareScale, GetRowByIndex(4304));
            SetControlBackColor(compareScale, WhiteColor());
            SetUserControlBorderStyle(compareScale, BorderStyle.FixedSingle);
            SetControlName(compareScale, GetRowByIndex(4304));
            SetScaleValue(compareScale, 1);
            AddItemLabelClickedHandler(compareScale, new CompareScaleCtrl.ItemLabelClicked(HandleItemLabelClicked));
            AddScaleValueChangedHandler(compareScale, new CompareScaleCtrl.ValueChanged(OnCompareScaleValueChanged));

            SetDisplayMember(comboBox, GetRowByIndex(4326));
            SetComboDrawMode(comboBox, DrawMode.OwnerDrawFixed);
            SetComboDropDownStyle(comboBox, ComboBoxStyle.DropDownList);
            SetFormattingEnabled(comboBox, true);
            ApplyLocalizedResources(componentResourceManager, comboBox, GetRowByIndex(4338));
            AddComboItemRange(GetComboItems(comboBox), new object[4]
            {
                extremeItem,
                absoluteItem,
                secondItem,
                thirdItem
            });
            SetControlName(comboBox, GetRowByIndex(4338));
            SetComboBoxStyle(comboBox, eDotNetBarStyle.StyleManagerControlled);
            AddComboSelectionChangedHandler(comboBox, new EventHandler(OnRepaintRequested));

            ApplyLocalizedResources(componentResourceManager, extremeItem, GetRowByIndex(4380));
            ApplyLocalizedResources(componentResourceManager, secondItem, GetRowByIndex(4406));
            ApplyLocalizedResources(componentResourceManager, thirdItem, GetRowByIndex(4432));
            ApplyLocalizedResources(componentResourceManager, absoluteItem, GetRowByIndex(4460));

            SetControlBackColor(compareLabel, TransparentColor());
            ApplyLocalizedResources(componentResourceManager, compareLabel, GetRowByIndex(4486));
            SetLabelGoalText(compareLabel, GetRowByIndex(0));
            SetControlName(compareLabel, GetRowByIndex(4486));

            ApplyLocalizedResources(componentResourceManager, this, GetRowByIndex(94));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetControlBackColor(this, TransparentColor());
            AddChildControl(GetContainerControls(this), fuzzyScaleCtrl);
            AddChildControl(GetContainerControls(this), itemList);
            AddChildControl(GetContainerControls(this), mainPanel);
            AddChildControl(GetContainerControls(this), compareScale);
            SetControlDisplayName(this, GetRowByIndex(4522));

            // 布局（其资源文件不在）：矩阵列表占满，比例标度控制器与面板在下方
            itemList.Dock = DockStyle.Fill;
            itemList.BringToFront();
            mainPanel.Dock = DockStyle.Bottom;
            mainPanel.Height = 60;
            compareScale.Dock = DockStyle.Bottom;
            fuzzyScaleCtrl.Dock = DockStyle.Bottom;
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.ColumnCount = 3;
            comboBox.Dock = DockStyle.Left;
            commentButton.Dock = DockStyle.Right;
            directValueNoticeLabel.Dock = DockStyle.Top;
            ResumeControlLayout(mainPanel, false);
            ApplyControlLayout(mainPanel);
            ResumeControlLayout(tableLayoutPanel, false);
            ResumeHostLayout(this, false);
        }
    }
}
