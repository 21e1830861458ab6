/*
 * Ticket states whose display text GetDescription reads; ANSWERED has no Description, so its name
 * is shown.
 */
using System.ComponentModel;

namespace DravoVia.API.Common.Models
{
    public enum eTicketStatus
    { 
        [Description("Open")]
        Open,

        [Description("Closed")]
        Closed,

        [Description("being Investigated")]
        Investigating,

        [Description("in Development")]
        InDevelopment,

        ANSWERED
    }
}
