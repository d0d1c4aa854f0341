using System.Windows.Forms;

namespace UnFound.Controls
{
    /// <summary>
    /// A context menu that belongs to a drop-down button.
    /// </summary>
    public class DropDownMenu : ContextMenuStrip
    {
        public Button DropDownButton { get; set; }
    }
}
