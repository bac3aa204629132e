/*
 * Static forwarding helpers for the ResultDetailCtrl slide panel, which shows ranked results,
 * grouped grid columns and a graph view in tabs. Each helper takes its targets as untyped object
 * arguments, casts them to one Windows Forms, DotNetBar, SuperGrid or Netron graph type, and then
 * does exactly one thing: reads or writes a property, adds a handler or makes a single call.
 * Getters return object, so a result such as a grid group, column, style or collection must go
 * back through a matching helper that casts it again. A wrong type fails at that cast with
 * InvalidCastException. No helper keeps state; only the dispose pair touches the panel's own
 * lifetime.
 */
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using FuzzyComprehensiveEvaluation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace AhpCtrl
{
    public partial class ResultDetailCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
        /// <summary>
        /// Reads the Rank of a TextValueCiRi passed as object. Any other boxed type fails the cast
        /// with InvalidCastException, and null throws as well, so callers must pass real result
        /// items only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRank(object e)
        {
            return ((TextValueCiRi)e).Rank;
        }

        /// <summary>
        /// First step of the grouping chain: pulls the GridGroup out of a SuperGrid column-grouped
        /// event. It returns object, so the group is meant for GetGroupText and SetGroupText, which
        /// cast it back to GridGroup themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridGroup(object e)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridColumnGroupedEventArgs)e).GridGroup;
        }

        /// <summary>
        /// Reads the caption of a GridGroup. Together with SetGroupText it allows a read, rewrite
        /// and write-back of the text shown on a group row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupText(object e)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridGroup)e).Text;
        }

        /// <summary>
        /// Takes the GridColumn from a column event. Its result feeds GetColumnIndex, so an event
        /// leads to a column and then to its position, letting handlers branch on which column
        /// fired.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumn(object e)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridColumnEventArgs)e).GridColumn;
        }

        /// <summary>
        /// Returns the column's ColumnIndex, its position in the grid's column collection. It is
        /// not the order currently shown on screen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnIndex(object e)
        {
            return ((DevComponents.DotNetBar.SuperGrid.GridColumn)e).ColumnIndex;
        }

        /// <summary>
        /// Writes a group caption. The value is cast to string: any non-string throws, while null
        /// passes the cast and is stored as null text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupText(object e, object l)
        {
            ((DevComponents.DotNetBar.SuperGrid.GridGroup)e).Text = (string)l;
        }

        /// <summary>
        /// Static route into disposal. l is the standard disposing flag: true when called from
        /// Dispose() so managed parts are released too, false from a finalizer path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposePanel(object e, bool l)
        {
            ((ResultDetailCtrl)e).DisposeBasePanel(l);
        }

        /// <summary>
        /// A private method that makes a non-virtual call to SlidePanel's Dispose(bool). Any
        /// Dispose(bool) override in ResultDetailCtrl itself is not run on this path.
        /// </summary>
        private void DisposeBasePanel(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns an integer token into a RuntimeTypeHandle by delegating to
        /// S5KtB866EQlosB1eRR.jhQlGPfwB09BytbldJ.TF4I79nXUdrCx. Pass the handle to
        /// GetTypeFromHandle to get a System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            return typeof(ResultDetailCtrl).Module.ResolveType(token).TypeHandle;
        }

        /// <summary>
        /// Wraps Type.GetTypeFromHandle. A default, empty handle yields null rather than an
        /// exception, so callers must handle a null Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle e)
        {
            return System.Type.GetTypeFromHandle(e);
        }

        /// <summary>
        /// SuspendLayout defers layout of this control until a matching ResumeLayout. Suspensions
        /// nest through a counter, so every call here must be balanced by a resume, or the control
        /// stops laying out its children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object e)
        {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }

        /// <summary>
        /// BeginInit on an ISupportInitialize component such as a grid or control, which defers
        /// initialization until EndInit is called. An object that does not implement the interface
        /// fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object e)
        {
            ((System.ComponentModel.ISupportInitialize)e).BeginInit();
        }

        /// <summary>
        /// Behaves exactly like SuspendControlLayout. It also raises the suspend count of the given
        /// control, and that count must be brought back down with ResumeLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object e)
        {
            ((System.Windows.Forms.Control)e).SuspendLayout();
        }

        /// <summary>
        /// Sets BackColor on any Control. For DotNetBar panels, whose colors come from their style
        /// objects, those settings may decide what is actually drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object e, System.Drawing.Color l)
        {
            ((System.Windows.Forms.Control)e).BackColor = l;
        }

        /// <summary>
        /// Returns the ListView's ColumnHeaderCollection as object, for use with AddColumnHeaders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewColumns(object e)
        {
            return ((System.Windows.Forms.ListView)e).Columns;
        }

        /// <summary>
        /// Appends the headers in array order, so the list's column order follows the array order.
        /// A null array throws, and the array must hold ColumnHeader elements or the cast fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnHeaders(object e, object l)
        {
            ((System.Windows.Forms.ListView.ColumnHeaderCollection)e).AddRange((System.Windows.Forms.ColumnHeader[])l);
        }

        /// <summary>
        /// ComponentResourceManager.ApplyResources sets properties on the object from resources
        /// whose keys start with the given name, for example "name.Text" and "name.Size", for the
        /// current UI culture. If the name does not match the resource prefix, nothing is applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyResources(object e, object l, object m)
        {
            ((System.ComponentModel.ComponentResourceManager)e).ApplyResources(l, (string)m);
        }

        /// <summary>
        /// Returns the fixed Color.Black, for use as a value in SetForeColor-style setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Sets the ForeColor on any Control. Child controls that do not set their own ForeColor
        /// inherit it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object e, System.Drawing.Color l)
        {
            ((System.Windows.Forms.Control)e).ForeColor = l;
        }

        /// <summary>
        /// With FullRowSelect on, clicking any cell in Details view selects and highlights the
        /// whole row instead of only the first column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFullRowSelect(object e, bool l)
        {
            ((System.Windows.Forms.ListView)e).FullRowSelect = l;
        }

        /// <summary>
        /// GridLines draws cell borders, and only in Details view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridLines(object e, bool l)
        {
            ((System.Windows.Forms.ListView)e).GridLines = l;
        }

        /// <summary>
        /// HeaderStyle controls whether column headers are shown and clickable; it has an effect
        /// only when View is Details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeaderStyle(object e, System.Windows.Forms.ColumnHeaderStyle l)
        {
            ((System.Windows.Forms.ListView)e).HeaderStyle = l;
        }

        /// <summary>
        /// With HideSelection false, the selected rows stay highlighted after the list loses focus,
        /// so a chosen result remains visible while other controls are used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object e, bool l)
        {
            ((System.Windows.Forms.ListView)e).HideSelection = l;
        }

        /// <summary>
        /// MultiSelect decides whether more than one row can be selected at once; with false, a new
        /// click replaces the selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object e, bool l)
        {
            ((System.Windows.Forms.ListView)e).MultiSelect = l;
        }

        /// <summary>
        /// Sets the Control's Name, which is the key used when looking up a control by name in a
        /// ControlCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object e, object l)
        {
            ((System.Windows.Forms.Control)e).Name = (string)l;
        }

        /// <summary>
        /// UseCompatibleStateImageBehavior changes how state images are drawn in the ListView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseCompatibleStateImageBehavior(object e, bool l)
        {
            ((System.Windows.Forms.ListView)e).UseCompatibleStateImageBehavior = l;
        }

        /// <summary>
        /// The View mode decides which other ListView settings apply: columns, headers and grid
        /// lines take effect only in View.Details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewView(object e, System.Windows.Forms.View l)
        {
            ((System.Windows.Forms.ListView)e).View = l;
        }

        /// <summary>
        /// Returns Color.Transparent, which is usable as a panel canvas or background color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// CanvasColor is the color a PanelEx paints behind its styled surface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanvasColor(object e, System.Drawing.Color l)
        {
            ((DevComponents.DotNetBar.PanelEx)e).CanvasColor = l;
        }

        /// <summary>
        /// Selects the DotNetBar color scheme style the panel's scheme-based colors come from.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelColorSchemeStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle l)
        {
            ((DevComponents.DotNetBar.PanelEx)e).ColorSchemeStyle = l;
        }

        /// <summary>
        /// Returns the Control.ControlCollection as object; AddControl then casts it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object e)
        {
            return ((System.Windows.Forms.Control)e).Controls;
        }

        /// <summary>
        /// Adding a control also sets its Parent. A control already in another container is moved
        /// out of it, so the same child cannot sit in two panels at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object e, object l)
        {
            ((System.Windows.Forms.Control.ControlCollection)e).Add((System.Windows.Forms.Control)l);
        }

        /// <summary>
        /// DisabledBackColor is the panel background used while the panel is disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisabledBackColor(object e, System.Drawing.Color l)
        {
            ((DevComponents.DotNetBar.PanelEx)e).DisabledBackColor = l;
        }

        /// <summary>
        /// Returns the PanelEx ItemStyle as object. The alignment, border and color helpers below
        /// take that style object and change it directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPanelStyle(object e)
        {
            return ((DevComponents.DotNetBar.PanelEx)e).Style;
        }

        /// <summary>
        /// Sets text alignment within the styled item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleAlignment(object e, System.Drawing.StringAlignment l)
        {
            ((DevComponents.DotNetBar.ItemStyle)e).Alignment = l;
        }

        /// <summary>
        /// Returns BackColor1 as a ColorEx; SetColorExColor and SetColorSchemePart cast their first
        /// argument to ColorEx to change it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBackColor1(object e)
        {
            return ((DevComponents.DotNetBar.ItemStyle)e).BackColor1;
        }

        /// <summary>
        /// Sets a ColorEx to a fixed color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorExColor(object e, System.Drawing.Color l)
        {
            ((DevComponents.DotNetBar.ColorEx)e).Color = l;
        }

        /// <summary>
        /// Sets the border type drawn around the styled item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorder(object e, DevComponents.DotNetBar.eBorderType l)
        {
            ((DevComponents.DotNetBar.ItemStyle)e).Border = l;
        }

        /// <summary>
        /// Returns the style's BorderColor ColorEx, which the ColorEx setters then change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBorderColor(object e)
        {
            return ((DevComponents.DotNetBar.ItemStyle)e).BorderColor;
        }

        /// <summary>
        /// Sets a ColorEx to take its value from a named part of the color scheme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart l)
        {
            ((DevComponents.DotNetBar.ColorEx)e).ColorSchemePart = l;
        }

        /// <summary>
        /// Returns the style's ForeColor ColorEx, which is changed through the ColorEx setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleForeColor(object e)
        {
            return ((DevComponents.DotNetBar.ItemStyle)e).ForeColor;
        }

        /// <summary>
        /// GradientAngle is the direction, in degrees, of the blend from BackColor1 to BackColor2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGradientAngle(object e, int l)
        {
            ((DevComponents.DotNetBar.ItemStyle)e).GradientAngle = l;
        }

        /// <summary>
        /// With CanReorderTabs true, the user can drag tabs into a new order; tab indexes then no
        /// longer match the order they were added in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCanReorderTabs(object e, bool l)
        {
            ((DevComponents.DotNetBar.TabControl)e).CanReorderTabs = l;
        }

        /// <summary>
        /// Sets the font used only for the selected tab. The value is cast to Font, so a non-Font
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabFont(object e, object l)
        {
            ((DevComponents.DotNetBar.TabControl)e).SelectedTabFont = (System.Drawing.Font)l;
        }

        /// <summary>
        /// Sets the visual style of the tab strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlStyle(object e, DevComponents.DotNetBar.eTabStripStyle l)
        {
            ((DevComponents.DotNetBar.TabControl)e).Style = l;
        }

        /// <summary>
        /// Sets how tabs are sized and laid out in the strip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabLayoutType(object e, DevComponents.DotNetBar.eTabLayoutType l)
        {
            ((DevComponents.DotNetBar.TabControl)e).TabLayoutType = l;
        }

        /// <summary>
        /// Returns the TabsCollection as object, for use with AddTab.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabs(object e)
        {
            return ((DevComponents.DotNetBar.TabControl)e).Tabs;
        }

        /// <summary>
        /// Returns the index that TabsCollection.Add gives the new tab. For example, adding to a
        /// strip with two tabs returns 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddTab(object e, object l)
        {
            return ((DevComponents.DotNetBar.TabsCollection)e).Add((DevComponents.DotNetBar.TabItem)l);
        }

        /// <summary>
        /// Subscribes with +=, so each call adds another subscription. Calling it twice on one
        /// control makes the handler run twice per tab change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedTabChangedHandler(object e, object l)
        {
            ((DevComponents.DotNetBar.TabControl)e).SelectedTabChanged += (DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler)l;
        }

        /// <summary>
        /// Returns BackColor2, the end color of the style gradient, as a ColorEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleBackColor2(object e)
        {
            return ((DevComponents.DotNetBar.ItemStyle)e).BackColor2;
        }

        /// <summary>
        /// Limits which sides of the item the border is drawn on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStyleBorderSide(object e, DevComponents.DotNetBar.eBorderSide l)
        {
            ((DevComponents.DotNetBar.ItemStyle)e).BorderSide = l;
        }

        /// <summary>
        /// Links a TabControlPanel to its TabItem. SetAttachedControl sets the opposite link from
        /// the tab to the panel, and both are set for a tab to show its page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelTabItem(object e, object l)
        {
            ((DevComponents.DotNetBar.TabControlPanel)e).TabItem = (DevComponents.DotNetBar.TabItem)l;
        }

        /// <summary>
        /// Sets the graph control's AddShapeType value as given; it is stored unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAddShapeType(object e, int l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).AddShapeType = l;
        }

        /// <summary>
        /// Controls whether the user may draw new connections on the graph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowAddConnection(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).AllowAddConnection = l;
        }

        /// <summary>
        /// Controls whether the user may add shapes to the graph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowAddShape(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).AllowAddShape = l;
        }

        /// <summary>
        /// Controls whether the user may delete shapes from the graph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDeleteShape(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).AllowDeleteShape = l;
        }

        /// <summary>
        /// AllowDrop lets the control accept drag-and-drop; drop events fire only when it is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object e, bool l)
        {
            ((System.Windows.Forms.Control)e).AllowDrop = l;
        }

        /// <summary>
        /// Controls whether the user may drag shapes to new positions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowMoveShape(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).AllowMoveShape = l;
        }

        /// <summary>
        /// Sets the graph control's AutomataPulse interval value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutomataPulse(object e, int l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).AutomataPulse = l;
        }

        /// <summary>
        /// Sets the graph background color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGraphBackgroundColor(object e, System.Drawing.Color l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).BackgroundColor = l;
        }

        /// <summary>
        /// The path is cast to string; null passes the cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImagePath(object e, object l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).BackgroundImagePath = (string)l;
        }

        /// <summary>
        /// Chooses the kind of canvas background, such as a flat color, a gradient or an image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundType(object e, Netron.GraphLib.CanvasBackgroundType l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).BackgroundType = l;
        }

        /// <summary>
        /// The list is cast to ArrayList, so any other collection type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConnectionsForMultiConn(object e, object l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).ConnectionsForMultiConn = (System.Collections.ArrayList)l;
        }

        /// <summary>
        /// Sets the default end used for new connections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultConnectionEnd(object e, Netron.GraphLib.ConnectionEnd l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).DefaultConnectionEnd = l;
        }

        /// <summary>
        /// Sets the default path style name for new connections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultConnectionPath(object e, object l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).DefaultConnectionPath = (string)l;
        }

        /// <summary>
        /// Sets the graph control's DoTrack flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDoTrack(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).DoTrack = l;
        }

        /// <summary>
        /// Enables or disables the graph control's context menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableContextMenu(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).EnableContextMenu = l;
        }

        /// <summary>
        /// Enables or disables automatic layout, which uses the algorithm set through
        /// SetGraphLayoutAlgorithm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableLayout(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).EnableLayout = l;
        }

        /// <summary>
        /// Enables or disables tooltips on graph items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableToolTip(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).EnableToolTip = l;
        }

        /// <summary>
        /// Sets the graph's file name as a string; null passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGraphFileName(object e, object l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).FileName = (string)l;
        }

        /// <summary>
        /// Sets the bottom gradient color; it is used together with GradientTop and GradientMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGradientBottom(object e, System.Drawing.Color l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).GradientBottom = l;
        }

        /// <summary>
        /// Sets the direction of the background gradient blend.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGradientMode(object e, System.Drawing.Drawing2D.LinearGradientMode l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).GradientMode = l;
        }

        /// <summary>
        /// Returns the fixed Color.LightSteelBlue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLightSteelBlueColor()
        {
            return System.Drawing.Color.LightSteelBlue;
        }

        /// <summary>
        /// Sets the top gradient color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGradientTop(object e, System.Drawing.Color l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).GradientTop = l;
        }

        /// <summary>
        /// Chooses the algorithm that automatic layout applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGraphLayoutAlgorithm(object e, Netron.GraphLib.GraphLayoutAlgorithms l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).GraphLayoutAlgorithm = l;
        }

        /// <summary>
        /// Sets the grid spacing that snapping aligns shapes to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridSize(object e, int l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).GridSize = l;
        }

        /// <summary>
        /// Keeps shapes inside the canvas bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRestrictToCanvas(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).RestrictToCanvas = l;
        }

        /// <summary>
        /// Shows or hides the automata controller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowAutomataController(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).ShowAutomataController = l;
        }

        /// <summary>
        /// Turns on snapping, which aligns moved items to nearby points or the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSnap(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).Snap = l;
        }

        /// <summary>
        /// Turns on snapping to the grid set by SetGridSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSnapToGrid(object e, bool l)
        {
            ((Netron.GraphLib.UI.GraphControl)e).SnapToGrid = l;
        }

        /// <summary>
        /// Uses +=, so repeated calls stack subscriptions and the handler runs once for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoubleClickHandler(object e, object l)
        {
            ((System.Windows.Forms.Control)e).DoubleClick += (System.EventHandler)l;
        }

        /// <summary>
        /// Turns anti-aliased drawing of the bar on or off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarAntiAlias(object e, bool l)
        {
            ((DevComponents.DotNetBar.Bar)e).AntiAlias = l;
        }

        /// <summary>
        /// Sets the side the bar docks to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarDockSide(object e, DevComponents.DotNetBar.eDockSide l)
        {
            ((DevComponents.DotNetBar.Bar)e).DockSide = l;
        }

        /// <summary>
        /// Returns the bar's SubItemsCollection as object, for use with AddBarItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarItems(object e)
        {
            return ((DevComponents.DotNetBar.Bar)e).Items;
        }

        /// <summary>
        /// Adds the toolbar items in array order, which sets the order of the buttons. The array
        /// must be typed BaseItem[] or a subtype.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBarItems(object e, object l)
        {
            ((DevComponents.DotNetBar.SubItemsCollection)e).AddRange((DevComponents.DotNetBar.BaseItem[])l);
        }

        /// <summary>
        /// Sets the Bar's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarName(object e, object l)
        {
            ((DevComponents.DotNetBar.Bar)e).Name = (string)l;
        }

        /// <summary>
        /// With Stretch on, the bar fills the full width of its dock side.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarStretch(object e, bool l)
        {
            ((DevComponents.DotNetBar.Bar)e).Stretch = l;
        }

        /// <summary>
        /// Sets the bar's visual style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarStyle(object e, DevComponents.DotNetBar.eDotNetBarStyle l)
        {
            ((DevComponents.DotNetBar.Bar)e).Style = l;
        }

        /// <summary>
        /// Controls whether the bar takes part in Tab-key focus order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBarTabStop(object e, bool l)
        {
            ((DevComponents.DotNetBar.Bar)e).TabStop = l;
        }

        /// <summary>
        /// Wraps ResourceManager.GetObject, which returns null for a missing key. Passing that null
        /// to SetButtonImage clears the image rather than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object e, object l)
        {
            return ((System.Resources.ResourceManager)e).GetObject((string)l);
        }

        /// <summary>
        /// The value is cast to Image, so a non-image resource throws, while null removes the
        /// button's image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object e, object l)
        {
            ((DevComponents.DotNetBar.ButtonItem)e).Image = (System.Drawing.Image)l;
        }

        /// <summary>
        /// Subscribes to CheckedChanged with +=, so repeated calls add extra subscriptions and the
        /// handler runs once for each.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object e, object l)
        {
            ((DevComponents.DotNetBar.ButtonItem)e).CheckedChanged += (System.EventHandler)l;
        }

        /// <summary>
        /// Returns the fixed Color.Blue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Sets the text color of a DotNetBar LabelItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelItemForeColor(object e, System.Drawing.Color l)
        {
            ((DevComponents.DotNetBar.LabelItem)e).ForeColor = l;
        }

        /// <summary>
        /// Aligns a bar item, for example near or far, within its bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemAlignment(object e, DevComponents.DotNetBar.eItemAlignment l)
        {
            ((DevComponents.DotNetBar.BaseItem)e).ItemAlignment = l;
        }

        /// <summary>
        /// Links a TabItem to the control it shows when selected; it pairs with SetPanelTabItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAttachedControl(object e, object l)
        {
            ((DevComponents.DotNetBar.TabItem)e).AttachedControl = (System.Windows.Forms.Control)l;
        }

        /// <summary>
        /// Sets the TabItem's name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemName(object e, object l)
        {
            ((DevComponents.DotNetBar.TabItem)e).Name = (string)l;
        }

        /// <summary>
        /// Sets the second color of the splitter's gradient background.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor2(object e, System.Drawing.Color l)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)e).BackColor2 = l;
        }

        /// <summary>
        /// Sets the scheme part for that second color. Each splitter color here has a fixed-color
        /// setter and a scheme-part setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColor2SchemePart(object e, DevComponents.DotNetBar.eColorSchemePart l)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)e).BackColor2SchemePart = l;
        }

        /// <summary>
        /// Sets the scheme part for the splitter's main background color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterBackColorSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart l)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)e).BackColorSchemePart = l;
        }

        /// <summary>
        /// Sets the fill color of the splitter's expand button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandFillColor(object e, System.Drawing.Color l)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)e).ExpandFillColor = l;
        }

        /// <summary>
        /// Sets the scheme part for the expand button's fill color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandFillColorSchemePart(object e, DevComponents.DotNetBar.eColorSchemePart l)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)e).ExpandFillColorSchemePart = l;
        }

        /// <summary>
        /// Sets the line color of the splitter's expand button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterExpandLineColor(object e, System.Drawing.Color l)
        {
            ((DevComponents.DotNetBar.ExpandableSplitter)e).ExpandLineColor = l;
        }
    }
}
