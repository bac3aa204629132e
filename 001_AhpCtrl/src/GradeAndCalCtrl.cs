/*
 * Builds a result panel for a set of judge matrices and lets the user attach a weight to each
 * final result, showing the weighted total. When the control loads, the handler wired to Load
 * copies each qualifying entry of the matrices' final results into a hidden grid and into the
 * visible list, keeping the result object in the list item's Tag. When an in-place edit ends, the
 * handler recomputes the sum of stored value times entered weight and writes it to the label in
 * the bottom group box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DevComponents.DotNetBar;
using GlacialComponents.Controls;
using OblaNex;
using Common;

namespace AhpCtrl
{
    public class GradeAndCalCtrl : DevComponents.DotNetBar.Controls.SlidePanel
    {
    
        #region util

        private Document.Doc document;

        /// <summary>
        /// Supplies FinalResults, the list read when the rows are built on load.
        /// </summary>
        private CalRelative.JudgeMatrixs jms;

        private Netron.GraphLib.UI.GraphControl graphMain;

        /// <summary>
        /// When true, results whose ShapeID is 0 are listed too; otherwise they are skipped.
        /// </summary>
        private bool isGroup;

        #endregion

        #region property

        /// <summary>
        /// Stays at -1 until a caller sets it.
        /// </summary>
        private int licenseType = -1;
        public int LicenseType
        {
            set
            {
                licenseType = value;
            }
            get
            {
                return licenseType;
            }
        }

        /// <summary>
        /// Applied to the list's SelectionColor on load, replacing the designer's DarkBlue.
        /// </summary>
        private Color selectionBkgnd;
        public Color SelectionBkgnd
        {
            set
            {
                selectionBkgnd = value;
            }
            get
            {
                return selectionBkgnd;
            }
        }

        #endregion

        #region constructor

        public GradeAndCalCtrl(Netron.GraphLib.UI.GraphControl graphMain, Document.Doc doc, CalRelative.JudgeMatrixs jms, bool isGroup, Color selectionBkgnd)
        {
            InitializeComponent();

            this.graphMain = graphMain;

            document = doc;

            this.jms = jms;

            this.isGroup = isGroup;

            this.selectionBkgnd = selectionBkgnd;
        }

        #endregion

        /// <summary>
        /// Runs on the Load event rather than a button click, so both tables are filled once when
        /// the control is first shown. Each qualifying result adds a row holding its text, its
        /// value to three decimals and an empty weight cell, with the first two cells grey and the
        /// weight cell white.
        /// </summary>
        private void btnCalculate_Click(object sender, System.EventArgs e)
        {
            int i;
            for (i = 0; i < jms.FinalResults.Count; i++)
            {
                OblaNex.ResultItem item = (OblaNex.ResultItem)jms.FinalResults[i];
                if (item.ShapeID != 0 || this.isGroup)
                {
                    int row = dataGridInput.Rows.Add();
                    dataGridInput.Rows[row].Cells[0].Value = item.Text;
                    dataGridInput.Rows[row].Cells[1].Value = item.Value.ToString("0.000");
                    dataGridInput.Rows[row].Cells[2].Value = "";
                    dataGridInput.Rows[row].Cells[0].Style.BackColor = Color.LightGray;
                    dataGridInput.Rows[row].Cells[1].Style.BackColor = Color.LightGray;
                    dataGridInput.Rows[row].Cells[2].Style.BackColor = Color.White;
                }
            }
            // Puts the starting selection on the weight cell of the first grid row.
            dataGridInput.Rows[0].Cells[2].Selected = true;

            resultListBox.SelectionColor = selectionBkgnd;
            for (i = 0; i < jms.FinalResults.Count; i++)
            {
                OblaNex.ResultItem item = (OblaNex.ResultItem)jms.FinalResults[i];
                if (item.ShapeID != 0 || this.isGroup)
                {
                    // The Tag keeps the result object itself, so the total later reads the exact
                    // Value rather than the rounded text shown.
                    GLItem listItem = resultListBox.Items.Add(item.Text);
                    listItem.Tag = item;
                    listItem.SubItems[0].BackColor = Color.WhiteSmoke;
                    GLSubItem valueItem = listItem.SubItems.Add(item.Value.ToString("0.000"));
                    valueItem.Text = item.Value.ToString("0.000");
                    valueItem.BackColor = Color.WhiteSmoke;
                    GLSubItem weightItem = listItem.SubItems.Add("");
                    weightItem.Text = "";
                    weightItem.BackColor = Color.White;
                }
            }
            // Gives every column a text-box editor; the total reads only the weight column and the
            // Tag, so edits to the name or value text never change it.
            resultListBox.InplaceEditType = 1;
            for (i = 0; i < resultListBox.Columns.Count; i++)
            {
                resultListBox.Columns[i].ActivatedEmbeddedType = GLActivatedEmbeddedTypes.TextBox;
            }
        }

        private void dataGridInput_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private bool resultListBox_OnInplaceEditEnd(object sender, GlacialComponents.Controls.GlacialList.InplaceEditEndEventArgs e)
        {

            UpdateTotalValue();
            return false;
        }

        /// <summary>
        /// Sums Value times weight over all list rows. For values 0.4 and 0.6 with weights 5 and 3
        /// the total is 2.0 + 1.8 = 3.8, shown as "3.800". A blank weight counts as zero and its
        /// cell is reset to empty.
        /// </summary>
        private void UpdateTotalValue()
        {
            double itemTotal = 0, num0 = 0, num1 = 0;

            for (int i = 0; i < resultListBox.Items.Count; i++)
            {
                try
                {
                    if (resultListBox.Items[i].SubItems[1].Text != null)
                    {
                        if (resultListBox.Items[i].SubItems[2].Text != null)
                        {
                            num0 = ((OblaNex.ResultItem)resultListBox.Items[i].Tag).Value;
                            if ((resultListBox.Items[i].SubItems[2].Text.Trim()).Length > 0)
                            {
                                num1 = Common.CommonStaticCalc.Str2Double(resultListBox.Items[i].SubItems[2].Text.Trim());
                            }
                            else
                            {
                                resultListBox.Items[i].SubItems[2].Text = "";
                                num1 = 0;
                            }
                        }
                    }
                }
                catch
                {
                    MessageBoxEx.Show(GradeCalFailedMsg.InvalidateValueInputed,
                        MessageBoxCaption.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                itemTotal += num0 * num1;
            }

            nameLabelValue.Text = itemTotal.ToString("0.000");
        }

        /// <summary>
        /// 清理所用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on an explicit dispose are the designer components released; the base class is
            // disposed in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradeAndCalCtrl));
            GlacialComponents.Controls.GLColumn colIndex = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colValue = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colWeightValue = new GlacialComponents.Controls.GLColumn();
            this.nameLabelValue = new System.Windows.Forms.Label();
            this.groupBoxProgress = new System.Windows.Forms.GroupBox();
            this.dataGridInput = new System.Windows.Forms.DataGridView();
            this.ColOption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDegree = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.resultListBox = new GlacialComponents.Controls.GlacialList();
            this.groupBoxProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInput)).BeginInit();
            this.SuspendLayout();
            // 
            // nameLabelValue
            // 
            resources.ApplyResources(this.nameLabelValue, "nameLabelValue");
            this.nameLabelValue.Location = new System.Drawing.Point(16, 22);
            this.nameLabelValue.AutoSize = true;
            this.nameLabelValue.Text = "0.000";
            this.nameLabelValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.nameLabelValue.ForeColor = System.Drawing.Color.Black;
            this.nameLabelValue.Name = "nameLabelValue";
            // 
            // groupBoxProgress
            // 
            resources.ApplyResources(this.groupBoxProgress, "groupBoxProgress");
            this.groupBoxProgress.Location = new System.Drawing.Point(12, 318);
            this.groupBoxProgress.Size = new System.Drawing.Size(380, 50);
            this.groupBoxProgress.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxProgress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.groupBoxProgress.Controls.Add(this.nameLabelValue);
            this.groupBoxProgress.ForeColor = System.Drawing.Color.Black;
            this.groupBoxProgress.Name = "groupBoxProgress";
            this.groupBoxProgress.TabStop = false;
            // 
            // dataGridInput
            // 
            this.dataGridInput.AllowUserToAddRows = false;
            this.dataGridInput.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridInput, "dataGridInput");
            this.dataGridInput.Location = new System.Drawing.Point(12, 12);
            this.dataGridInput.Size = new System.Drawing.Size(380, 300);
            this.dataGridInput.Visible = false;
            this.dataGridInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColOption,
            this.ColDegree,
            this.ColWeight});
            this.dataGridInput.MultiSelect = false;
            this.dataGridInput.Name = "dataGridInput";
            this.dataGridInput.RowTemplate.Height = 23;
            this.dataGridInput.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridInput.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridInput_CellValueChanged);
            // 
            // ColOption
            // 
            resources.ApplyResources(this.ColOption, "ColOption");
            this.ColOption.Name = "ColOption";
            this.ColOption.ReadOnly = true;
            // 
            // ColDegree
            // 
            resources.ApplyResources(this.ColDegree, "ColDegree");
            this.ColDegree.Name = "ColDegree";
            this.ColDegree.ReadOnly = true;
            // 
            // ColWeight
            // 
            resources.ApplyResources(this.ColWeight, "ColWeight");
            this.ColWeight.Name = "ColWeight";
            this.ColWeight.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // resultListBox
            // 
            this.resultListBox.AllowColumnResize = true;
            this.resultListBox.AllowMultiselect = false;
            this.resultListBox.AlternateBackground = System.Drawing.Color.DarkGreen;
            this.resultListBox.AlternatingColors = false;
            resources.ApplyResources(this.resultListBox, "resultListBox");
            this.resultListBox.Location = new System.Drawing.Point(12, 12);
            this.resultListBox.Size = new System.Drawing.Size(380, 300);
            this.resultListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.resultListBox.AutoHeight = true;
            this.resultListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.resultListBox.BackgroundStretchToFit = true;
            // 
            // colIndex
            // 
            colIndex.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            colIndex.CheckBoxes = false;
            colIndex.ImageIndex = -1;
            colIndex.Name = "ColIndex";
            colIndex.NumericSort = false;
            colIndex.Text = "";
            colIndex.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            colIndex.Width = 188;
            // 
            // colValue
            // 
            colValue.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            colValue.CheckBoxes = false;
            colValue.ImageIndex = -1;
            colValue.Name = "ColValue";
            colValue.NumericSort = false;
            colValue.Text = "";
            colValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            colValue.Width = 91;
            // 
            // colWeightValue
            // 
            colWeightValue.ActivatedEmbeddedType = GlacialComponents.Controls.GLActivatedEmbeddedTypes.None;
            colWeightValue.CheckBoxes = false;
            colWeightValue.ImageIndex = -1;
            colWeightValue.Name = "ColWeightValue";
            colWeightValue.NumericSort = false;
            colWeightValue.Text = "";
            colWeightValue.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            colWeightValue.Width = 88;
            this.resultListBox.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            colIndex,
            colValue,
            colWeightValue});
            this.resultListBox.ControlStyle = GlacialComponents.Controls.GLControlStyles.XP;
            this.resultListBox.ForeColor = System.Drawing.Color.Black;
            this.resultListBox.FullRowSelect = false;
            this.resultListBox.GridColor = System.Drawing.Color.LightGray;
            this.resultListBox.GridLines = GlacialComponents.Controls.GLGridLines.gridBoth;
            this.resultListBox.GridLineStyle = GlacialComponents.Controls.GLGridLineStyles.gridSolid;
            this.resultListBox.GridTypes = GlacialComponents.Controls.GLGridTypes.gridOnExists;
            this.resultListBox.HeaderHeight = 22;
            this.resultListBox.HeaderVisible = true;
            this.resultListBox.HeaderWordWrap = false;
            this.resultListBox.HotColumnTracking = false;
            this.resultListBox.HotItemTracking = false;
            this.resultListBox.HotTrackingColor = System.Drawing.Color.LightGray;
            this.resultListBox.HoverEvents = false;
            this.resultListBox.HoverTime = 1;
            this.resultListBox.ImageList = null;
            this.resultListBox.InplaceEditType = 1;
            this.resultListBox.IsFuzzy = false;
            this.resultListBox.ItemHeight = 26;
            this.resultListBox.ItemWordWrap = false;
            this.resultListBox.Name = "resultListBox";
            this.resultListBox.Selectable = true;
            this.resultListBox.SelectedTextColor = System.Drawing.Color.White;
            this.resultListBox.SelectionColor = System.Drawing.Color.DarkBlue;
            this.resultListBox.ShowBorder = true;
            this.resultListBox.ShowFocusRect = false;
            this.resultListBox.SortType = GlacialComponents.Controls.SortTypes.None;
            this.resultListBox.SuperFlatHeaderColor = System.Drawing.Color.White;
            this.resultListBox.OnInplaceEditEnd += new GlacialComponents.Controls.GlacialList.InplaceEditEnd(this.resultListBox_OnInplaceEditEnd);
            // 
            // GradeAndCalCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.Size = new System.Drawing.Size(404, 380);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridInput);
            this.Controls.Add(this.resultListBox);
            this.Controls.Add(this.groupBoxProgress);
            this.DoubleBuffered = true;
            this.Name = "GradeAndCalCtrl";
            this.Load += new System.EventHandler(this.btnCalculate_Click);
            this.groupBoxProgress.ResumeLayout(false);
            this.groupBoxProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridInput)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Remains null unless the designer adds components, which is why Dispose checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label nameLabelValue;
        private System.Windows.Forms.GroupBox groupBoxProgress;
        private System.Windows.Forms.DataGridView dataGridInput;
        private DataGridViewTextBoxColumn ColOption;
        private DataGridViewTextBoxColumn ColDegree;
        private DataGridViewTextBoxColumn ColWeight;
        private GlacialList resultListBox;
   }
}
