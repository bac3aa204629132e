/*
 * Static helpers on this partial form that each take an untyped target, cast it to a concrete UI
 * type from Netron, DotNetBar, ZedGraph or Windows Forms, and then set one property, attach one
 * event handler or return one value. No helper touches instance state of the form or any shared
 * field, so they can be called in any order and the result depends only on the arguments. Setter
 * values that are reference types arrive as object and are cast inside, while value types such as
 * bool, int, Color and enums are passed already typed. Every method is marked NoInlining, so the
 * JIT keeps each one as a separate call frame.
 */
using DevComponents.DotNetBar;
using Netron.GraphLib;
using Netron.GraphLib.UI;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZedGraph;

namespace AhpCtrl
{
	public partial class FormResultDetail : DevComponents.DotNetBar.Metro.MetroForm
	{
		/// <summary>
		/// The target is cast to the Netron GraphControl. A target of any other type throws
		/// InvalidCastException before anything is assigned, and a null target passes the cast and
		/// then fails on the assignment with NullReferenceException. The same cast-then-assign
		/// behaviour holds for each setter in this file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphBackgroundColor(object target, Color value)
		{
			((GraphControl)target).BackgroundColor = value;
		}

		/// <summary>
		/// The value is cast from object to string. A null value passes through the cast unchanged
		/// and reaches the property as null, while a non-string value throws InvalidCastException
		/// before the property is touched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphBackgroundImagePath(object target, object value)
		{
			((GraphControl)target).BackgroundImagePath = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphBackgroundType(object target, CanvasBackgroundType value)
		{
			((GraphControl)target).BackgroundType = value;
		}

		/// <summary>
		/// The value must be an actual ArrayList; an array or a generic List of connections fails
		/// the cast even if it holds the right elements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphConnectionsForMultiConn(object target, object value)
		{
			((GraphControl)target).ConnectionsForMultiConn = (ArrayList)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphDefaultConnectionEnd(object target, ConnectionEnd value)
		{
			((GraphControl)target).DefaultConnectionEnd = value;
		}

		/// <summary>
		/// Like the image path setter, a null value is handed to the control as is; what the
		/// control then does with it is up to GraphControl.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphDefaultConnectionPath(object target, object value)
		{
			((GraphControl)target).DefaultConnectionPath = (string)value;
		}

		/// <summary>
		/// The bool switches from here to EnableToolTip each set one flag on their own, and none of
		/// them reads or depends on another.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphDoTrack(object target, bool value)
		{
			((GraphControl)target).DoTrack = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphEnableContextMenu(object target, bool value)
		{
			((GraphControl)target).EnableContextMenu = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphEnableLayout(object target, bool value)
		{
			((GraphControl)target).EnableLayout = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphEnableToolTip(object target, bool value)
		{
			((GraphControl)target).EnableToolTip = value;
		}

		/// <summary>
		/// FileName receives the string without any check that the path exists or is well formed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphFileName(object target, object value)
		{
			((GraphControl)target).FileName = (string)value;
		}

		/// <summary>
		/// GradientBottom, GradientMode and GradientTop are set by three separate calls; nothing
		/// here groups them, so a caller that sets only some of them leaves the others at whatever
		/// the control already holds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphGradientBottom(object target, Color value)
		{
			((GraphControl)target).GradientBottom = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphGradientMode(object target, System.Drawing.Drawing2D.LinearGradientMode value)
		{
			((GraphControl)target).GradientMode = value;
		}

		/// <summary>
		/// Returns the fixed named colour as a Color struct, ready to pass to any of the
		/// Color-typed setters in this file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLightSteelBlue()
		{
			return Color.LightSteelBlue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphGradientTop(object target, Color value)
		{
			((GraphControl)target).GradientTop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphLayoutAlgorithm(object target, GraphLayoutAlgorithms value)
		{
			((GraphControl)target).GraphLayoutAlgorithm = value;
		}

		/// <summary>
		/// The int reaches GridSize unchecked, so zero or negative values are forwarded to the
		/// control as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphGridSize(object target, int value)
		{
			((GraphControl)target).GridSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphRestrictToCanvas(object target, bool value)
		{
			((GraphControl)target).RestrictToCanvas = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphShowAutomataController(object target, bool value)
		{
			((GraphControl)target).ShowAutomataController = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGraphSnap(object target, bool value)
		{
			((GraphControl)target).Snap = value;
		}

		/// <summary>
		/// The target is cast to the Windows Forms Control base type, not GraphControl, so any
		/// control can receive the handler. The value must be an EventHandler; calling this twice
		/// with the same delegate subscribes it twice, and the handler then runs twice per double
		/// click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDoubleClickHandler(object target, object value)
		{
			((Control)target).DoubleClick += (EventHandler)value;
		}

		/// <summary>
		/// The cast names DevComponents.DotNetBar.Bar in full because several imported namespaces
		/// are in scope, and this pins the cast to the DotNetBar toolbar type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarAntiAlias(object target, bool value)
		{
			((DevComponents.DotNetBar.Bar)target).AntiAlias = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarDockSide(object target, eDockSide value)
		{
			((DevComponents.DotNetBar.Bar)target).DockSide = value;
		}

		/// <summary>
		/// The Items collection is returned typed as object, so the caller must cast it before use
		/// or pass it on to AddItemsRange.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBarItems(object target)
		{
			return ((DevComponents.DotNetBar.Bar)target).Items;
		}

		/// <summary>
		/// The value is cast to BaseItem[]; by array covariance an array of a derived item type
		/// such as ButtonItem[] also passes the cast. AddItemsRange casts its target to
		/// SubItemsCollection, so a collection obtained from GetBarItems works here only if it is
		/// of that type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItemsRange(object target, object value)
		{
			((SubItemsCollection)target).AddRange((BaseItem[])value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarName(object target, object value)
		{
			((DevComponents.DotNetBar.Bar)target).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarStretch(object target, bool value)
		{
			((DevComponents.DotNetBar.Bar)target).Stretch = value;
		}

		/// <summary>
		/// The style enum is set directly on the Bar; SetPanelStyle below sets the same enum type
		/// on an ItemPanelBase instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarStyle(object target, eDotNetBarStyle value)
		{
			((DevComponents.DotNetBar.Bar)target).Style = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarTabStop(object target, bool value)
		{
			((DevComponents.DotNetBar.Bar)target).TabStop = value;
		}

		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has the given name, and throws
		/// ArgumentNullException when the name itself is null. The value is cast to string first,
		/// so a non-string name throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object target, object value)
		{
			return ((System.Resources.ResourceManager)target).GetObject((string)value);
		}

		/// <summary>
		/// The value is cast to Image, so a result from GetResourceObject works when the stored
		/// resource is a Bitmap or another Image subtype; a missing resource arrives as null and is
		/// assigned as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object target, object value)
		{
			((ButtonItem)target).Image = (Image)value;
		}

		/// <summary>
		/// As with the double-click helper, each call adds one more subscription, so repeated calls
		/// with the same delegate make it run once per call on each checked change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddButtonCheckedChangedHandler(object target, object value)
		{
			((ButtonItem)target).CheckedChanged += (EventHandler)value;
		}

		/// <summary>
		/// Returns the fixed named red colour by value, for use with the Color-typed setters such
		/// as SetLabelItemForeColor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRed()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelItemForeColor(object target, Color value)
		{
			((LabelItem)target).ForeColor = value;
		}

		/// <summary>
		/// The target is cast to the BaseItem base class, so any DotNetBar item type can be aligned
		/// with this one helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemAlignment(object target, eItemAlignment value)
		{
			((BaseItem)target).ItemAlignment = value;
		}

		/// <summary>
		/// The value is cast to the Windows Forms Control type; a null value passes the cast and is
		/// assigned as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabAttachedControl(object target, object value)
		{
			((TabItem)target).AttachedControl = (Control)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabItemName(object target, object value)
		{
			((TabItem)target).Name = (string)value;
		}

		/// <summary>
		/// SystemColors.Control follows the current Windows colour scheme, unlike the fixed named
		/// colours returned by GetLightSteelBlue and GetRed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlColor()
		{
			return SystemColors.Control;
		}

		/// <summary>
		/// DevComponents.DotNetBar.TabControl is named in full because System.Windows.Forms, which
		/// is also imported, has its own TabControl type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabAlignment(object target, eTabStripAlignment value)
		{
			((DevComponents.DotNetBar.TabControl)target).TabAlignment = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabsVisible(object target, bool value)
		{
			((DevComponents.DotNetBar.TabControl)target).TabsVisible = value;
		}

		/// <summary>
		/// ScrollGrace and each of the scroll bounds below are set by a separate call, and nothing
		/// here checks that a minimum is not above its maximum or that the values are finite.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChartScrollGrace(object target, double value)
		{
			((ZedGraphControl)target).ScrollGrace = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChartScrollMaxX(object target, double value)
		{
			((ZedGraphControl)target).ScrollMaxX = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChartScrollMaxY(object target, double value)
		{
			((ZedGraphControl)target).ScrollMaxY = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChartScrollMaxY2(object target, double value)
		{
			((ZedGraphControl)target).ScrollMaxY2 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChartScrollMinX(object target, double value)
		{
			((ZedGraphControl)target).ScrollMinX = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChartScrollMinY(object target, double value)
		{
			((ZedGraphControl)target).ScrollMinY = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChartScrollMinY2(object target, double value)
		{
			((ZedGraphControl)target).ScrollMinY2 = value;
		}

		/// <summary>
		/// Each ExpandableSplitter colour from here on has a matching SchemePart setter; the two
		/// are set independently, and this code does not decide which of them the splitter uses.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterBackColor(object target, Color value)
		{
			((ExpandableSplitter)target).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterBackColor2(object target, Color value)
		{
			((ExpandableSplitter)target).BackColor2 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterBackColor2SchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).BackColor2SchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterBackColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).BackColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterExpandFillColor(object target, Color value)
		{
			((ExpandableSplitter)target).ExpandFillColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterExpandFillColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).ExpandFillColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterExpandLineColor(object target, Color value)
		{
			((ExpandableSplitter)target).ExpandLineColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterExpandLineColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).ExpandLineColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterGripDarkColor(object target, Color value)
		{
			((ExpandableSplitter)target).GripDarkColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterGripDarkColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).GripDarkColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterGripLightColor(object target, Color value)
		{
			((ExpandableSplitter)target).GripLightColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterGripLightColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).GripLightColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotBackColor(object target, Color value)
		{
			((ExpandableSplitter)target).HotBackColor = value;
		}

		/// <summary>
		/// The Hot setters mirror the plain colour setters one for one, and each still sets just
		/// its single property.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotBackColor2(object target, Color value)
		{
			((ExpandableSplitter)target).HotBackColor2 = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotBackColor2SchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).HotBackColor2SchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotBackColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).HotBackColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotExpandFillColor(object target, Color value)
		{
			((ExpandableSplitter)target).HotExpandFillColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotExpandFillColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).HotExpandFillColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotExpandLineColor(object target, Color value)
		{
			((ExpandableSplitter)target).HotExpandLineColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotExpandLineColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).HotExpandLineColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotGripDarkColor(object target, Color value)
		{
			((ExpandableSplitter)target).HotGripDarkColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotGripDarkColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).HotGripDarkColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotGripLightColor(object target, Color value)
		{
			((ExpandableSplitter)target).HotGripLightColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterHotGripLightColorSchemePart(object target, eColorSchemePart value)
		{
			((ExpandableSplitter)target).HotGripLightColorSchemePart = value;
		}

		/// <summary>
		/// The splitter style enum is assigned with no change to the colour properties set by the
		/// helpers above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterStyle(object target, eSplitterStyle value)
		{
			((ExpandableSplitter)target).Style = value;
		}

		/// <summary>
		/// The cast here is to the Windows Forms Splitter type rather than ExpandableSplitter, so
		/// any Splitter, including types derived from it, is accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterTabStop(object target, bool value)
		{
			((Splitter)target).TabStop = value;
		}

		/// <summary>
		/// The background style is returned typed as object; the SetStyle helpers that follow cast
		/// their target to ElementStyle, so the returned object can be passed to them when it is of
		/// that type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemControlBackgroundStyle(object target)
		{
			return ((ItemControl)target).BackgroundStyle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBackColor(object target, Color value)
		{
			((ElementStyle)target).BackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBackColor2SchemePart(object target, eColorSchemePart value)
		{
			((ElementStyle)target).BackColor2SchemePart = value;
		}

		/// <summary>
		/// The angle reaches BackColorGradientAngle unchecked, so values outside one turn are
		/// forwarded as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBackColorGradientAngle(object target, int value)
		{
			((ElementStyle)target).BackColorGradientAngle = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderBottom(object target, eStyleBorderType value)
		{
			((ElementStyle)target).BorderBottom = value;
		}

		/// <summary>
		/// Each border width setter forwards its int with no range check, and each side's width is
		/// set apart from that side's border type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderBottomWidth(object target, int value)
		{
			((ElementStyle)target).BorderBottomWidth = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderColorSchemePart(object target, eColorSchemePart value)
		{
			((ElementStyle)target).BorderColorSchemePart = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderLeft(object target, eStyleBorderType value)
		{
			((ElementStyle)target).BorderLeft = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderLeftWidth(object target, int value)
		{
			((ElementStyle)target).BorderLeftWidth = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderRight(object target, eStyleBorderType value)
		{
			((ElementStyle)target).BorderRight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderRightWidth(object target, int value)
		{
			((ElementStyle)target).BorderRightWidth = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderTop(object target, eStyleBorderType value)
		{
			((ElementStyle)target).BorderTop = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleBorderTopWidth(object target, int value)
		{
			((ElementStyle)target).BorderTopWidth = value;
		}

		/// <summary>
		/// Like the other ElementStyle setters, this changes only the style object passed in as
		/// target.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleCornerType(object target, eCornerType value)
		{
			((ElementStyle)target).CornerType = value;
		}

		/// <summary>
		/// Both ItemControl flags are plain bool assignments and neither one depends on the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContainerControlProcessDialogKey(object target, bool value)
		{
			((ItemControl)target).ContainerControlProcessDialogKey = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDragDropSupport(object target, bool value)
		{
			((ItemControl)target).DragDropSupport = value;
		}

		/// <summary>
		/// LayoutOrientation needs a full ItemPanel, while SetPanelLicenseKey and SetPanelStyle
		/// cast only to ItemPanelBase and so accept any type derived from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelLayoutOrientation(object target, eOrientation value)
		{
			((ItemPanel)target).LayoutOrientation = value;
		}

		/// <summary>
		/// The key is cast to string and assigned without any check of its content.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelLicenseKey(object target, object value)
		{
			((ItemPanelBase)target).LicenseKey = (string)value;
		}

		/// <summary>
		/// This getter casts to BaseItemControl rather than ItemControl, so it serves controls that
		/// derive from that base; like the getter above, the result must be cast by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBaseItemControlBackgroundStyle(object target)
		{
			return ((BaseItemControl)target).BackgroundStyle;
		}

		/// <summary>
		/// StringAlignment is the System.Drawing enum, and it is assigned to the LabelX without a
		/// cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlignment(object target, StringAlignment value)
		{
			((LabelX)target).TextAlignment = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelStyle(object target, eDotNetBarStyle value)
		{
			((ItemPanelBase)target).Style = value;
		}

		/// <summary>
		/// ComboWidth and the drop-down sizes below are separate int properties on the
		/// ComboBoxItem, each forwarded without any check for zero or negative values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboWidth(object target, int value)
		{
			((ComboBoxItem)target).ComboWidth = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboDropDownHeight(object target, int value)
		{
			((ComboBoxItem)target).DropDownHeight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboDropDownWidth(object target, int value)
		{
			((ComboBoxItem)target).DropDownWidth = value;
		}

		/// <summary>
		/// ItemHeight is set on its own, apart from the drop-down height above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboItemHeight(object target, int value)
		{
			((ComboBoxItem)target).ItemHeight = value;
		}
	}
}
