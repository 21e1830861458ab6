/*
 * Roles a token user can have; Client is the default (0).
 */
namespace DravoVia.API.Common.Models
{
    public enum eRole
    {
        Client,

        Admin
    }
}
