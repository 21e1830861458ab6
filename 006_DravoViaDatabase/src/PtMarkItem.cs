namespace DravoVia.Database
{
    /// <summary>
    /// Represents basic mark item data used in various mark operations.
    /// Contains the essential properties needed for mark identification and user field data.
    /// </summary>
    public class PtMarkItem
    {
        /// <summary>
        /// Gets or sets the mark number/identifier.
        /// </summary>
        public string Mark;

        /// <summary>
        /// Gets or sets the first user-defined field.
        /// </summary>
        public string UserCField4;

        /// <summary>
        /// Gets or sets the second user-defined field.
        /// </summary>
        public string UserCField5;

        /// <summary>
        /// Gets or sets the third user-defined field.
        /// </summary>
        public string UserCField6;

        /// <summary>
        /// Gets or sets the fourth user-defined field.
        /// </summary>
        public string UserCField7;

        /// <summary>
        /// Gets or sets the GUID of the job product this mark is associated with.
        /// </summary>
        public Guid JobProductGUID = Guid.Empty;
    }
}
