/*
 * Holds a name, a config and a component, each starting as an empty string rather than null.
 * ToString returns only Name, so identifiers that differ only in config or component print alike.
 */
namespace DravoVia.Database
{
    public class SWIdentifier
    {
        private string _name = string.Empty;
        public string Name { get => _name; set => _name = value; }
        private string _config = string.Empty;
        public string Config { get => _config; set => _config = value; }
        private string _component = string.Empty;
        public string Component { get => _component; set => _component = value; }

        public override string ToString()
        {
            return Name;
        }
    }
}
