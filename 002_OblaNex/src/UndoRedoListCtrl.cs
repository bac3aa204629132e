/*
 * Shows a list of undo or redo steps that highlights every row from the top down to the row under
 * the pointer, shows how many steps that is in a counter label, and reports the clicked row to the
 * host. The host fills the list through Items, sets the caption and calls InitUndoRedoTimes to
 * reset. Mouse moves set mouseIndex, which the owner-draw handler reads to choose each row's
 * colours. A selection change hides the control, clears the hover state and raises
 * OnUndoRedoListSelected with the list box's SelectedIndex.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
namespace OblaNex
{
    /// <summary>
    /// List control that shows undo or redo items.
    /// </summary>
    public partial class UndoRedoListCtrl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label rcdLabel;
        private System.Windows.Forms.ListBox myListBox;
        private System.Windows.Forms.Label undoOrRedoLabel;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;

        #region Constructor And Destructor
        
        /// <summary>
        /// Constructor. 
        /// </summary>
        public UndoRedoListCtrl()
        {
            InitializeComponent();
            // 布局（其资源文件不在）：标题在上，列表占满，步数在下
            this.undoOrRedoLabel.Dock = DockStyle.Top;
            this.rcdLabel.Dock = DockStyle.Bottom;
            this.label2.Dock = DockStyle.Bottom;
            this.myListBox.Dock = DockStyle.Fill;
            this.myListBox.BringToFront();
        }

        /// <summary>
        /// Clean up any resource being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit Dispose, not when called
            // from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Item selected event
        /// <summary>
        /// Handler of the item selected event.
        /// </summary>
        public delegate void UndoRedoListSelected(object sender, UndoRedoListSelectedEventArgs e);

        /// <summary>
        /// The event fired while selected a item.
        /// </summary>
        [Browsable(true), Description("Occurs when the user selected a item."), Category("Behavior")]
        public event UndoRedoListSelected OnUndoRedoListSelected;

        /// <summary>
        /// Method to invoke event.
        /// </summary>
        /// <param name="index">The event param.</param>
        internal void FireSelectedChangedEvent(int index)
        {
            // With no subscribers the selection is dropped silently.
            if(OnUndoRedoListSelected != null)
            {
                OnUndoRedoListSelected(this, new UndoRedoListSelectedEventArgs(index));
            }
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UndoRedoListCtrl));
            this.rcdLabel = new System.Windows.Forms.Label();
            this.myListBox = new System.Windows.Forms.ListBox();
            this.undoOrRedoLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rcdLabel
            // 
            resources.ApplyResources(this.rcdLabel, "rcdLabel");
            this.rcdLabel.Name = "rcdLabel";
            // 
            // myListBox
            // 
            resources.ApplyResources(this.myListBox, "myListBox");
            this.myListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.myListBox.FormattingEnabled = true;
            this.myListBox.Name = "myListBox";
            this.myListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.myListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.myListBox_DrawItem);
            this.myListBox.SelectedIndexChanged += new System.EventHandler(this.myListBox_SelectedIndexChanged);
            this.myListBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.myListBox_MouseMove);
            // 
            // undoOrRedoLabel
            // 
            resources.ApplyResources(this.undoOrRedoLabel, "undoOrRedoLabel");
            this.undoOrRedoLabel.Name = "undoOrRedoLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // UndoRedoList Ctrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.undoOrRedoLabel);
            this.Controls.Add(this.rcdLabel);
            this.Controls.Add(this.myListBox);
            this.Name = "UndoRedoList Ctrl";
            this.Load += new System.EventHandler(this.UndoRedoListCtrl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Member Variables
        /// <summary>
        /// Data to be show in lists. 
        /// </summary>
        private ArrayList itemList;

        /// <summary>
        /// Save the last index under the mouse,
        /// so the list is only repainted when it changes.
        /// </summary>
        private int lastMouseIndex = -1;

        /// <summary>
        /// Save the current mouse index.
        /// </summary>
        private int mouseIndex = -1;
        #endregion

        #region Methods for client
        /// <summary>
        /// Item list.
        /// </summary>
        public ArrayList Items
        {
            get
            {
                return itemList;
            }
            set
            {
                // A null value is ignored, so the previous list and its rows stay in place.
                if(value == null)
                {
                    return;
                }
                // Rows must be cleared before the new reference is stored, because ClearItems only
                // clears when itemList is already set; on the first assignment it does nothing.
                this.ClearItems();
                // The caller's ArrayList is kept by reference. Count and the indexer follow later
                // changes to it, but the list box rows are copied only here.
                this.itemList = value;
                //Copy item to list box
                for(int i = 0; i < this.itemList.Count; i ++)
                {
                    // Each element is cast to string, so a non-string element throws
                    // InvalidCastException part way through filling.
                    this.myListBox.Items.Add((string)this.itemList[i]);
                }
            }
        }

        /// <summary>
        /// Get count of item.
        /// </summary>
        public int Count
        {
            get
            {
                if(this.itemList != null)
                {
                    return this.itemList.Count;
                }
                // Returns -1 rather than 0 when no list has ever been assigned, so callers can
                // tell "never set" from "empty".
                return -1;
            }
        }

        /// <summary>
        /// Clear data in list box.
        /// </summary>
        public void ClearItems()
        {
            //Because item list is reference type,
            //So when pass they, the list already be changed.
            //We only read that list, so here only clear list box's list.
            if(this.itemList != null)
            {
                this.myListBox.Items.Clear();
            }
        }

        /// <summary>
        /// Index to get Undo or Redo.
        /// </summary>
        public string this[int index]
        {
            get
            {
                // Any index at or past the end gives null instead of an exception.
                if(this.itemList == null || this.itemList.Count <= index)
                {
                    return null;
                }
                return (string)this.itemList[index];
            }
        }
        

        /// <summary>
        /// Get and set value of TextOfLabelUndoOrRedo.
        /// </summary>
        public string TextOfLabelUndoOrRedo
        {
            get
            {
                return this.undoOrRedoLabel.Text;
            }
            set
            {
                this.undoOrRedoLabel.Text = value;
            }
        }

        /// <summary>
        /// Initial times.
        /// </summary>
        public void InitUndoRedoTimes()
        {
            // Resetting both indexes to -1 makes every row compare greater than mouseIndex in the
            // draw handler, so the repaint shows no highlighted rows.
            this.rcdLabel.Text = "0";
            mouseIndex = -1;
            this.lastMouseIndex = -1;
            this.myListBox.Invalidate();
        }
        #endregion

        #region Event handler
        private void UndoRedoListCtrl_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Handler the MouseMove event in list box.
        /// </summary>
        private void myListBox_MouseMove(object sender, MouseEventArgs e)
        {
            // IndexFromPoint gives ListBox.NoMatches (-1) when the pointer is below the last row.
            int index = this.myListBox.IndexFromPoint(e.X, e.Y);
            this.mouseIndex = index;
            // Skipping unchanged indexes avoids repainting the whole list on every small pointer
            // move within one row.
            if(this.mouseIndex == this.lastMouseIndex)
            {
                return;
            }

            this.lastMouseIndex = this.mouseIndex;
            // The counter is the zero-based index plus one. For example, with the pointer over row
            // 2 it reads "3", because rows 0 to 2 would be applied; off the rows it reads "0".
            this.rcdLabel.Text = (this.mouseIndex + 1).ToString();
            this.myListBox.Invalidate();
        }

         /// <summary>
         /// Handler the select item been changed event.
         /// </summary>
         private void myListBox_SelectedIndexChanged(object sender, System.EventArgs e)
         {
             //Hide
             this.Visible = false;
             // Hover state is cleared before the host is notified, so the list starts
             // unhighlighted the next time it is shown.
             this.mouseIndex = -1;
             this.lastMouseIndex = -1;
             // The reported position is the list box's SelectedIndex, not mouseIndex.
             this.FireSelectedChangedEvent(this.myListBox.SelectedIndex);
         }

        private void myListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // An owner-drawn list box can ask to draw index -1, for example when it has no items,
            // so there is nothing to paint.
            if(e.Index < 0)
            {
                return;
            }
            //Arguments to paint items up to the mouse with a highlighted background.
            DrawItemEventArgs focusArgs = new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, e.ForeColor,
                    Color.LightYellow);
            //Selected item brush
            Brush myBrush = Brushes.Blue;
            // Rows above or at the pointer, index <= mouseIndex, get the LightYellow background
            // and blue text. For example, with mouseIndex 2, rows 0–2 are highlighted and row 3
            // onward is drawn normally.
            if(e.Index > this.mouseIndex)
            {
                //Items after the mouse keep the normal background and black text.
                e.DrawBackground();
                myBrush = Brushes.Black;
            }
            else
            {
                focusArgs.DrawBackground();
            }

            //Draw item text.
            e.Graphics.DrawString(this.myListBox.Items[e.Index].ToString(),
                e.Font, myBrush, ( RectangleF ) e.Bounds, StringFormat.GenericDefault);
        }
        #endregion

        /// <summary>
        /// Select event's params.
        /// </summary>
        public class UndoRedoListSelectedEventArgs : System.EventArgs 
        {
            /// <summary>
            /// Holds the position passed to FireSelectedChangedEvent. It is read-only after
            /// construction.
            /// </summary>
            private int selectedIndex;

            /// <summary>
            /// Constructor. 
            /// </summary>
            /// <param name="index">Selected index.</param>
            public UndoRedoListSelectedEventArgs(int index)
            {
                this.selectedIndex = index;
            }

            /// <summary>
            /// Selected index.
            /// </summary>
            public int SelectedIndex
            {
                get
                {
                    return this.selectedIndex;
                }
            }
        }
    }
}
