/*
 * The layout of the sensitivity dialog (its InitializeComponent is not in the repository): written from the fields
 * that FormSensitivityAnalyse.cs declares and the uses in FormSensitivityAnalyse.cs / FormSensitivityAnalyse.Calculation.cs.
 * Left: the elements whose weights can be analysed. Right, top to bottom: the weights of the chosen element
 * (sliders to drag), the resulting weights of the alternatives, the performance graphic, and the sensitivity
 * curves of one lower element (with the progress of their computation and the number of steps).
 * The texts of the captions are not in the repository: they stay empty.
 */
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using OblaNex;

namespace AhpCtrl
{
    public partial class FormSensitivityAnalyse
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new PanelEx();
            this.listViewElements = new ListViewEx();
            this.columnHeaderElement = new ColumnHeader();
            this.labelX1 = new LabelX();
            this.expandableSplitter1 = new ExpandableSplitter();
            this.panelEx2 = new PanelEx();
            this.panelEx3 = new PanelEx();
            this.multiSliderWeights = new MultiSlider2();
            this.labelElementName = new LabelX();
            this.labelX2 = new LabelX();
            this.expandableSplitter2 = new ExpandableSplitter();
            this.panelEx4 = new PanelEx();
            this.multiSliderResult = new MultiSlider2();
            this.labelX3 = new LabelX();
            this.expandableSplitter3 = new ExpandableSplitter();
            this.panelEx5 = new PanelEx();
            this.performanceGraphic = new PerformanceGraphic();
            this.expandableSplitter4 = new ExpandableSplitter();
            this.panelEx6 = new PanelEx();
            this.changeGraphic = new ChangeGraphic();
            this.panelProgress = new PanelEx();
            this.labelX5 = new LabelX();
            this.progressBar1 = new ProgressBarX();
            this.labelX6 = new LabelX();
            this.progressBar2 = new ProgressBarX();
            this.comboElement = new ComboBoxEx();
            this.labelX4 = new LabelX();
            this.comboChartType = new ComboBoxEx();
            this.comboItem1 = new ComboItem();
            this.comboItem2 = new ComboItem();
            this.comboItem3 = new ComboItem();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1: the elements
            // 
            this.panelEx1.Controls.Add(this.listViewElements);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Dock = DockStyle.Left;
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(200, 640);
            this.labelX1.Dock = DockStyle.Top;
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(200, 23);
            this.labelX1.Text = "";
            this.listViewElements.Columns.AddRange(new ColumnHeader[] { this.columnHeaderElement });
            this.listViewElements.Dock = DockStyle.Fill;
            this.listViewElements.FullRowSelect = true;
            this.listViewElements.HeaderStyle = ColumnHeaderStyle.None;
            this.listViewElements.HideSelection = false;
            this.listViewElements.MultiSelect = false;
            this.listViewElements.Name = "listViewElements";
            this.listViewElements.UseCompatibleStateImageBehavior = false;
            this.listViewElements.View = View.Details;
            this.listViewElements.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.listViewElements_ItemSelectionChanged);
            this.columnHeaderElement.Text = "";
            this.columnHeaderElement.Width = 190;
            this.expandableSplitter1.Dock = DockStyle.Left;
            this.expandableSplitter1.Name = "expandableSplitter1";
            // 
            // panelEx3: the weights of the chosen element
            // 
            this.panelEx3.Controls.Add(this.multiSliderWeights);
            this.panelEx3.Controls.Add(this.labelElementName);
            this.panelEx3.Controls.Add(this.labelX2);
            this.panelEx3.Dock = DockStyle.Top;
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(700, 160);
            this.labelX2.Dock = DockStyle.Top;
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(700, 23);
            this.labelX2.Text = "";
            this.labelElementName.Dock = DockStyle.Top;
            this.labelElementName.Name = "labelElementName";
            this.labelElementName.Size = new Size(700, 23);
            this.labelElementName.Text = "";
            this.multiSliderWeights.Dock = DockStyle.Fill;
            this.multiSliderWeights.Name = "multiSliderWeights";
            this.multiSliderWeights.OnValueChanged += new MultiSlider2.ValueChanged(this.multiSliderWeights_ValueChanged);
            this.expandableSplitter2.Dock = DockStyle.Top;
            this.expandableSplitter2.Name = "expandableSplitter2";
            // 
            // panelEx4: the weights of the alternatives
            // 
            this.panelEx4.Controls.Add(this.multiSliderResult);
            this.panelEx4.Controls.Add(this.labelX3);
            this.panelEx4.Dock = DockStyle.Top;
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(700, 140);
            this.labelX3.Dock = DockStyle.Top;
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(700, 23);
            this.labelX3.Text = "";
            this.multiSliderResult.Dock = DockStyle.Fill;
            this.multiSliderResult.Name = "multiSliderResult";
            this.expandableSplitter3.Dock = DockStyle.Top;
            this.expandableSplitter3.Name = "expandableSplitter3";
            // 
            // panelEx6: the sensitivity curves of one lower element
            // 
            this.comboElement.Dock = DockStyle.Top;
            this.comboElement.DisplayMember = "Text";
            this.comboElement.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboElement.Name = "comboElement";
            this.comboElement.SelectedIndexChanged += new System.EventHandler(this.comboElement_SelectedIndexChanged);
            this.comboItem1.Text = "10";
            this.comboItem2.Text = "50";
            this.comboItem3.Text = "100";
            this.comboChartType.Dock = DockStyle.Top;
            this.comboChartType.DisplayMember = "Text";
            this.comboChartType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboChartType.Items.AddRange(new object[] { this.comboItem1, this.comboItem2, this.comboItem3 });
            this.comboChartType.Name = "comboChartType";
            this.labelX4.Dock = DockStyle.Top;
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(400, 23);
            this.labelX4.Text = "";
            this.changeGraphic.Dock = DockStyle.Fill;
            this.changeGraphic.Name = "changeGraphic";
            this.labelX5.Dock = DockStyle.Top;
            this.labelX5.Name = "labelX5";
            this.labelX5.Text = "";
            this.progressBar1.Dock = DockStyle.Top;
            this.progressBar1.Name = "progressBar1";
            this.labelX6.Dock = DockStyle.Top;
            this.labelX6.Name = "labelX6";
            this.labelX6.Text = "";
            this.progressBar2.Dock = DockStyle.Top;
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.ProgressType = eProgressItemType.Marquee;
            this.panelProgress.Controls.Add(this.progressBar2);
            this.panelProgress.Controls.Add(this.labelX6);
            this.panelProgress.Controls.Add(this.progressBar1);
            this.panelProgress.Controls.Add(this.labelX5);
            this.panelProgress.Dock = DockStyle.Top;
            this.panelProgress.Name = "panelProgress";
            this.panelProgress.Size = new Size(400, 100);
            this.panelEx6.Controls.Add(this.changeGraphic);
            this.panelEx6.Controls.Add(this.panelProgress);
            this.panelEx6.Controls.Add(this.comboChartType);
            this.panelEx6.Controls.Add(this.labelX4);
            this.panelEx6.Controls.Add(this.comboElement);
            this.panelEx6.Dock = DockStyle.Right;
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new Size(400, 340);
            this.expandableSplitter4.Dock = DockStyle.Right;
            this.expandableSplitter4.Name = "expandableSplitter4";
            // 
            // panelEx5: the performance graphic and the curves
            // 
            this.performanceGraphic.Dock = DockStyle.Fill;
            this.performanceGraphic.Name = "performanceGraphic";
            this.panelEx5.Controls.Add(this.performanceGraphic);
            this.panelEx5.Controls.Add(this.expandableSplitter4);
            this.panelEx5.Controls.Add(this.panelEx6);
            this.panelEx5.Dock = DockStyle.Fill;
            this.panelEx5.Name = "panelEx5";
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.panelEx5);
            this.panelEx2.Controls.Add(this.expandableSplitter3);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Controls.Add(this.expandableSplitter2);
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Dock = DockStyle.Fill;
            this.panelEx2.Name = "panelEx2";
            // 
            // FormSensitivityAnalyse
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 640);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.MinimizeBox = false;
            this.Name = "FormSensitivityAnalyse";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.FormSensitivityAnalyse_FormClosing);
            this.Load += new System.EventHandler(this.FormSensitivityAnalyse_Load);
            this.panelProgress.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The graphics before any element is shown: no curves yet, no computation running.
        /// </summary>
        private void InitGraphics()
        {
            this.changeGraphic.Visible = false;
            this.panelProgress.Visible = false;
        }

        /// <summary>Hidden strings of the dialog: the part's one lookup (its table is not in the repository).</summary>
        private static string DecryptString(int id)
        {
            return (string)UWyDovr5bXRHrIbnRD.ryDx847dgleqPTHSjk.OY5soTcqVV(id);
        }
    }
}
