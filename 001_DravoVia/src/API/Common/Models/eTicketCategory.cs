/*
 * Ticket kinds; an unset category defaults to Request.
 */
namespace DravoVia.API.Common.Models
{
    public enum eTicketCategory
    { 
        Request,

        Bug,

        Crash,

        SoftwareIssue
    }
}
