/*
 * Edits a free-text setting in a text box. GetProperty returns the text unchanged, and SetProperty
 * shows value.ToString(), which also raises ValueChanged through the base class.
 */
using System.Windows.Forms;

namespace MC_Server_Manager.Controls
{
    /// <summary>
    /// A text setting, edited in a text box.
    /// </summary>
    public class StringProperty : PropertyControl
    {
        private TextBox textBox1 = new TextBox();

        public StringProperty(string key, string name) : base(key, name)
        {
            AddEditor(textBox1);
        }

        public override object GetProperty()
        {
            return textBox1.Text;
        }

        public override void SetProperty(object value)
        {
            textBox1.Text = value.ToString();
        }
    }
}
