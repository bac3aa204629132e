/*
 * The designer helpers that InitializeComponent (MatrixInput.Designer.cs) calls and no file held: each
 * sets one property, adds one child or one handler, in the style of the helpers in MatrixInput.Wrappers.cs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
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
        private static Color LightGrayColor()
        {
            return Color.LightGray;
        }

        private static Color RedColor()
        {
            return Color.Red;
        }

        private static Color DarkGreenColor()
        {
            return Color.DarkGreen;
        }

        private static Color ControlLightLightColor()
        {
            return SystemColors.ControlLightLight;
        }

        private static Color TransparentColor()
        {
            return Color.Transparent;
        }

        private static void SuspendControlLayout(Object e)
        {
            ((Control)e).SuspendLayout();
        }

        private static void SuspendHostLayout(Object e)
        {
            ((Control)e).SuspendLayout();
        }

        private static void ResumeControlLayout(Object e, bool o)
        {
            ((Control)e).ResumeLayout(o);
        }

        private static void ResumeHostLayout(Object e, bool o)
        {
            ((Control)e).ResumeLayout(o);
        }

        private static void ApplyControlLayout(Object e)
        {
            ((Control)e).PerformLayout();
        }

        private static void ApplyLocalizedResources(Object e, Object o, Object s)
        {
            ((ComponentResourceManager)e).ApplyResources(o, (String)s);
        }

        private static Object GetControlChildren(Object e)
        {
            return ((Control)e).Controls;
        }

        private static Object GetContainerControls(Object e)
        {
            return ((Control)e).Controls;
        }

        private static void AddChildControl(Object e, Object o)
        {
            ((Control.ControlCollection)e).Add((Control)o);
        }

        private static Object GetTableLayoutControls(Object e)
        {
            return ((TableLayoutPanel)e).Controls;
        }

        private static void AddTableLayoutControl(Object e, Object o, int s, int v)
        {
            ((TableLayoutControlCollection)e).Add((Control)o, s, v);
        }

        private static void SetControlName(Object e, Object o)
        {
            ((Control)e).Name = (String)o;
        }

        private static void SetControlDisplayName(Object e, Object o)
        {
            ((Control)e).Name = (String)o;
        }

        private static void SetControlBackColor(Object e, Color o)
        {
            ((Control)e).BackColor = o;
        }

        private static void SetControlForeColor(Object e, Color o)
        {
            ((Control)e).ForeColor = o;
        }

        private static void SetAccessibleRole(Object e, AccessibleRole o)
        {
            ((Control)e).AccessibleRole = o;
        }

        private static void SetAutoScaleMode(Object e, AutoScaleMode o)
        {
            ((ContainerControl)e).AutoScaleMode = o;
        }

        private static void SetUserControlBorderStyle(Object e, BorderStyle o)
        {
            ((UserControl)e).BorderStyle = o;
        }

        private static void AddControlClickHandler(Object e, Object o)
        {
            ((Control)e).Click += (EventHandler)o;
        }

        private static void SetPanelColorScheme(Object e, eDotNetBarStyle o)
        {
            ((PanelEx)e).ColorSchemeStyle = o;
        }

        private static void SetPanelDisabledBackColor(Object e, Color o)
        {
            ((PanelEx)e).DisabledBackColor = o;
        }

        private static Object GetTextBoxBorder(Object e)
        {
            return ((TextBoxX)e).Border;
        }

        private static void SetBorderBottomStyle(Object e, eStyleBorderType o)
        {
            ((ElementStyle)e).BorderBottom = o;
        }

        private static void SetBorderLeftStyle(Object e, eStyleBorderType o)
        {
            ((ElementStyle)e).BorderLeft = o;
        }

        private static void SetBorderRightStyle(Object e, eStyleBorderType o)
        {
            ((ElementStyle)e).BorderRight = o;
        }

        private static void SetBorderTopStyle(Object e, eStyleBorderType o)
        {
            ((ElementStyle)e).BorderTop = o;
        }

        private static void SetBorderColor(Object e, Color o)
        {
            ((ElementStyle)e).BorderColor = o;
        }

        private static void SetStyleClass(Object e, Object o)
        {
            ((ElementStyle)e).Class = (String)o;
        }

        private static void SetCornerType(Object e, eCornerType o)
        {
            ((ElementStyle)e).CornerType = o;
        }

        private static void SetTextBoxDisabledBackColor(Object e, Color o)
        {
            ((TextBoxX)e).DisabledBackColor = o;
        }

        private static void SetTextBoxReadOnly(Object e, bool o)
        {
            ((TextBoxBase)e).ReadOnly = o;
        }

        private static void SetButtonColorTable(Object e, eButtonColor o)
        {
            ((ButtonX)e).ColorTable = o;
        }

        private static void SetPopupItemStyle(Object e, eDotNetBarStyle o)
        {
            ((ButtonX)e).Style = o;
        }

        private static void SetDisplayMember(Object e, Object o)
        {
            ((ListControl)e).DisplayMember = (String)o;
        }

        private static void SetComboDrawMode(Object e, DrawMode o)
        {
            ((ComboBox)e).DrawMode = o;
        }

        private static void SetComboDropDownStyle(Object e, ComboBoxStyle o)
        {
            ((ComboBox)e).DropDownStyle = o;
        }

        private static void SetFormattingEnabled(Object e, bool o)
        {
            ((ListControl)e).FormattingEnabled = o;
        }

        private static Object GetComboItems(Object e)
        {
            return ((ComboBox)e).Items;
        }

        private static void AddComboItemRange(Object e, Object[] o)
        {
            ((ComboBox.ObjectCollection)e).AddRange(o);
        }

        private static void SetComboBoxStyle(Object e, eDotNetBarStyle o)
        {
            ((ComboBoxEx)e).Style = o;
        }

        private static void AddComboSelectionChangedHandler(Object e, Object o)
        {
            ((ComboBox)e).SelectedIndexChanged += (EventHandler)o;
        }

        private static void AddFuzzyValueChangedHandler(Object e, Object o)
        {
            ((CompareScaleFuzzyCtrl)e).OnValueChanged += (CompareScaleFuzzyCtrl.ValueChanged)o;
        }

        private static void AddScaleValueChangedHandler(Object e, Object o)
        {
            ((CompareScaleCtrl)e).OnValueChanged += (CompareScaleCtrl.ValueChanged)o;
        }

        private static void AddItemLabelClickedHandler(Object e, Object o)
        {
            ((CompareScaleCtrl)e).OnItemLabelClicked += (CompareScaleCtrl.ItemLabelClicked)o;
        }

        private static void SetAllowColumnResize(Object e, bool o)
        {
            ((GlacialList)e).AllowColumnResize = o;
        }

        private static void SetAllowMultiselect(Object e, bool o)
        {
            ((GlacialList)e).AllowMultiselect = o;
        }

        private static void SetAlternateBackground(Object e, Color o)
        {
            ((GlacialList)e).AlternateBackground = o;
        }

        private static void SetAlternatingColors(Object e, bool o)
        {
            ((GlacialList)e).AlternatingColors = o;
        }

        private static void SetAutoHeight(Object e, bool o)
        {
            ((GlacialList)e).AutoHeight = o;
        }

        private static void SetBackgroundStretchToFit(Object e, bool o)
        {
            ((GlacialList)e).BackgroundStretchToFit = o;
        }

        private static void SetGlacialControlStyles(Object e, GLControlStyles o)
        {
            ((GlacialList)e).ControlStyle = o;
        }

        private static void SetFullRowSelect(Object e, bool o)
        {
            ((GlacialList)e).FullRowSelect = o;
        }

        private static void SetGridColor(Object e, Color o)
        {
            ((GlacialList)e).GridColor = o;
        }

        private static void SetGridLines(Object e, GLGridLines o)
        {
            ((GlacialList)e).GridLines = o;
        }

        private static void SetGridLineStyle(Object e, GLGridLineStyles o)
        {
            ((GlacialList)e).GridLineStyle = o;
        }

        private static void SetGridTypes(Object e, GLGridTypes o)
        {
            ((GlacialList)e).GridTypes = o;
        }

        private static void SetHeaderHeight(Object e, int o)
        {
            ((GlacialList)e).HeaderHeight = o;
        }

        private static void SetHeaderVisible(Object e, bool o)
        {
            ((GlacialList)e).HeaderVisible = o;
        }

        private static void SetHeaderWordWrap(Object e, bool o)
        {
            ((GlacialList)e).HeaderWordWrap = o;
        }

        private static void SetHotColumnTracking(Object e, bool o)
        {
            ((GlacialList)e).HotColumnTracking = o;
        }

        private static void SetHotItemTracking(Object e, bool o)
        {
            ((GlacialList)e).HotItemTracking = o;
        }

        private static void SetHotTrackingColor(Object e, Color o)
        {
            ((GlacialList)e).HotTrackingColor = o;
        }

        private static void SetHoverEvents(Object e, bool o)
        {
            ((GlacialList)e).HoverEvents = o;
        }

        private static void SetHoverTime(Object e, int o)
        {
            ((GlacialList)e).HoverTime = o;
        }

        private static void SetImageList(Object e, Object o)
        {
            ((GlacialList)e).ImageList = (ImageList)o;
        }

        private static void SetInplaceEditType(Object e, int o)
        {
            ((GlacialList)e).InplaceEditType = o;
        }

        private static void SetItemHeight(Object e, int o)
        {
            ((GlacialList)e).ItemHeight = o;
        }

        private static void SetItemWordWrap(Object e, bool o)
        {
            ((GlacialList)e).ItemWordWrap = o;
        }

        private static void SetSelectable(Object e, bool o)
        {
            ((GlacialList)e).Selectable = o;
        }

        private static void SetSelectedTextColor(Object e, Color o)
        {
            ((GlacialList)e).SelectedTextColor = o;
        }

        private static void SetShowBorder(Object e, bool o)
        {
            ((GlacialList)e).ShowBorder = o;
        }

        private static void SetShowFocusRect(Object e, bool o)
        {
            ((GlacialList)e).ShowFocusRect = o;
        }

        private static void SetSortType(Object e, SortTypes o)
        {
            ((GlacialList)e).SortType = o;
        }

        private static void SetSuperFlatHeaderColor(Object e, Color o)
        {
            ((GlacialList)e).SuperFlatHeaderColor = o;
        }

        private static void AddGlacialSelectionChangedHandler(Object e, Object o)
        {
            ((GlacialList)e).SelectedIndexChanged += (GlacialList.ClickedEventHandler)o;
        }

        private static void AddInplaceEditBeginHandler(Object e, Object o)
        {
            ((GlacialList)e).OnInplaceEditBegin += (GlacialList.InplaceEditBegin)o;
        }

        private static void AddInplaceEditEndHandler(Object e, Object o)
        {
            ((GlacialList)e).OnInplaceEditEnd += (GlacialList.InplaceEditEnd)o;
        }

        private static void AddInplaceEditCancelHandler(Object e, Object o)
        {
            ((GlacialList)e).OnInplaceEditCancel += (GlacialList.InplaceEditCancel)o;
        }
    }
}
