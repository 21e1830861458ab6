/*
 * Records one executed command with its time and optional custom data, linked to the record before
 * it through PreviousRecordGuid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.API.Common.Models
{
    public class UsageRecord
    {
        public UsageRecord()
        { 
        }

        [Key]
        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid PreviousRecordGuid { get; set; }

        public string CommandName { get; set; }

        public DateTime TimeExecuted { get; set; }

        public string CustomData { get; set; }

        public override string ToString()
        {
            // Prints the previous record's Guid and whether CustomData is non-empty, as in "<guid>
            // - True"; the record's own Guid and its command are left out.
            return $"{PreviousRecordGuid} - {(!string.IsNullOrEmpty(CustomData))}";
        }
    }
}
