/*
 * Company record holding a name, login credentials and a maintenance date, plus an expiry date
 * that is null when none is set; each new object gets a fresh GUID key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.API.Common.Models
{
    public class Company
    {
        public Company()
        { 
        }

        [Key]
        public Guid Guid { get; set; } = Guid.NewGuid();

        public string Name { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public DateTime MaintenanceDate { get; set; }

        public DateTime? ExpirationDate { get; set; }
    }
}
