using System.Collections.Generic;

namespace DravoVia.Database
{
    /// <summary>
    /// Represents a named property set
    /// </summary>
    public class SWPropertySet(string name)
    {
        /// <summary>
        /// Backing field for properties
        /// Dictionary [Property name] [Object = property value]
        /// </summary>
        private Dictionary<string, object> _Values = [];
        public Dictionary<string, object> Values => _Values;

        /// <summary>
        /// Property: Propery set name
        /// The name of the property set
        /// </summary>
        private string _PropertySetName = name;
        public string PropertySetName
        {
            get => _PropertySetName;
            set => _PropertySetName = value;
        }

        public override string ToString()
        {
            return PropertySetName;
        }
    }
}
