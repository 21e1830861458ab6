/*
 * Records one activation of a license, tying LicenseGuid and an instance number to a user, a
 * computer and an expiry date; each new object gets a fresh GUID key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.API.Common.Models
{
    public class Activation
    {
        public Activation()
        { 
        }

        [Key]
        public Guid Guid { get; set; } = Guid.NewGuid();

        public Guid LicenseGuid { get; set; }

        public int InstanceId { get; set; }

        public DateTime ExpirationDate { get; set; }

        public string Username { get; set; }

        public string ComputerName { get; set; }
    }
}
