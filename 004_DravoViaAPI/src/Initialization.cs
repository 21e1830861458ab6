namespace DravoVia.API
{
    public static class Initialization
    {
        public static string Token = "";

        /// <summary>
        /// Settings: the server's address for the activation service (Path), the ticket service (EndpointUrl), both
        /// ending with '/', and the gateway base of the usage records and companies (BaseUrl, without the '/').
        /// They are read when each service is first used.
        /// </summary>
        public static string Path = "https://api.xceleray.xyz/";
        public static string EndpointUrl = "https://api.xceleray.xyz/";
        public static string BaseUrl = "https://api.xceleray.xyz";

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
