/*
 * Holds one ticket message image as a Base64 string.
 */
namespace DravoVia.API.Common.Models
{
    public class TicketMessageImage
    {
        public TicketMessageImage()
        { 
        }

        public string Base64 { get; set; }
    }
}
