namespace DravoVia.Database
{
    /// <summary>
    /// The client CyteRelCloudService uses: the server wraps each answer in {"result": ..., "success": ...}, so the
    /// object is read from the "result" part (JsonUtils.RemoveAbpFromJson) before it is deserialized.
    /// </summary>
    public class PtCloudClientFix : PtCloudClient
    {
        public PtCloudClientFix(string baseUrl, System.Net.Http.HttpClient httpClient) : base(httpClient)
        {
            BaseUrl = baseUrl;
        }

        protected override async System.Threading.Tasks.Task<ObjectResponseResult<T>> ReadObjectResponseAsync<T>(System.Net.Http.HttpResponseMessage response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Threading.CancellationToken cancellationToken)
        {
            if (response == null || response.Content == null)
            {
                return new ObjectResponseResult<T>(default(T), string.Empty);
            }

            var responseText = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
            try
            {
                var typedBody = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(JsonUtils.RemoveAbpFromJson(responseText), JsonSerializerSettings);
                return new ObjectResponseResult<T>(typedBody, responseText);
            }
            catch (Newtonsoft.Json.JsonException exception)
            {
                var message = "Could not deserialize the response body string as " + typeof(T).FullName + ".";
                throw new ApiException(message, (int)response.StatusCode, responseText, headers, exception);
            }
        }
    }
}
