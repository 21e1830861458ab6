using System.Net.Http;

namespace DravoVia.API
{
    public static class NetworkUtils
    {
        private static readonly HttpClient _httpClient = new HttpClient();

        public static bool CanConnectToInternet()
        {
            try
            {
                using var response = _httpClient.GetAsync("https://www.google.com").Result;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool CanConnectToServer()
        {
            try
            {
                using var response = _httpClient.GetAsync("https://apixceleray.azurewebsites.net/health").Result;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
