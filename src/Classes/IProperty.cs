namespace MC_Server_Manager.Classes
{
    /// <summary>
    /// This interface is used for deserializing the data within a server.properties
    /// file.
    /// </summary>
    public interface IProperty
    {
        /// <summary>
        /// Turns the held value back into text for the properties file.
        /// </summary>
        string Deserialize();

        object GetProperty();

        string GetPropertyName();

        /// <summary>
        /// Takes an untyped value; each implementation decides which types it accepts.
        /// </summary>
        void SetProperty(object value);
    }
}
