using System;
using MC_Server_Manager.Classes;

namespace MC_Server_Manager.Controls
{
    /// <summary>
    /// An ItemProperty whose items are plain integers, each shown as itself.
    /// </summary>
    public class ItemIntegerProperty : ItemProperty
    {
        public ItemIntegerProperty(string key, string name, string[] items, bool eligibleToBeForceEqual)
            : base(key, name, Array.ConvertAll(items, item => new ItemPropertyItem(item)), eligibleToBeForceEqual)
        {
        }
    }
}
