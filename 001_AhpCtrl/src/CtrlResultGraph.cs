/*
 * Shows a copy of the main evaluation graph with each node labelled by its score. The constructor
 * copies shapes and connections from the given canvas through the Doc, sets the toolbar caption,
 * and then writes scores onto the copied shapes. The shape whose ShapeID matches the first
 * top-layer item of the Doc gets the total score, shown only when showGoalValue is set. Every
 * other shape takes the score of the EvaScore with the same ShapeID. Redraw repeats that labelling
 * on the shapes already copied, and the toolbar buttons change zoom and grid visibility.
 */
using Netron.GraphLib;
using Netron.GraphLib.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using AhpCtrl.Document;
using DevComponents.DotNetBar;
using FuzzyComprehensiveEvaluation;
using FuzzyComprehensiveEvaluation.Model;

namespace AhpCtrl
{
    /// <summary>
    /// CtrlResultGraph
    /// </summary>
    public class CtrlResultGraph : UserControl
    {
        /// <summary>
        /// Kept for Redraw, which again needs TopLay[0] to find the goal shape.
        /// </summary>
        private Doc _mainDoc;

        /// <summary>
        /// Holds the most recent score list; it is assigned only while non-goal shapes are being
        /// labelled.
        /// </summary>
        private List<EvaScore> _ess;

        private IContainer components;
        private Bar bar1;
        private ButtonItem _inZoomin;
        private ButtonItem _inZoomout;
        private ButtonItem _inZoomdefault;
        private ButtonItem _inView;
        private Netron.GraphLib.UI.GraphControl GraphControl;
        private LabelItem labelItem1;

