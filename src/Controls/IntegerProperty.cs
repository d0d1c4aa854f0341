using System.Windows.Forms;

namespace MC_Server_Manager.Controls
{
    /// <summary>
    /// An integer setting, edited in a number box that keeps it within min..max when they are
    /// given, and within the range of int otherwise.
    /// </summary>
    public class IntegerProperty : PropertyControl
    {
        private NumericUpDown numericUpDown1 = new NumericUpDown();

        public IntegerProperty(string key, string name) : this(key, name, int.MinValue, int.MaxValue)
        {
        }

        public IntegerProperty(string key, string name, int min, int max) : base(key, name)
        {
            numericUpDown1.Minimum = min;
            numericUpDown1.Maximum = max;
            AddEditor(numericUpDown1);
        }

        public override object GetProperty()
        {
            return (int)numericUpDown1.Value;
        }

        public override void SetProperty(object value)
        {
            numericUpDown1.Value = int.Parse(value.ToString());
        }
    }
}
