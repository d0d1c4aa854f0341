using System.Windows.Forms;

namespace MC_Server_Manager
{
    /// <summary>
    /// What BanForm.ShowDialog returns: the row to add to a ban list, or null when nothing is to
    /// be added.
    /// </summary>
    public class BanDialogResult
    {
        public BanDialogResult(ListViewItem item)
        {
            Item = item;
        }

        public ListViewItem Item { get; private set; }
    }
}
