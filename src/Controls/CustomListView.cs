using System;
using System.Drawing;
using System.Windows.Forms;

namespace UnFound_Libraries.Controls
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    public class SubItemEventArgs : EventArgs
    {
        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            Item = item;
            SubItem = subItem;
        }

        public ListViewItem Item { get; private set; }

        public int SubItem { get; private set; }
    }

    /// <summary>
    /// A list view whose cells are edited in place: a click on a cell (a double click when
    /// DoubleClickActivation is set) raises SubItemClicked, and StartEditing lays an editor over
    /// the cell.
    /// </summary>
    public class CustomListView : ListView
    {
        #region Fields
        private Control _Editor;
        private ListViewItem _Item;
        private int _SubItem;
        #endregion

        public bool DoubleClickActivation { get; set; }

        public event SubItemEventHandler SubItemClicked;

        /// <summary>
        /// Shows the editor over the cell with the cell's text. Enter, or leaving the editor,
        /// writes its text into the cell; Escape keeps the old text. Either way the editor hides.
        /// </summary>
        public void StartEditing(Control editor, ListViewItem item, int subItem)
        {
            EndEditing(false);

            Rectangle bounds = item.SubItems[subItem].Bounds;
            // The first sub-item's bounds span the whole row.
            if (subItem == 0)
                bounds.Width = Columns[0].Width;
            bounds.Location = editor.Parent.PointToClient(PointToScreen(bounds.Location));

            _Editor = editor;
            _Item = item;
            _SubItem = subItem;
            editor.Bounds = bounds;
            editor.Text = item.SubItems[subItem].Text;
            editor.KeyPress += new KeyPressEventHandler(this.editor_KeyPress);
            editor.Leave += new EventHandler(this.editor_Leave);
            editor.Visible = true;
            editor.BringToFront();
            editor.Focus();
        }

        private void EndEditing(bool accept)
        {
            if (_Editor == null)
                return;
            Control editor = _Editor;
            _Editor = null;
            editor.KeyPress -= new KeyPressEventHandler(this.editor_KeyPress);
            editor.Leave -= new EventHandler(this.editor_Leave);
            if (accept)
                _Item.SubItems[_SubItem].Text = editor.Text;
            editor.Visible = false;
        }

        #region Events
        private void editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return || e.KeyChar == (char)Keys.Escape)
            {
                EndEditing(e.KeyChar == (char)Keys.Return);
                e.Handled = true;
                Focus();
            }
        }

        private void editor_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!DoubleClickActivation)
                OnSubItemClicked(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickActivation)
                OnSubItemClicked(e.Location);
        }

        private void OnSubItemClicked(Point location)
        {
            ListViewHitTestInfo hit = HitTest(location);
            if (hit.Item != null && hit.SubItem != null && SubItemClicked != null)
                SubItemClicked(this, new SubItemEventArgs(hit.Item, hit.Item.SubItems.IndexOf(hit.SubItem)));
        }
        #endregion
    }
}
