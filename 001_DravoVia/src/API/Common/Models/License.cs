/*
 * License record holding a product type, a seat count and the owning company's Guid; each new
 * object gets a fresh GUID key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DravoVia.API.Common.Models
{
    public class License
    {
        public License()
        { 
        }

        [Key]
        public Guid Guid { get; set; } = Guid.NewGuid();

        public eLicenseType Type { get; set; }

        public int Seats { get; set; }

        public Guid CompanyGuid { get; set; }
    }
}
