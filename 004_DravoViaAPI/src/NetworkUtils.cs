/*
 * Reports whether two URLs are reachable by sending a blocking GET to each one through a single
 * shared HttpClient. Any response counts as success, whatever its status code; only an exception,
 * such as a DNS failure or a timeout, gives false.
 */
using System.Net.Http;

namespace DravoVia.API
{
    public static class NetworkUtils
    {
        private static readonly HttpClient _httpClient = new HttpClient();

        /// <summary>
        /// Settings: the page that proves an internet connection, and the server's health page.
        /// </summary>
        public static string InternetUrl = "https://www.google.com";
        public static string ServerUrl = "https://apixceleray.azurewebsites.net/health";

        public static bool CanConnectToInternet()
        {
            try
            {
                using var response = _httpClient.GetAsync(InternetUrl).Result;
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
                using var response = _httpClient.GetAsync(ServerUrl).Result;
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
