/*
 * Adds a header to one outgoing request, built from BearerPrefix followed by the stored
 * accessToken.
 */
using System.Net.Http;

namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        private string accessToken;

        private void PrepareRequest(HttpClient client, HttpRequestMessage request, string url)
        {
            request.Headers.TryAddWithoutValidation(agd.anns("", 31988), BearerPrefix + accessToken);
        } 
    }
}
