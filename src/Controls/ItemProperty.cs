using System.Windows.Forms;
using MC_Server_Manager.Classes;

namespace MC_Server_Manager.Controls
{
    /// <summary>
    /// A setting chosen from a drop-down of items, shown by their names and written as their
    /// values.
    /// </summary>
    public class ItemProperty : PropertyControl
    {
        private ComboBox comboBox1 = new ComboBox();

        public ItemProperty(string key, string name, ItemPropertyItem[] items, bool eligibleToBeForceEqual) : base(key, name)
        {
            // A forced setting must be one of the items; otherwise the user may type a value of
            // their own.
            comboBox1.DropDownStyle = eligibleToBeForceEqual ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            comboBox1.Items.AddRange(items);
            AddEditor(comboBox1);
        }

        public override object GetProperty()
        {
            foreach (ItemPropertyItem item in comboBox1.Items)
            {
                if (item.ToString() == comboBox1.Text)
                    return item.Value;
            }
            return comboBox1.Text;
        }

        public override void SetProperty(object value)
        {
            foreach (ItemPropertyItem item in comboBox1.Items)
            {
                if (item.Value == value.ToString())
                {
                    comboBox1.SelectedItem = item;
                    return;
                }
            }
            comboBox1.Text = value.ToString();
        }
    }
}
