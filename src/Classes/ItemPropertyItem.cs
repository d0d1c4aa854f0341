namespace MC_Server_Manager.Classes
{
    /// <summary>
    /// One choice of an ItemProperty: the value written to the properties file, shown by its
    /// name, or by the value itself when it has none.
    /// </summary>
    public class ItemPropertyItem
    {
        private string _Name;

        public ItemPropertyItem(string value) : this(value, value)
        {
        }

        public ItemPropertyItem(string value, string name)
        {
            Value = value;
            _Name = name;
        }

        public string Value { get; private set; }

        public override string ToString()
        {
            return _Name;
        }
    }
}
