/*
 * License product types; None is the default (0) value.
 */
namespace DravoVia.API.Common.Models
{
    public enum eLicenseType
    { 
        None,

        QC,

        Laser,

        Scheduling,

        Erection,

        Design,

        UniversalIFC
    }
}
