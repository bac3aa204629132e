namespace MatrixInputCtrls
{
    partial class DetailInput
    {
        /// <summary>
        /// 必需的设计器变量.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源.
        /// </summary>
        /// <param name="disposing">如果应释放托管资源, 为 true.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailInput));
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.compareScaleFuzzyCtrl = new OblaNex.CompareScaleFuzzyCtrl();
            this.compareScaleCtrl = new OblaNex.CompareScaleCtrl();
            this.SuspendLayout();
            // 
            // listView
            // 
            resources.ApplyResources(this.listView, "listView");
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView.FullRowSelect = true;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ShowItemToolTips = true;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listView1_ColumnWidthChanging);
            this.listView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView1_ItemSelectionChanged);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // compareScaleFuzzyCtrl
            // 
            this.compareScaleFuzzyCtrl.BackColor = System.Drawing.Color.White;
            this.compareScaleFuzzyCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.compareScaleFuzzyCtrl, "compareScaleFuzzyCtrl");
            this.compareScaleFuzzyCtrl.LowerValue = -2;
            this.compareScaleFuzzyCtrl.Name = "compareScaleFuzzyCtrl";
            this.compareScaleFuzzyCtrl.UpperValue = 9;
            this.compareScaleFuzzyCtrl.Value = 1;
            this.compareScaleFuzzyCtrl.OnValueChanged += new OblaNex.CompareScaleFuzzyCtrl.ValueChanged(this.compareScaleFuzzyCtrl1_OnValueChanged);
            // 
            // compareScaleCtrl
            // 
            this.compareScaleCtrl.BackColor = System.Drawing.Color.White;
            this.compareScaleCtrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.compareScaleCtrl, "compareScaleCtrl");
            this.compareScaleCtrl.Name = "compareScaleCtrl";
            this.compareScaleCtrl.Value = 1;
            this.compareScaleCtrl.OnValueChanged += new OblaNex.CompareScaleCtrl.ValueChanged(this.compareScaleCtrl_OnValueChanged);
            // 
            // DetailInput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.compareScaleCtrl);
            this.Controls.Add(this.compareScaleFuzzyCtrl);
            this.Controls.Add(this.listView);
            this.Name = "DetailInput";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private OblaNex.CompareScaleFuzzyCtrl compareScaleFuzzyCtrl;
        private OblaNex.CompareScaleCtrl compareScaleCtrl;
    }
}
