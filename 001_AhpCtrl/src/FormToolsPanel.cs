/*
 * Shows a borderless, always-on-top tool window whose toolbar buttons do no editing themselves:
 * each click posts one ToolPanelMessage through EventAgency.DoSendMessage for some other part of
 * the program to act on. The owner switches the connect button and the six size and alignment
 * buttons on or off through the public Show and Hide methods, which change only Enabled. Moving
 * the mouse onto the form or its toolbar makes the window fully opaque and gives it focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevComponents.DotNetBar;

namespace AhpCtrl;

public class FormToolsPanel : Form
{
	private IContainer components = null;

	private ToolStrip toolStrip1;

	private ToolStripButton MultiConnButton;

	private ToolStripButton ShowDelBtn;

	private ToolStripSeparator toolStripSeparator2;

	private ToolStripButton ShowCopyButton;

	private ToolStripButton ShowCutButton;

	private PanelEx panelEx1;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripButton HideEquivWidth;

	private ToolStripButton HideEquivHeigh;

	private ToolStripSeparator toolStripSeparator5;

	private ToolStripButton HideAlignTop;

	private ToolStripButton HideAlignBottom;

	private ToolStripButton HideAlignLeft;

	private ToolStripButton HideAlignRight;

	[MethodImpl(MethodImplOptions.NoInlining)]
    public FormToolsPanel()
	{
		InitializeComponent();
		// 布局（其资源文件不在）：工具条占满面板，窗体与工具条同大
		panelEx1.Dock = DockStyle.Fill;
		// Runs after InitializeComponent, so every button it receives already exists.
		MissingResourceTexts.ShowNames(this);
		// CanOverflow is false, so all 13 strip items must fit; sizing the client area to the
		// strip's preferred size keeps each button visible.
		ClientSize = toolStrip1.PreferredSize;
		TopMost = true;
	}

	/// <summary>
	/// Every click handler here only posts its message; nothing in this form reads or changes the
	/// selected items.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowMultiConnButton_Click(object sender, EventArgs e)
	{
		EventAgency.DoSendMessage(ToolPanelMessage.ConnectionAllSelectedItemToAItems);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowDelBtn_Click(object sender, EventArgs e)
	{
		EventAgency.DoSendMessage(ToolPanelMessage.DeleteAllSelectedItems);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowCopyButton_Click(object sender, EventArgs e)
	{
		EventAgency.DoSendMessage(ToolPanelMessage.CopySelectedItems);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowCutButton_Click(object sender, EventArgs e)
	{
		EventAgency.DoSendMessage(ToolPanelMessage.CutSelectedItems);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void HideEquivWidth_Click(object sender, EventArgs e)
	{
		EventAgency.DoSendMessage(ToolPanelMessage.SameWidth);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void HideEquivHeigh_Click(object sender, EventArgs e)
	{
		EventAgency.DoSendMessage(ToolPanelMessage.SameHeight);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void HideAlignTop_Click(object sender, EventArgs e)
	{
		EventAgency.DoSendMessage(ToolPanelMessage.AlignTop);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void HideAlignBottom_Click(object sender, EventArgs e)
	{
		EventAgency.DoSendMessage(ToolPanelMessage.AlignBottom);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void HideAlignLeft_Click(object sender, EventArgs e)
	{
		// Left and right alignment use the members AlighLeft and AlighRight exactly as
		// ToolPanelMessage names them.
		EventAgency.DoSendMessage(ToolPanelMessage.AlighLeft);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void HideAlignRight_Click(object sender, EventArgs e)
	{
		EventAgency.DoSendMessage(ToolPanelMessage.AlighRight);
	}

	/// <summary>
	/// Sets full opacity and takes focus; the paired leave handler makes no change.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnMouseEnterForm(object sender, EventArgs e)
	{
		Opacity = 1.0;
		Focus();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnMouseLeaveForm(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// The strip covers the form's client area, so mouse entry over it reaches this handler rather
	/// than the form's.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnMouseEnterToolStrip(object sender, EventArgs e)
	{
		Opacity = 1.0;
		Focus();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnMouseLeaveToolStrip(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button4_Click(object sender, EventArgs e)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Button2_Click(object sender, EventArgs e)
	{
		Opacity = 1.0;
		Focus();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ShowMultiConnButton()
	{
		// Enabled is toggled instead of Visible, so the strip's layout and the form size set in
		// the constructor stay the same.
		MultiConnButton.Enabled = true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void HideMultiConnButton()
	{
		MultiConnButton.Enabled = false;
	}

	/// <summary>
	/// The six position buttons are always switched as one group, both here and in
	/// HidePositionButton.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ShowPositionButton()
	{
		HideEquivWidth.Enabled = true;
		HideEquivHeigh.Enabled = true;
		HideAlignTop.Enabled = true;
		HideAlignBottom.Enabled = true;
		HideAlignLeft.Enabled = true;
		HideAlignRight.Enabled = true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void HidePositionButton()
	{
		HideEquivWidth.Enabled = false;
		HideEquivHeigh.Enabled = false;
		HideAlignTop.Enabled = false;
		HideAlignBottom.Enabled = false;
		HideAlignLeft.Enabled = false;
		HideAlignRight.Enabled = false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void Dispose(bool disposing)
	{
		// The components container is disposed only on an explicit Dispose call, not during
		// finalization; base.Dispose runs in both cases.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void InitializeComponent()
	{
		ComponentResourceManager val = new ComponentResourceManager(typeof(FormToolsPanel));
		toolStrip1 = new ToolStrip();
		MultiConnButton = new ToolStripButton();
		toolStripSeparator2 = new ToolStripSeparator();
		ShowDelBtn = new ToolStripButton();
		ShowCutButton = new ToolStripButton();
		ShowCopyButton = new ToolStripButton();
		toolStripSeparator1 = new ToolStripSeparator();
		HideEquivWidth = new ToolStripButton();
		HideEquivHeigh = new ToolStripButton();
		toolStripSeparator5 = new ToolStripSeparator();
		HideAlignTop = new ToolStripButton();
		HideAlignBottom = new ToolStripButton();
		HideAlignLeft = new ToolStripButton();
		HideAlignRight = new ToolStripButton();
		panelEx1 = new PanelEx();
		toolStrip1.SuspendLayout();
		panelEx1.SuspendLayout();
		SuspendLayout();
		toolStrip1.BackColor = Color.Transparent;
		toolStrip1.CanOverflow = false;
		val.ApplyResources(toolStrip1, "toolStrip1");
		toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
		toolStrip1.ImageScalingSize = new Size(32, 32);
		toolStrip1.Items.AddRange(new ToolStripItem[13]
		{
			MultiConnButton, toolStripSeparator2, ShowDelBtn, ShowCutButton, ShowCopyButton, toolStripSeparator1, HideEquivWidth, HideEquivHeigh, toolStripSeparator5,
			HideAlignTop, HideAlignBottom, HideAlignLeft, HideAlignRight
		});
		toolStrip1.Name = "toolStrip1";
		toolStrip1.MouseEnter += new EventHandler(OnMouseEnterToolStrip);
		toolStrip1.MouseLeave += new EventHandler(OnMouseLeaveToolStrip);
		MultiConnButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(MultiConnButton, "MultiConnButton");
		MultiConnButton.Name = "MultiConnButton";
		MultiConnButton.Click += new EventHandler(ShowMultiConnButton_Click);
		toolStripSeparator2.Name = "toolStripSeparator2";
		val.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
		ShowDelBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(ShowDelBtn, "ShowDelBtn");
		ShowDelBtn.Name = "ShowDelBtn";
		ShowDelBtn.Click += new EventHandler(ShowDelBtn_Click);
		ShowCutButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(ShowCutButton, "ShowCutButton");
		ShowCutButton.Name = "ShowCutButton";
		ShowCutButton.Click += new EventHandler(ShowCutButton_Click);
		ShowCopyButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(ShowCopyButton, "ShowCopyButton");
		ShowCopyButton.Name = "ShowCopyButton";
		ShowCopyButton.Click += new EventHandler(ShowCopyButton_Click);
		toolStripSeparator1.Name = "toolStripSeparator1";
		val.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
		HideEquivWidth.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(HideEquivWidth, "HideEquivWidth");
		HideEquivWidth.Name = "HideEquivWidth";
		HideEquivWidth.Click += new EventHandler(HideEquivWidth_Click);
		HideEquivHeigh.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(HideEquivHeigh, "HideEquivHeigh");
		HideEquivHeigh.Name = "HideEquivHeigh";
		HideEquivHeigh.Click += new EventHandler(HideEquivHeigh_Click);
		toolStripSeparator5.Name = "toolStripSeparator5";
		val.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
		HideAlignTop.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(HideAlignTop, "HideAlignTop");
		HideAlignTop.Name = "HideAlignTop";
		HideAlignTop.Click += new EventHandler(HideAlignTop_Click);
		HideAlignBottom.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(HideAlignBottom, "HideAlignBottom");
		HideAlignBottom.Name = "HideAlignBottom";
		HideAlignBottom.Click += new EventHandler(HideAlignBottom_Click);
		HideAlignLeft.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(HideAlignLeft, "HideAlignLeft");
		HideAlignLeft.Name = "HideAlignLeft";
		HideAlignLeft.Click += new EventHandler(HideAlignLeft_Click);
		HideAlignRight.DisplayStyle = ToolStripItemDisplayStyle.Image;
		val.ApplyResources(HideAlignRight, "HideAlignRight");
		HideAlignRight.Name = "HideAlignRight";
		HideAlignRight.Click += new EventHandler(HideAlignRight_Click);
		panelEx1.CanvasColor = SystemColors.Control;
		panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
		panelEx1.Controls.Add(toolStrip1);
		panelEx1.DisabledBackColor = Color.Empty;
		val.ApplyResources(panelEx1, "panelEx1");
		panelEx1.Name = "panelEx1";
		panelEx1.Style.Alignment = StringAlignment.Center;
		panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
		panelEx1.Style.Border = eBorderType.SingleLine;
		panelEx1.Style.BorderColor.Color = Color.FromArgb(64, 64, 64);
		panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
		panelEx1.Style.GradientAngle = 90;
		AutoScaleMode = AutoScaleMode.None;
		val.ApplyResources(this, "$this");
		AutoValidate = AutoValidate.EnableAllowFocusChange;
		BackColor = SystemColors.GradientActiveCaption;
		ControlBox = false;
		Controls.Add(panelEx1);
		FormBorderStyle = FormBorderStyle.None;
		Name = "FormToolsPanel";
		ShowInTaskbar = false;
		MouseEnter += new EventHandler(OnMouseEnterForm);
		MouseLeave += new EventHandler(OnMouseLeaveForm);
		toolStrip1.ResumeLayout(false);
		toolStrip1.PerformLayout();
		panelEx1.ResumeLayout(false);
		panelEx1.PerformLayout();
		ResumeLayout(false);
	}
}
