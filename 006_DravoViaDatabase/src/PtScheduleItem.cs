namespace DravoVia.Database
{
    /// <summary>
    /// Represents a single schedule entry that combines basic information from multiple entities.
    /// This class provides a flattened view of the scheduling data for efficient processing.
    /// </summary>
    public class PtScheduleItem
    {
        /// <summary>
        /// Gets or sets the bed position along its length (float to support positions between marks).
        /// </summary>
        public float BedPosition { get; set; }

        /// <summary>
        /// Gets or sets the pour number of the mark (float to support double pour numbering like 1.1, 1.2).
        /// </summary>
        public float PourNumber { get; set; }

        /// <summary>
        /// Gets or sets the bed number where the casting occurs.
        /// </summary>
        public string BedNumber { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the mark number being cast.
        /// </summary>
        public string MarkNumber { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the GUID of the job for this schedule item.
        /// Used for expanded view filtering.
        /// </summary>
        public Guid JobGuid;

        /// <summary>
        /// Gets or sets the name of the plant where the job is located.
        /// </summary>
        public string PlantName { get; set; } = "";

        /// <summary>
        /// Gets or sets the product code for this mark.
        /// </summary>
        public string ProductCode { get; set; } = "";

        /// <summary>
        /// Gets or sets the casting date for this mark.
        /// </summary>
        public DateTime PlanDate { get; set; }

        /// <summary>
        /// Gets or sets whether this casting is a setup day activity.
        /// </summary>
        public bool IsSetupDay { get; set; } = false;

        /// <summary>
        /// Initializes a new instance of the PtScheduleItem class.
        /// </summary>
        public PtScheduleItem() { }

        /// <summary>
        /// Initializes a new instance of the PtScheduleItem class with basic schedule information.
        /// </summary>
        /// <param name="plantName">Name of the plant.</param>
        /// <param name="bedNumber">Bed number.</param>
        /// <param name="pourNumber">Pour number.</param>
        /// <param name="markNumber">Mark number.</param>
        public PtScheduleItem(string plantName, string bedNumber, float pourNumber, string markNumber)
        {
            PlantName = plantName;
            BedNumber = bedNumber;
            PourNumber = pourNumber;
            MarkNumber = markNumber;
        }

        /// <summary>
        /// Returns a string representation of the schedule item.
        /// </summary>
        public override string ToString()
        {
            return $"{PlantName} | {BedNumber} | {PourNumber} | {MarkNumber}";
        }
    }
}
