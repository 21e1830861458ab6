using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.API.Common.Models
{
    public class Ticket
    {
        public Ticket()
        { 
        }

        [Key]
        public Guid Guid { get; set; } = Guid.NewGuid();

        public string CreatedBy { get; set; }

        public eTicketStatus Status { get; set; }

        public eTicketCategory Category { get; set; }

        public DateTime LastUpdated { get; set; } = DateTime.UtcNow;

        public DateTime CreatedAt { get; set; } = DateTime.UtcNow;

        public List<string> Communication { get; set; } = new List<string>();

        public int Priority { get; set; } = -1;
        
        public string AssignedTo { get; set; }
    }
}
