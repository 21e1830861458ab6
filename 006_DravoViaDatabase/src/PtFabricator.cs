/*
 * Stores a fabricator's identity, name, address-book keys and units as independent read/write
 * properties with no validation.
 */
namespace DravoVia.Database
{
    /// <summary>
    /// Fabricator from the Plant Track database
    /// </summary>
    public class PtFabricator
    {
        private Guid _guid;
        private long _id;
        private string _name;
        private long _addressBookId;
        private Guid _addressBookGuid;
        /// <summary>
        /// Units is free text; nothing here limits it to a set of values, so readers must handle
        /// any string, including null.
        /// </summary>
        private string _units;

        public Guid Guid { get => _guid; set => _guid = value; }
        public long Id { get => _id; set => _id = value; }
        public string Name { get => _name; set => _name = value; }
        public long AddressBookId { get => _addressBookId; set => _addressBookId = value; }
        public Guid AddressBookGuid { get => _addressBookGuid; set => _addressBookGuid = value; }
        public string Units { get => _units; set => _units = value; }
    }
}