        /// <summary>
        /// CtrlResultGraph
        /// </summary>
        public CtrlResultGraph(Doc mainDoc, Netron.GraphLib.UI.GraphControl graphMain, string name,
            List<EvaScore> ess, double totalScore, bool showGoalValue)
        {
            InitializeComponent();
            this._mainDoc = mainDoc;
            
            try
            {
                // A failed copy is only reported, so construction goes on and labels whatever
                // shapes did get copied.
                mainDoc.CopyGraphicShapesAndConns(graphMain, GraphControl, showGoalValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            if (name != null)
            {
                // "#,0.000" gives three decimals with group separators, e.g. 1234.5 becomes
                // "1,234.500".
                labelItem1.Text = "直方图—" + name + ",综合评价值为：" + 
                    totalScore.ToString("#,0.000");
                labelItem1.Visible = true;
            }
            else
            {
                labelItem1.Visible = false;
            }
            foreach (Shape shape in GraphControl.Shapes)
            {
                // TopLay must hold at least one item, or this index throws for the first shape.
                if (shape.ShapeID == ((LayItem)_mainDoc.TopLay[0]).ShapeID)
                {
                    if (showGoalValue)
                    {
                        shape.WeightText = totalScore.ToString("#,0.000");
                        shape.IsShowWeight = true;
                    }
                    else
                    {
                        shape.WeightText = "";
                        shape.IsShowWeight = false;
                    }
                }
                else
                {
                    _ess = ess;
                    // The first EvaScore with a matching ShapeID is used, and a shape with no
                    // match keeps its earlier WeightText.
                    foreach (var es in ess)
                    {
                        if (shape.ShapeID == es.ShapeID)
                        {
                            shape.WeightText = es.Score.ToString("#,0.000");
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Relabels the shapes copied by the constructor with new scores and does not copy the
        /// graph again.
        /// </summary>
        public void Redraw(string name, List<EvaScore> ess, double totalScore, bool showGoalValue)
        {
            if (name != null)
            {
                labelItem1.Text =  "直方图—" + name + ",综合评价值为：" +
                                                  totalScore.ToString("#,0.000");
                labelItem1.Visible = true;
                // The bar is refreshed so the new caption is painted at once.
                bar1.Refresh();
            }
            else
            {
                labelItem1.Visible = false;
            }
            
            foreach (Shape shape in GraphControl.Shapes)
            {
                if (shape.ShapeID == ((LayItem)_mainDoc.TopLay[0]).ShapeID)
                {
                    if (showGoalValue)
                    {
                        shape.WeightText = totalScore.ToString("#,0.000");
                        shape.IsShowWeight = true;
                    }
                    else
                    {
                        shape.WeightText = "";
                        shape.IsShowWeight = false;
                    }
                    // Each changed shape is invalidated so its new weight text is repainted.
                    shape.Invalidate();
                }
                else
                {
                    _ess = ess;
                    foreach (var es in ess)
                    {
                        if (shape.ShapeID == es.ShapeID)
                        {
                            shape.WeightText = es.Score.ToString("#,0.000");
                            shape.Invalidate();
                            break;
                        }
                    }
                }
            }
            // Passing true also invalidates child controls, so the whole canvas repaints.
            GraphControl.Invalidate(true);
        }

        private void buttonXOut_Click(object sender, EventArgs e)
        {
            // The limit is checked before the 0.2 step is added, so zoom can end a little above 3,
            // e.g. 2.9 becomes 3.1.
            if (GraphControl.Zoom < 3)
            {
                GraphControl.Zoom = GraphControl.Zoom + (float)0.2;
            }
            
        }

        private void _inZoomout_Click(object sender, EventArgs e)
        {
            // The check comes before the 0.1 step is taken, so zoom stops near 0.3 and may land
            // one step lower through float rounding.
            if (GraphControl.Zoom > (float)0.3)
            {
                GraphControl.Zoom = GraphControl.Zoom - (float)0.1;
            }
        }

        private void _inZoomdefault_Click(object sender, EventArgs e)
        {
            GraphControl.Zoom = (float)1;
        }

        private void _inView_Click(object sender, EventArgs e)
        {
            // Bound to CheckedChanged; AutoCheckOnClick flips Checked on each click, so the grid
            // follows the button state.
            GraphControl.ShowGrid = _inView.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A missing resource yields null, so the button shows text only.
        /// </summary>
        private static System.Drawing.Image GetImage(System.ComponentModel.ComponentResourceManager resources, string name)
        {
            try
            {
                return (System.Drawing.Image)resources.GetObject(name);
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                return null; // the control's .resx is not in the repository: no icon
            }
        }

        /// <summary>
        /// The canvas lets shapes be moved but not added or deleted, and no connections can be
        /// added. The Fill-docked canvas is added before the Top-docked bar, so the bar keeps its
        /// strip and the canvas fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlResultGraph));
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this._inZoomin = new DevComponents.DotNetBar.ButtonItem();
            this._inZoomout = new DevComponents.DotNetBar.ButtonItem();
            this._inZoomdefault = new DevComponents.DotNetBar.ButtonItem();
            this._inView = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.GraphControl = new Netron.GraphLib.UI.GraphControl();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.BackColor = System.Drawing.Color.White;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.bar1.ForeColor = System.Drawing.Color.Black;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this._inZoomin,
            this._inZoomout,
            this._inZoomdefault,
            this._inView,
            this.labelItem1});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(853, 25);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeMobile2014;
            this.bar1.TabIndex = 2;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // _inZoomin
            // 
            this._inZoomin.Image = GetImage(resources, "_inZoomin.Image");
            this._inZoomin.Name = "_inZoomin";
            this._inZoomin.Text = "放大";
            this._inZoomin.Tooltip = "放大";
            this._inZoomin.Click += new System.EventHandler(this.buttonXOut_Click);
            // 
            // _inZoomout
            // 
            this._inZoomout.Image = GetImage(resources, "_inZoomout.Image");
            this._inZoomout.Name = "_inZoomout";
            this._inZoomout.Text = "缩小";
            this._inZoomout.Tooltip = "缩小";
            this._inZoomout.Click += new System.EventHandler(this._inZoomout_Click);
            // 
            // _inZoomdefault
            // 
            this._inZoomdefault.Image = GetImage(resources, "_inZoomdefault.Image");
            this._inZoomdefault.Name = "_inZoomdefault";
            this._inZoomdefault.Text = "原始大小";
            this._inZoomdefault.Tooltip = "原始大小";
            this._inZoomdefault.Click += new System.EventHandler(this._inZoomdefault_Click);
            // 
            // _inView
            // 
            this._inView.AutoCheckOnClick = true;
            this._inView.Checked = true;
            this._inView.Image = GetImage(resources, "_inView.Image");
            this._inView.Name = "_inView";
            this._inView.Text = "网格";
            this._inView.Tooltip = "显示网格";
            this._inView.CheckedChanged += new System.EventHandler(this._inView_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelItem1.FontBold = true;
            this.labelItem1.ForeColor = System.Drawing.Color.Blue;
            this.labelItem1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "labelItem1";
            // 
            // GraphControl
            // 
            this.GraphControl.AddShapeType = -1;
            this.GraphControl.AllowAddConnection = false;
            this.GraphControl.AllowAddShape = false;
            this.GraphControl.AllowDeleteShape = false;
            this.GraphControl.AllowDrop = true;
            this.GraphControl.AllowMoveShape = true;
            this.GraphControl.AutomataPulse = 10;
            this.GraphControl.AutoScroll = true;
            this.GraphControl.BackgroundColor = System.Drawing.Color.White;
            this.GraphControl.BackgroundImagePath = null;
            this.GraphControl.BackgroundType = Netron.GraphLib.CanvasBackgroundType.FlatColor;
            this.GraphControl.ConnectionsForMultiConn = null;
            this.GraphControl.DefaultConnectionEnd = Netron.GraphLib.ConnectionEnd.BothFilledArrow;
            this.GraphControl.DefaultConnectionPath = "Default";
            this.GraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphControl.DoTrack = false;
            this.GraphControl.EnableContextMenu = false;
            this.GraphControl.EnableLayout = false;
            this.GraphControl.EnableToolTip = true;
            this.GraphControl.FileName = null;
            this.GraphControl.ForeColor = System.Drawing.Color.Black;
            this.GraphControl.GradientBottom = System.Drawing.Color.White;
            this.GraphControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.GraphControl.GradientTop = System.Drawing.Color.LightSteelBlue;
            this.GraphControl.GraphLayoutAlgorithm = Netron.GraphLib.GraphLayoutAlgorithms.Tree;
            this.GraphControl.GridSize = 35;
            this.GraphControl.Location = new System.Drawing.Point(0, 25);
            this.GraphControl.Name = "GraphControl";
            this.GraphControl.RestrictToCanvas = true;
            this.GraphControl.ShowAutomataController = false;
            this.GraphControl.ShowGrid = true;
            this.GraphControl.Size = new System.Drawing.Size(853, 605);
            this.GraphControl.Snap = false;
            this.GraphControl.TabIndex = 3;
            this.GraphControl.Text = "GraphControl";
            this.GraphControl.Zoom = 1F;
            // 
            // CtrlResultGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GraphControl);
            this.Controls.Add(this.bar1);
            this.Name = "CtrlResultGraph";
            this.Size = new System.Drawing.Size(853, 630);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
