using System.ComponentModel.DataAnnotations;

namespace DravoVia.Database
{
    /// <summary>
    /// Represents a static data value entity within the precast concrete management system.
    /// This class defines the structure for storing predefined static data values including names, descriptions, and various data types.
    /// </summary>
    public class PtStaticDataValue
    {
        /// <summary>
        /// Gets or sets the unique identifier for the static data value.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the global unique identifier for the static data type.
        /// This links to the parent static data type that defines the category of this value.
        /// </summary>
        public Guid StaticDataTypeGuid { get; set; }

        /// <summary>
        /// Gets or sets the database identifier for the static data type.
        /// This links to the parent static data type that defines the category of this value.
        /// </summary>
        public long StaticDataTypeId { get; set; }

        /// <summary>
        /// Gets or sets the global unique identifier for this static data value instance.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Gets or sets the name/code of the static value.
        /// This is typically a short identifier or code used to reference the value.
        /// Maximum length is 64 characters.
        /// </summary>
        [Required]
        [StringLength(64)]
        public string? ValueName { get; set; }

        /// <summary>
        /// Gets or sets the description of the static value.
        /// This provides a human-readable description of what this value represents.
        /// Maximum length is 512 characters.
        /// </summary>
        [StringLength(512)]
        public string? ValueDescription { get; set; }

        /// <summary>
        /// Gets or sets the character data associated with this static value.
        /// This can store string-based configuration or metadata associated with the value.
        /// Maximum length is 64 characters.
        /// </summary>
        [StringLength(64)]
        public string? ValueChar { get; set; }

        /// <summary>
        /// Gets or sets the integer data associated with this static value.
        /// This can store numeric configuration or metadata as an integer.
        /// </summary>
        public int? ValueInt { get; set; }

        /// <summary>
        /// Gets or sets the decimal data associated with this static value.
        /// This can store numeric configuration or metadata as a decimal/double.
        /// </summary>
        public double? ValueDecimal { get; set; }

        /// <summary>
        /// Gets or sets an additional name/code for supplementary identification.
        /// This provides an alternative or secondary identifier for the value.
        /// Maximum length is 64 characters.
        /// </summary>
        [StringLength(64)]
        public string? ExtraName { get; set; }

        /// <summary>
        /// Gets or sets an additional description for supplementary information.
        /// This provides extended descriptive information about the value.
        /// Maximum length is 512 characters.
        /// </summary>
        [StringLength(512)]
        public string? ExtraDescription { get; set; }

        /// <summary>
        /// Gets or sets additional character data associated with this static value.
        /// This can store supplementary string-based configuration or metadata.
        /// Maximum length is 64 characters.
        /// </summary>
        [StringLength(64)]
        public string? ExtraChar { get; set; }

        /// <summary>
        /// Gets or sets additional integer data associated with this static value.
        /// This can store supplementary numeric configuration or metadata as an integer.
        /// </summary>
        public int? ExtraInt { get; set; }

        /// <summary>
        /// Gets or sets additional decimal data associated with this static value.
        /// This can store supplementary numeric configuration or metadata as a decimal/double.
        /// </summary>
        public double? ExtraDecimal { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this static value is active.
        /// When true, this value is available for use in the system.
        /// When false, this value is considered inactive or disabled.
        /// </summary>
        public bool? Active { get; set; }

        /// <summary>
        /// Returns a string representation of the static data value.
        /// </summary>
        /// <returns>A formatted string containing the ID and description of this static data value.</returns>
        public override string ToString()
        {
            return "{ ID = " + this.Id.ToString() + ", Description = " + ValueDescription + " }";
        }
    }
}
