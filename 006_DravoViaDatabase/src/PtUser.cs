namespace DravoVia.Database
{
    /// <summary>
    /// Represents an authenticated user context for tracking operations.
    /// Contains minimal user identification information for audit purposes.
    /// </summary>
    public class PtUser
    {
        /// <summary>
        /// Gets or sets the unique global identifier for this user.
        /// Used for database operations and audit tracking.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Gets or sets the user's display name.
        /// Used for audit trails and user identification in the system.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Initializes a new instance of the PtUser class.
        /// </summary>
        public PtUser() { }

        /// <summary>
        /// Initializes a new instance of the PtUser class with the specified name.
        /// </summary>
        /// <param name="name">The user's display name</param>
        public PtUser(string name)
        {
            Name = name;
        }
    }
}
