using System.Xml.Serialization;

namespace DravoVia.Database
{
    /// <summary>
    /// Represents a pour (batch of marks) in the precast concrete manufacturing process.
    /// A pour defines which marks are cast together on a specific bed in a given sequence.
    /// </summary>
    public class PtPour
    {
        /// <summary>
        /// Gets or sets the unique global identifier for this pour.
        /// </summary>
        public Guid Guid { get; set; }

        /// <summary>
        /// Gets or sets the database ID for this pour.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the GUID of the bed where this pour will be cast.
        /// </summary>
        public Guid BedGuid { get; set; }

        /// <summary>
        /// Gets or sets the database ID of the bed where this pour will be cast.
        /// </summary>
        public long BedId { get; set; }

        /// <summary>
        /// Gets or sets the GUID of the job containing this pour.
        /// </summary>
        public Guid JobGuid { get; set; }

        /// <summary>
        /// Gets or sets the database ID of the job containing this pour.
        /// </summary>
        public long JobId { get; set; }

        /// <summary>
        /// Gets or sets the sequential number of this pour within the job.
        /// Used to determine the order of pours on a bed.
        /// </summary>
        public int PourNo
        {
            get { return pourNo; }
            set { pourNo = value; }
        }
        private int pourNo = -1;

        /// <summary>
        /// Gets or sets the database ID of the pour type.
        /// </summary>
        public long PourTypeId { get; set; }

        /// <summary>
        /// Gets or sets the planned casting date for this pour.
        /// </summary>
        public DateTime PlanDate { get; set; }

        /// <summary>
        /// Gets or sets the list of marks in this pour.
        /// </summary>
        public List<PtMark> Marks
        {
            get { return marks; }
            set { marks = value; }
        }
        private List<PtMark> marks = new List<PtMark>();

        /// <summary>
        /// Gets or sets the job object referenced by this pour.
        /// </summary>
        public PtJob Job { get; set; }

        /// <summary>
        /// Gets or sets the bed object referenced by this pour.
        /// </summary>
        public PtBed Bed { get; set; }

        /// <summary>
        /// Gets or sets the GUID of the pour type definition.
        /// </summary>
        public Guid PourTypeGuid { get; set; }

        /// <summary>
        /// Gets or sets the friendly description of the pour type.
        /// </summary>
        public string PourTypeDescription { get; set; }

        /// <summary>
        /// Returns a string representation of the pour for debugging.
        /// </summary>
        /// <returns>String containing the mark numbers</returns>
        public override string ToString()
        {
            string retString = ": ";
            foreach (var m in Marks)
            {
                retString += $" {m.MarkNumber}";
            }
            return retString;
        }
    }
}
