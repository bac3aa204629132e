using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZedGraph;

namespace OblaNex
{
	public class GroupItemExamGraph : UserControl
	{
		private IContainer components;
		private PanelEx dockSite2;
		private ZedGraphControl zedGraph1;

		public GroupItemExamGraph()
		{
			this.InitializeComponent();

			GraphPane pane = this.zedGraph1.GraphPane;
			pane.XAxis.MajorGrid.IsVisible = true;
			pane.XAxis.MinorGrid.IsVisible = false;
			pane.XAxis.Scale.MajorStep = 1.0;
			pane.XAxis.Scale.MinorStep = 1.0;

			pane.YAxis.Scale.FontSpec.FontColor = Color.Black;
			pane.YAxis.Title.FontSpec.FontColor = Color.Black;
			pane.YAxis.MajorTic.IsOpposite = false;
			pane.YAxis.MinorTic.IsOpposite = false;
			pane.YAxis.MajorGrid.IsZeroLine = false;
			pane.YAxis.Scale.MajorStep = 1.0;
			pane.YAxis.MajorGrid.IsVisible = true;
			pane.YAxis.Scale.Align = AlignP.Inside;
			pane.YAxis.Scale.Min = -7.0;
			pane.YAxis.Scale.Max = 9.0;
			pane.YAxis.Scale.TextLabels = new string[]
			{
				OblaNexConsts.essenceStr,
				OblaNexConsts.inventoryStr,
				OblaNexConsts.stockStr,
				OblaNexConsts.bookVoucherStatusStr,
				OblaNexConsts.separateCreateStr,
				OblaNexConsts.accountIsSubmitStr,
				OblaNexConsts.accountCheckStr,
				OblaNexConsts.accountPostStr,
				OblaNexConsts.accountIsCastSubmitStr,
				OblaNexConsts.formsIsSubmitStr,
				OblaNexConsts.formsCheckStr,
				OblaNexConsts.formsPostStr,
				OblaNexConsts.formsIsCastSubmitStr,
				OblaNexConsts.assistActiveQuerykerStr,
				OblaNexConsts.assistActiveFalseStr,
				OblaNexConsts.accountIsBillIncidenceStr,
				OblaNexConsts.formsIsBillIncidenceStr
			};
			pane.YAxis.Type = AxisType.Text;

			pane.Y2Axis.Scale.MajorStep = 1.0;
			pane.Y2Axis.IsVisible = true;
			pane.Y2Axis.Scale.Min = -7.0;
			pane.Y2Axis.Scale.Max = 9.0;
			pane.Y2Axis.Scale.TextLabels = new string[]
			{
				OblaNexConsts.essenceStr,
				OblaNexConsts.inventoryStr,
				OblaNexConsts.stockStr,
				OblaNexConsts.bookVoucherStatusStr,
				OblaNexConsts.separateCreateStr,
				OblaNexConsts.accountIsSubmitStr,
				OblaNexConsts.accountCheckStr,
				OblaNexConsts.accountPostStr,
				OblaNexConsts.accountIsCastSubmitStr,
				OblaNexConsts.formsIsSubmitStr,
				OblaNexConsts.formsCheckStr,
				OblaNexConsts.formsPostStr,
				OblaNexConsts.formsIsCastSubmitStr,
				OblaNexConsts.assistActiveQuerykerStr,
				OblaNexConsts.assistActiveFalseStr,
				OblaNexConsts.accountIsBillIncidenceStr,
				OblaNexConsts.formsIsBillIncidenceStr
			};
			pane.Y2Axis.Type = AxisType.Text;

			new OblaNexConsts();
		}

		private void GroupItemExamGraph_Load(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.dockSite2 = new PanelEx();
			this.zedGraph1 = new ZedGraphControl();
			this.dockSite2.SuspendLayout();
			this.SuspendLayout();

			this.dockSite2.CanvasColor = SystemColors.Control;
			this.dockSite2.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.dockSite2.Controls.Add(this.zedGraph1);
			this.dockSite2.Dock = DockStyle.Fill;
			this.dockSite2.Location = new Point(0, 0);
			this.dockSite2.Name = "dockSite2";
			this.dockSite2.Size = new Size(369, 348);
			this.dockSite2.Style.Alignment = StringAlignment.Center;
			this.dockSite2.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.dockSite2.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.dockSite2.Style.Border = eBorderType.SingleLine;
			this.dockSite2.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.dockSite2.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.dockSite2.Style.GradientAngle = 90;
			this.dockSite2.TabIndex = 0;
			this.dockSite2.Text = "dockSite2";

			this.zedGraph1.Dock = DockStyle.Fill;
			this.zedGraph1.Location = new Point(0, 0);
			this.zedGraph1.Name = "zedGraph1";
			this.zedGraph1.ScrollGrace = 0.0;
			this.zedGraph1.ScrollMaxX = 0.0;
			this.zedGraph1.ScrollMaxY = 0.0;
			this.zedGraph1.ScrollMaxY2 = 0.0;
			this.zedGraph1.ScrollMinX = 0.0;
			this.zedGraph1.ScrollMinY = 0.0;
			this.zedGraph1.ScrollMinY2 = 0.0;
			this.zedGraph1.Size = new Size(369, 348);
			this.zedGraph1.TabIndex = 0;

			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.dockSite2);
			this.Name = "TrialBalanceGraph";
			this.Size = new Size(369, 348);
			this.Load += new EventHandler(this.GroupItemExamGraph_Load);
			this.dockSite2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
