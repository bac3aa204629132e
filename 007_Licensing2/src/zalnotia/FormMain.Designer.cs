using System;

namespace zalnotia
{
	public partial class FormMain : DevComponents.DotNetBar.Metro.MetroAppForm
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRibbonMinimizeText(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).MinimizeRibbonText = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatAddItemText(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatAddItemText = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatCustomizeMenuLabel(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatCustomizeMenuLabel = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatCustomizeText(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatCustomizeText = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatDialogAddButton(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatDialogAddButton = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatDialogCancelButton(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatDialogCancelButton = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatDialogCaption(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatDialogCaption = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatDialogCategoriesLabel(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatDialogCategoriesLabel = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatDialogOkButton(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatDialogOkButton = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatDialogPlacementCheckbox(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatDialogPlacementCheckbox = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatDialogRemoveButton(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatDialogRemoveButton = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatPlaceAboveRibbonText(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatPlaceAboveRibbonText = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatPlaceBelowRibbonText(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatPlaceBelowRibbonText = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetQatRemoveItemText(object e, object o)
		{
			((DevComponents.DotNetBar.RibbonLocalization)e).QatRemoveItemText = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object e, int o)
		{
			((System.Windows.Forms.Control)e).TabIndex = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMetroShellTabStripFont(object e, object o)
		{
			((DevComponents.DotNetBar.Metro.MetroShell)e).TabStripFont = (System.Drawing.Font)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMetroShellSelectedTabChanged(object e, object o)
		{
			((DevComponents.DotNetBar.Metro.MetroShell)e).SelectedTabChanged += (System.EventHandler)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelColorSchemeStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle o)
		{
			((DevComponents.DotNetBar.PanelControl)e).ColorSchemeStyle = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMetroTabPanelLocation(object e, System.Drawing.Point o)
		{
			((DevComponents.DotNetBar.Metro.MetroTabPanel)e).Location = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlPadding(object e, System.Windows.Forms.Padding o)
		{
			((System.Windows.Forms.Control)e).Padding = (System.Windows.Forms.Padding)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMetroTabPanelSize(object e, System.Drawing.Size o)
		{
			((DevComponents.DotNetBar.Metro.MetroTabPanel)e).Size = (System.Drawing.Size)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPanelStyle(object e)
		{
			return (object)((DevComponents.DotNetBar.PanelControl)e).Style;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPanelStyleMouseDown(object e)
		{
			return (object)((DevComponents.DotNetBar.PanelControl)e).StyleMouseDown;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPanelStyleMouseOver(object e)
		{
			return (object)((DevComponents.DotNetBar.PanelControl)e).StyleMouseOver;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMetroTabPanelVisible(object e, bool o)
		{
			((DevComponents.DotNetBar.Metro.MetroTabPanel)e).Visible = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonItemChecked(object e, bool o)
		{
			((DevComponents.DotNetBar.ButtonItem)e).Checked = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBaseItemName(object e, object o)
		{
			((DevComponents.DotNetBar.BaseItem)e).Name = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMetroTabItemPanel(object e, object o)
		{
			((DevComponents.DotNetBar.Metro.MetroTabItem)e).Panel = (DevComponents.DotNetBar.Metro.MetroTabPanel)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonItemButtonStyle(object e, DevComponents.DotNetBar.eButtonStyle o)
		{
			((DevComponents.DotNetBar.ButtonItem)e).ButtonStyle = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonItemSymbol(object e, object o)
		{
			((DevComponents.DotNetBar.ButtonItem)e).Symbol = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddBaseItemClick(object e, object o)
		{
			((DevComponents.DotNetBar.BaseItem)e).Click += (System.EventHandler)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleManagerStyle(object e, DevComponents.DotNetBar.eStyle o)
		{
			((DevComponents.DotNetBar.StyleManager)e).ManagerStyle = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetStyleManagerMetroColorParameters(object e, DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters o)
		{
			((DevComponents.DotNetBar.StyleManager)e).MetroColorParameters = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetItemControlBackgroundStyle2(object e)
		{
			return (object)((DevComponents.DotNetBar.ItemControl)e).BackgroundStyle;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemControlContainerControlProcessDialogKey(object e, bool o)
		{
			((DevComponents.DotNetBar.ItemControl)e).ContainerControlProcessDialogKey = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemControlDragDropSupport(object e, bool o)
		{
			((DevComponents.DotNetBar.ItemControl)e).DragDropSupport = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object e, object o)
		{
			((System.Windows.Forms.Control)e).Font = (System.Drawing.Font)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMetroStatusBarItems(object e)
		{
			return (object)((DevComponents.DotNetBar.Metro.MetroStatusBar)e).Items;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMetroStatusBarLicenseKey(object e, object o)
		{
			((DevComponents.DotNetBar.Metro.MetroStatusBar)e).LicenseKey = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDotNetBarManagerAutoDispatchShortcuts(object e)
		{
			return (object)((DevComponents.DotNetBar.DotNetBarManager)e).AutoDispatchShortcuts;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int AddShortcutToCollection(object e, DevComponents.DotNetBar.eShortcut o)
		{
			return ((DevComponents.DotNetBar.ShortcutsCollection)e).Add(o);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerBottomDockSite(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).BottomDockSite = (DevComponents.DotNetBar.DockSite)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerEnableFullSizeDock(object e, bool o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).EnableFullSizeDock = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerLeftDockSite(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).LeftDockSite = (DevComponents.DotNetBar.DockSite)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerLicenseKey(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).LicenseKey = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerParentForm(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).ParentForm = (System.Windows.Forms.Form)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerRightDockSite(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).RightDockSite = (DevComponents.DotNetBar.DockSite)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).Style = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerToolbarBottomDockSite(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).ToolbarBottomDockSite = (DevComponents.DotNetBar.DockSite)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerToolbarLeftDockSite(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).ToolbarLeftDockSite = (DevComponents.DotNetBar.DockSite)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerToolbarRightDockSite(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).ToolbarRightDockSite = (DevComponents.DotNetBar.DockSite)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerToolbarTopDockSite(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).ToolbarTopDockSite = (DevComponents.DotNetBar.DockSite)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetManagerTopDockSite(object e, object o)
		{
			((DevComponents.DotNetBar.DotNetBarManager)e).TopDockSite = (DevComponents.DotNetBar.DockSite)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAccessibleRole(object e, System.Windows.Forms.AccessibleRole o)
		{
			((System.Windows.Forms.Control)e).AccessibleRole = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDockSiteDocumentDockContainer(object e, object o)
		{
			((DevComponents.DotNetBar.DockSite)e).DocumentDockContainer = (DevComponents.DotNetBar.DocumentDockContainer)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlTabStop(object e, bool o)
		{
			((System.Windows.Forms.Control)e).TabStop = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAccessibleDescription(object e, object o)
		{
			((System.Windows.Forms.Control)e).AccessibleDescription = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlAccessibleName(object e, object o)
		{
			((System.Windows.Forms.Control)e).AccessibleName = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarAutoSyncBarCaption(object e, bool o)
		{
			((DevComponents.DotNetBar.Bar)e).AutoSyncBarCaption = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarCanCustomize(object e, bool o)
		{
			((DevComponents.DotNetBar.Bar)e).CanCustomize = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarCanDockBottom(object e, bool o)
		{
			((DevComponents.DotNetBar.Bar)e).CanDockBottom = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarCanDockTab(object e, bool o)
		{
			((DevComponents.DotNetBar.Bar)e).CanDockTab = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarCanDockTop(object e, bool o)
		{
			((DevComponents.DotNetBar.Bar)e).CanDockTop = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarCanReorderTabs(object e, bool o)
		{
			((DevComponents.DotNetBar.Bar)e).CanReorderTabs = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarCloseSingleTab(object e, bool o)
		{
			((DevComponents.DotNetBar.Bar)e).CloseSingleTab = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarGrabHandleStyle(object e, DevComponents.DotNetBar.eGrabHandleStyle o)
		{
			((DevComponents.DotNetBar.Bar)e).GrabHandleStyle = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBarItems(object e)
		{
			return (object)((DevComponents.DotNetBar.Bar)e).Items;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarLayoutType(object e, DevComponents.DotNetBar.eLayoutType o)
		{
			((DevComponents.DotNetBar.Bar)e).LayoutType = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarLocation(object e, System.Drawing.Point o)
		{
			((DevComponents.DotNetBar.Bar)e).Location = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarName(object e, object o)
		{
			((DevComponents.DotNetBar.Bar)e).Name = (string)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarSize(object e, System.Drawing.Size o)
		{
			((DevComponents.DotNetBar.Bar)e).Size = (System.Drawing.Size)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarStretch(object e, bool o)
		{
			((DevComponents.DotNetBar.Bar)e).Stretch = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle o)
		{
			((DevComponents.DotNetBar.Bar)e).Style = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarTabIndex(object e, int o)
		{
			((DevComponents.DotNetBar.Bar)e).TabIndex = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBarTabStop(object e, bool o)
		{
			((DevComponents.DotNetBar.Bar)e).TabStop = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelExColorSchemeStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle o)
		{
			((DevComponents.DotNetBar.PanelEx)e).ColorSchemeStyle = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelExDisabledBackColor(object e, System.Drawing.Color o)
		{
			((DevComponents.DotNetBar.PanelEx)e).DisabledBackColor = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelDockContainerLocation(object e, System.Drawing.Point o)
		{
			((DevComponents.DotNetBar.PanelDockContainer)e).Location = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPanelDockContainerSize(object e, System.Drawing.Size o)
		{
			((DevComponents.DotNetBar.PanelDockContainer)e).Size = (System.Drawing.Size)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPanelExStyle(object e)
		{
			return (object)((DevComponents.DotNetBar.PanelEx)e).Style;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemStyleAlignment(object e, System.Drawing.StringAlignment o)
		{
			((DevComponents.DotNetBar.ItemStyle)e).Alignment = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetItemStyleBackColor1(object e)
		{
			return (object)((DevComponents.DotNetBar.ItemStyle)e).BackColor1;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColorExColorSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart o)
		{
			((DevComponents.DotNetBar.ColorEx)e).ColorSchemePart = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetItemStyleForeColor(object e)
		{
			return (object)((DevComponents.DotNetBar.ItemStyle)e).ForeColor;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetItemStyleGradientAngle(object e, int o)
		{
			((DevComponents.DotNetBar.ItemStyle)e).GradientAngle = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAllowUserToAddRows(object e, bool o)
		{
			((System.Windows.Forms.DataGridView)e).AllowUserToAddRows = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewAllowUserToDeleteRows(object e, bool o)
		{
			((System.Windows.Forms.DataGridView)e).AllowUserToDeleteRows = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewColumnHeadersHeightSizeMode(object e, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode o)
		{
			((System.Windows.Forms.DataGridView)e).ColumnHeadersHeightSizeMode = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDataGridViewColumns(object e)
		{
			return (object)((System.Windows.Forms.DataGridView)e).Columns;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddColumnsToCollection(object e, object o)
		{
			((System.Windows.Forms.DataGridViewColumnCollection)e).AddRange((System.Windows.Forms.DataGridViewColumn[])o);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleAlignment(object e, System.Windows.Forms.DataGridViewContentAlignment o)
		{
			((System.Windows.Forms.DataGridViewCellStyle)e).Alignment = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetSystemWindowColor()
		{
			return (global::System.Drawing.Color)System.Drawing.SystemColors.Window;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleBackColor(object e, System.Drawing.Color o)
		{
			((System.Windows.Forms.DataGridViewCellStyle)e).BackColor = (System.Drawing.Color)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleFont(object e, object o)
		{
			((System.Windows.Forms.DataGridViewCellStyle)e).Font = (System.Drawing.Font)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleForeColor(object e, System.Drawing.Color o)
		{
			((System.Windows.Forms.DataGridViewCellStyle)e).ForeColor = (System.Drawing.Color)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetSystemHighlightColor()
		{
			return (global::System.Drawing.Color)System.Drawing.SystemColors.Highlight;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleSelectionBackColor(object e, System.Drawing.Color o)
		{
			((System.Windows.Forms.DataGridViewCellStyle)e).SelectionBackColor = (System.Drawing.Color)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleSelectionForeColor(object e, System.Drawing.Color o)
		{
			((System.Windows.Forms.DataGridViewCellStyle)e).SelectionForeColor = (System.Drawing.Color)o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellStyleWrapMode(object e, System.Windows.Forms.DataGridViewTriState o)
		{
			((System.Windows.Forms.DataGridViewCellStyle)e).WrapMode = o;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDataGridViewDefaultCellStyle(object e, object o)
		{
			((System.Windows.Forms.DataGridView)e).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)o;
		}
	}
}
