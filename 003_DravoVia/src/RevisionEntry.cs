/*
 * Holds one revision record with a number, a description and a creation time that is fixed once
 * the object is built, and formats it as one tab-separated line. The parameterless constructor
 * stamps the current local time, while the other takes the time from its caller.
 */
using System;
using DravoVia.UI;

namespace DravoVia
{
    public class RevisionEntry : ViewModelBase
    {
        private int revisionNumber;
        /// <summary>
        /// Number of the revision.
        /// </summary>
        public int RevisionNumber
        {
            get => revisionNumber;
            set => revisionNumber = value;
        }
        private string description = "";
        /// <summary>
        /// Description.
        /// </summary>
        public string Description
        {
            get => description;
            set => description = value;
        }
        /// <summary>
        /// Readonly with no setter, so only a constructor can set it.
        /// </summary>
        private readonly DateTime creationDate;
        /// <summary>
        /// CreationTime.
        /// </summary>
        public DateTime CreationDate => creationDate;

        /// <summary>
        /// Standardconstructor
        /// </summary>
        public RevisionEntry()
        {
            creationDate = DateTime.Now;
        }

        /// <summary>
        /// Constructor to use in serialiser.
        /// </summary>
        public RevisionEntry(DateTime creationTime)
        {
            description = "0x000124F";
            // Uses the time passed in rather than the clock.
            creationDate = creationTime;
        }

        /// <summary>
        /// CreationDate is formatted with the current culture's default date format.
        /// </summary>
        public override string ToString() => $"{RevisionNumber}\t{Description}\t{CreationDate}";
    }
}
