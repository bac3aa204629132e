/*
 * Shows a modal dialog for picking a subset of the string IDs passed to the constructor, by moving
 * them between an available list on the left and a chosen list on the right. The load handler
 * fills the left list. The arrow buttons move either the highlighted items or all of them, and the
 * bulk moves rebuild both lists from the constructor's list. OK fills SelectedExpertIDs with the
 * whole input list when the checkbox is ticked, or with the right list's contents otherwise, for
 * the caller to read once the dialog returns OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace AhpCtrl
{
    public class FormGroupDetailSetting : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Caller's list, kept by reference; each entry is cast to string when listed, so it must
        /// hold strings only.
        /// </summary>
        private ArrayList expertIDs;
        /// <summary>
        /// Stays null until OK is clicked, so read it only after the dialog returns OK.
        /// </summary>
        private ArrayList selectedExpertIDs;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxShowAllExpert;
        private System.Windows.Forms.ListBox listBoxAllExpert;
        private System.Windows.Forms.ListBox listBoxSelectedExpert;
        private System.Windows.Forms.Button buttonSelectExpert;
        private System.Windows.Forms.Button buttonClearAllSelected;
        private System.Windows.Forms.Button buttonRemoveSelected;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.GroupBox groupBoxSelectExpert;

        public bool ShowAllExpert
        {
            get
            {
                return checkBoxShowAllExpert.Checked;
            }
        }

        public ArrayList ExpertIDs
        {
            get
            {
                return expertIDs;
            }
        }

        public ArrayList SelectedExpertIDs
        {
            get
            {
                return selectedExpertIDs;
            }
        }

        void FormGroupDetailSetting_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < expertIDs.Count; i ++)
                this.listBoxAllExpert.Items.Add((string)expertIDs[i]);
        }

        public FormGroupDetailSetting(ArrayList expertIDs)
        {
            InitializeComponent();

            this.expertIDs = expertIDs;
        }

        private void buttonSelectExpert_Click(object sender, EventArgs e)
        {
            // Copy the highlighted items across first, then drop from the left every item now on
            // the right. Removing inside the first loop would shift SelectedItems while it is
            // still being read. Items match by string equality.
            for (int i = 0; i < this.listBoxAllExpert.SelectedItems.Count; i++)
                this.listBoxSelectedExpert.Items.Add(this.listBoxAllExpert.SelectedItems[i].ToString());
            for (int i = 0; i < this.listBoxSelectedExpert.Items.Count; i++)
                this.listBoxAllExpert.Items.Remove(this.listBoxSelectedExpert.Items[i]);
        }

        //设定当前群组
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.checkBoxShowAllExpert.Checked)
            {
                // Shares the caller's list rather than copying it, so changes made by either side
                // show through.
                this.selectedExpertIDs = this.expertIDs;
            }
            else
            {
                // Created before the empty check, so a rejected OK still leaves an empty list
                // here.
                this.selectedExpertIDs = new ArrayList(this.listBoxSelectedExpert.Items.Count);
                if (this.listBoxSelectedExpert.Items.Count == 0)
                {
                    MessageBoxEx.Show(this, "required selected expert", "alert", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Returning without setting DialogResult keeps the dialog open.
                    return;
                }
                for (int i = 0; i < this.listBoxSelectedExpert.Items.Count; i++)
                    this.selectedExpertIDs.Add((string)this.listBoxSelectedExpert.Items[i]);
            }

            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancel closes the dialog through the button's DialogResult property, set in
        /// InitializeComponent.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxShowAllExpert_CheckedChanged(object sender, EventArgs e)
        {
            // A ticked checkbox makes OK ignore both lists, so they are disabled.
            this.groupBoxSelectExpert.Enabled = !this.checkBoxShowAllExpert.Checked;
        }

        private void buttonRemoveAll_Click(object sender, EventArgs e)
        {
            // Rebuilt from expertIDs instead of moving the items, so the right list comes back in
            // input order.
            this.listBoxAllExpert.Items.Clear();
            this.listBoxSelectedExpert.Items.Clear();
            for (int i = 0; i < this.expertIDs.Count; i++)
                this.listBoxSelectedExpert.Items.Add((string)this.expertIDs[i]);
        }

        private void buttonRemoveSelected_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.listBoxSelectedExpert.SelectedItems.Count; i++)
                this.listBoxAllExpert.Items.Add(this.listBoxSelectedExpert.SelectedItems[i].ToString());
            // Mirror of the select handler: add the items back to the left first, then strip from
            // the right anything now on the left.
            for (int i = 0; i < this.listBoxAllExpert.Items.Count; i++)
                this.listBoxSelectedExpert.Items.Remove(this.listBoxAllExpert.Items[i]);
        }

        private void buttonClearAllSelected_Click(object sender, EventArgs e)
        {
            // Restores the state right after load: every ID available, none chosen.
            this.listBoxAllExpert.Items.Clear();
            this.listBoxSelectedExpert.Items.Clear();
            for (int i = 0; i < this.expertIDs.Count; i++)
                this.listBoxAllExpert.Items.Add((string)this.expertIDs[i]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MultiSimple selection lets each click toggle one item. With ControlBox off, only OK or
        /// Cancel closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxShowAllExpert = new System.Windows.Forms.CheckBox();
            this.listBoxAllExpert = new System.Windows.Forms.ListBox();
            this.listBoxSelectedExpert = new System.Windows.Forms.ListBox();
            this.buttonSelectExpert = new System.Windows.Forms.Button();
            this.buttonClearAllSelected = new System.Windows.Forms.Button();
            this.buttonRemoveSelected = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.groupBoxSelectExpert = new System.Windows.Forms.GroupBox();
            this.groupBoxSelectExpert.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.White;
            this.buttonOK.ForeColor = System.Drawing.Color.Black;
            this.buttonOK.Location = new System.Drawing.Point(236, 300);
            this.buttonOK.Size = new System.Drawing.Size(80, 28);
            this.buttonOK.Text = "确定";
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.White;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.Color.Black;
            this.buttonCancel.Location = new System.Drawing.Point(326, 300);
            this.buttonCancel.Size = new System.Drawing.Size(80, 28);
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxShowAllExpert
            // 
            this.checkBoxShowAllExpert.Location = new System.Drawing.Point(12, 12);
            this.checkBoxShowAllExpert.Size = new System.Drawing.Size(200, 22);
            this.checkBoxShowAllExpert.Text = "显示全部专家";
            this.checkBoxShowAllExpert.BackColor = System.Drawing.Color.White;
            this.checkBoxShowAllExpert.Checked = true;
            this.checkBoxShowAllExpert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowAllExpert.ForeColor = System.Drawing.Color.Black;
            this.checkBoxShowAllExpert.Name = "checkBoxShowAllExpert";
            this.checkBoxShowAllExpert.UseVisualStyleBackColor = false;
            this.checkBoxShowAllExpert.CheckedChanged += new System.EventHandler(this.checkBoxShowAllExpert_CheckedChanged);
            // 
            // listBoxAllExpert
            // 
            this.listBoxAllExpert.BackColor = System.Drawing.Color.White;
            this.listBoxAllExpert.ForeColor = System.Drawing.Color.Black;
            this.listBoxAllExpert.FormattingEnabled = true;
            this.listBoxAllExpert.Location = new System.Drawing.Point(10, 44);
            this.listBoxAllExpert.Size = new System.Drawing.Size(150, 196);
            this.listBoxAllExpert.Name = "listBoxAllExpert";
            this.listBoxAllExpert.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            // 
            // listBoxSelectedExpert
            // 
            this.listBoxSelectedExpert.BackColor = System.Drawing.Color.White;
            this.listBoxSelectedExpert.ForeColor = System.Drawing.Color.Black;
            this.listBoxSelectedExpert.FormattingEnabled = true;
            this.listBoxSelectedExpert.Location = new System.Drawing.Point(240, 44);
            this.listBoxSelectedExpert.Size = new System.Drawing.Size(150, 196);
            this.listBoxSelectedExpert.Name = "listBoxSelectedExpert";
            this.listBoxSelectedExpert.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            // 
            // buttonSelectExpert
            // 
            this.buttonSelectExpert.BackColor = System.Drawing.Color.White;
            this.buttonSelectExpert.ForeColor = System.Drawing.Color.Black;
            this.buttonSelectExpert.Location = new System.Drawing.Point(166, 60);
            this.buttonSelectExpert.Size = new System.Drawing.Size(68, 26);
            this.buttonSelectExpert.Text = ">";
            this.buttonSelectExpert.Name = "buttonSelectExpert";
            this.buttonSelectExpert.UseVisualStyleBackColor = false;
            this.buttonSelectExpert.Click += new System.EventHandler(this.buttonSelectExpert_Click);
            // 
            // buttonClearAllSelected
            // 
            this.buttonClearAllSelected.BackColor = System.Drawing.Color.White;
            this.buttonClearAllSelected.ForeColor = System.Drawing.Color.Black;
            this.buttonClearAllSelected.Location = new System.Drawing.Point(166, 168);
            this.buttonClearAllSelected.Size = new System.Drawing.Size(68, 26);
            this.buttonClearAllSelected.Text = "<<";
            this.buttonClearAllSelected.Name = "buttonClearAllSelected";
            this.buttonClearAllSelected.UseVisualStyleBackColor = false;
            this.buttonClearAllSelected.Click += new System.EventHandler(this.buttonClearAllSelected_Click);
            // 
            // buttonRemoveSelected
            // 
            this.buttonRemoveSelected.BackColor = System.Drawing.Color.White;
            this.buttonRemoveSelected.ForeColor = System.Drawing.Color.Black;
            this.buttonRemoveSelected.Location = new System.Drawing.Point(166, 96);
            this.buttonRemoveSelected.Size = new System.Drawing.Size(68, 26);
            this.buttonRemoveSelected.Text = "<";
            this.buttonRemoveSelected.Name = "buttonRemoveSelected";
            this.buttonRemoveSelected.UseVisualStyleBackColor = false;
            this.buttonRemoveSelected.Click += new System.EventHandler(this.buttonRemoveSelected_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Size = new System.Drawing.Size(150, 18);
            this.label1.Text = "全部专家";
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(240, 22);
            this.label2.Size = new System.Drawing.Size(150, 18);
            this.label2.Text = "选中的专家";
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackColor = System.Drawing.Color.White;
            this.buttonRemoveAll.ForeColor = System.Drawing.Color.Black;
            this.buttonRemoveAll.Location = new System.Drawing.Point(166, 132);
            this.buttonRemoveAll.Size = new System.Drawing.Size(68, 26);
            this.buttonRemoveAll.Text = ">>";
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.UseVisualStyleBackColor = false;
            this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
            // 
            // groupBoxSelectExpert
            // 
            this.groupBoxSelectExpert.BackColor = System.Drawing.Color.White;
            this.groupBoxSelectExpert.Controls.Add(this.listBoxAllExpert);
            this.groupBoxSelectExpert.Controls.Add(this.listBoxSelectedExpert);
            this.groupBoxSelectExpert.Controls.Add(this.label2);
            this.groupBoxSelectExpert.Controls.Add(this.buttonSelectExpert);
            this.groupBoxSelectExpert.Controls.Add(this.label1);
            this.groupBoxSelectExpert.Controls.Add(this.buttonRemoveSelected);
            this.groupBoxSelectExpert.Controls.Add(this.buttonClearAllSelected);
            this.groupBoxSelectExpert.Controls.Add(this.buttonRemoveAll);
            this.groupBoxSelectExpert.Location = new System.Drawing.Point(12, 40);
            this.groupBoxSelectExpert.Size = new System.Drawing.Size(400, 250);
            this.groupBoxSelectExpert.Text = "选择专家";
            this.groupBoxSelectExpert.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSelectExpert.Name = "groupBoxSelectExpert";
            this.groupBoxSelectExpert.TabStop = false;
            // 
            // FormGroupDetailSetting
            // 
            this.ClientSize = new System.Drawing.Size(424, 340);
            this.Text = "群组设置";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxSelectExpert);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkBoxShowAllExpert);
            this.Controls.Add(this.buttonOK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGroupDetailSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormGroupDetailSetting_Load);
            this.groupBoxSelectExpert.ResumeLayout(false);
            this.groupBoxSelectExpert.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
