/*
 * Username, password and role, assigned only through the constructor because all three setters are
 * private.
 */
namespace DravoVia.API.Common.Models
{
    public class TokenUser
    {
        public string Username { get; private set; }

        public string Password { get; private set; }

        public eRole Role { get; private set; }

        public TokenUser(string username, string password, eRole role)
        {
            Username = username;
            Password = password;
            Role = role;
        }
    }
}
