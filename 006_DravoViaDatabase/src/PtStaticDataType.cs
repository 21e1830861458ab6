using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    /// <summary>
    /// Represents a static data type definition that defines the structure and metadata
    /// for a category of static data in the system.
    /// </summary>
    public class PtStaticDataType
    {
        /// <summary>
        /// Gets or sets the unique identifier for the static data type.
        /// Primary key.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets when this record was created.
        /// </summary>
        public DateTimeOffset CreationTime { get; set; }

        /// <summary>
        /// Gets or sets the ID of the user who created this record.
        /// </summary>
        public long? CreatorUserId { get; set; }

        /// <summary>
        /// Gets or sets when this record was last modified.
        /// </summary>
        public DateTimeOffset? LastModificationTime { get; set; }

        /// <summary>
        /// Gets or sets the ID of the user who last modified this record.
        /// </summary>
        public long? LastModifierUserId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this record is deleted.
        /// Supports soft delete functionality.
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the ID of the user who deleted this record.
        /// </summary>
        public long? DeleterUserId { get; set; }

        /// <summary>
        /// Gets or sets when this record was deleted.
        /// </summary>
        public DateTimeOffset? DeletionTime { get; set; }

        /// <summary>
        /// Gets or sets the tenant identifier for multi-tenancy support.
        /// </summary>
        public int TenantId { get; set; }

        /// <summary>
        /// Gets or sets the programmatic name of the static data type.
        /// Must be unique within the system.
        /// Maximum length: 128 characters.
        /// </summary>
        [Required]
        [StringLength(128)]
        public string TypeName { get; set; }

        /// <summary>
        /// Gets or sets the detailed description of the static data type
        /// and its intended usage.
        /// Maximum length: 512 characters.
        /// </summary>
        [StringLength(512)]
        public string TypeDescription { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ValueName.
        /// When set, the UI will display this name when prompting for ValueName.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ValueNameAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ValueDescription.
        /// When set, the UI will display this name when prompting for ValueDescription.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ValueDescriptionAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ExtraName.
        /// When set, the UI will display this name when prompting for ExtraName.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ExtraNameAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ExtraDescription.
        /// When set, the UI will display this name when prompting for ExtraDescription.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ExtraDescriptionAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ValueChar.
        /// When set, the UI will display this name when prompting for ValueChar.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ValueCharAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ValueInt.
        /// When set, the UI will display this name when prompting for ValueInt.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ValueIntAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ValueDecimal.
        /// When set, the UI will display this name when prompting for ValueDecimal.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ValueDecimalAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ExtraChar.
        /// When set, the UI will display this name when prompting for ExtraChar.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ExtraCharAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ExtraInt.
        /// When set, the UI will display this name when prompting for ExtraInt.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ExtraIntAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ExtraDecimal.
        /// When set, the UI will display this name when prompting for ExtraDecimal.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ExtraDecimalAlias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ExtraChar2.
        /// When set, the UI will display this name when prompting for ExtraChar2.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ExtraChar2Alias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ExtraInt2.
        /// When set, the UI will display this name when prompting for ExtraInt2.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ExtraInt2Alias { get; set; }

        /// <summary>
        /// Gets or sets the user-defined label for the override field ExtraDecimal2.
        /// When set, the UI will display this name when prompting for ExtraDecimal2.
        /// Maximum length: 128 characters.
        /// </summary>
        [StringLength(128)]
        public string ExtraDecimal2Alias { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this static data type is active and available for use.
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets a timestamp reflecting the last change to the content of a row.
        /// Used for change tracking.
        /// </summary>
        [ConcurrencyCheck]
        public long LastChanged { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this entity has audit information.
        /// Used for audit tracking.
        /// </summary>
        public bool HasAudits { get; set; }
    }
}
