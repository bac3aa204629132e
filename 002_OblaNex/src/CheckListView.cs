/*
 * Intercepts the left-button double-click message in WndProc and handles it here, while every
 * other message still goes to the base ListView.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OblaNex
{
    public class CheckListView : ListView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        public CheckListView() : base()
        {
        }
        protected override void WndProc(ref Message m)
        {
            Point check;
            ListViewItem item;

            // On a double click, select the item under the cursor and raise
            // the DoubleClick event instead of letting the base toggle the check state.
            if (m.Msg == WM_LBUTTONDBLCLK)
            {
                // Cursor.Position is in screen coordinates, so it is converted to client
                // coordinates before GetItemAt can hit-test it.
                check = PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
                item = GetItemAt(check.X, check.Y);
                if (item != null)
                    item.Selected = true;
                // This is raised even when no item is under the cursor, so handlers may see an
                // unchanged selection.
                OnDoubleClick(new EventArgs());
                return;
            }

            base.WndProc(ref m);
        }
    }
}
