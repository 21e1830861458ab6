using Microsoft.Data.SqlClient;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using System.Security.Principal;

namespace DravoVia.Database
{
    /// <summary>
    /// Represents a piece mark in the precast concrete system.
    /// Contains properties for identification, dimensions, volume, and weight calculations.
    /// </summary>
    public class PtMark
    {
        /// <summary>
        /// Gets or sets the unique global identifier for this mark.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Gets or sets the database ID for this mark.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the GUID of the job product this mark is assigned to.
        /// </summary>
        public Guid JobProductGuid { get; set; }

        /// <summary>
        /// Gets or sets the database ID of the job product this mark is assigned to.
        /// </summary>
        public long JobProductId { get; set; }

        /// <summary>
        /// Gets or sets the mark number/identifier.
        /// </summary>
        public string MarkNumber { get; set; }

        /// <summary>
        /// Gets or sets whether coordination is complete for this mark.
        /// </summary>
        public bool CoordinationComplete { get; set; }

        /// <summary>
        /// Gets or sets the GUID of the product definition.
        /// </summary>
        public Guid ProductGuid { get; set; }

        /// <summary>
        /// Gets or sets the database ID of the product definition.
        /// </summary>
        public long ProductId { get; set; }

        /// <summary>
        /// Gets or sets the product code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the file path for this mark's data.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets or sets the number of individual pieces for this mark.
        /// </summary>
        public int PieceCount { get; set; }

        /// <summary>
        /// Gets or sets the calculated length as a string.
        /// </summary>
        public string LengthStr { get; set; }

        /// <summary>
        /// Gets or sets the calculated width as a string.
        /// </summary>
        public string WidthStr { get; set; }

        /// <summary>
        /// Gets or sets the calculated volume for this mark.
        /// </summary>
        public double Volume { get; set; }

        /// <summary>
        /// Gets or sets the calculated weight for this mark.
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// Gets or sets the child mark ID.
        /// </summary>
        public long? ChildMarkId { get; set; }

        /// <summary>
        /// Gets or sets the PA set.
        /// </summary>
        public string PASet { get; set; }

        /// <summary>
        /// Gets or sets comprehensive mark data from PT system.
        /// </summary>
        public PTGetMarkDto PtGetMarkData { get; set; }
    }
}
