namespace MC_Server_Manager.Classes
{
    /// <summary>
    /// A bool setting of server.properties, held as an item of MainForm's checked list and shown
    /// by its display name.
    /// </summary>
    public class BoolItem
    {
        private string _Name;

        public BoolItem(string key, string name)
        {
            PropertyName = key;
            _Name = name;
        }

        public string PropertyName { get; private set; }

        public bool PropertyValue { get; set; }

        /// <summary>
        /// The whole line for the properties file, with the value in lower case.
        /// </summary>
        public string Deserialize()
        {
            return PropertyName + "=" + PropertyValue.ToString().ToLower();
        }

        public override string ToString()
        {
            return _Name;
        }
    }
}
