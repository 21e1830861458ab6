using DravoVia.API.Common.Helpers;

namespace DravoVia.API
{
    public static class Initialization
    {
        public static string Token = "";

        public static void Initialize(string token)
        {
            Token = token;
            try
            {
                Tickets.Initialize();
                UsageRecords.Initialize();
                Companies.Initialize();
                Licenses.Initialize();
                Activations.Initialize();
                
            }
            catch{}
        }
    }
}
