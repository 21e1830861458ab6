// Stand-in for the RestSharp.Serializers.NewtonsoftJson package (its RestSharp 106 build is not served):
// UseNewtonsoftJson makes a RestSharp 106 client write request bodies and read responses with Newtonsoft.Json.
using Newtonsoft.Json;
using RestSharp.Serialization;

namespace RestSharp.Serializers.NewtonsoftJson
{
    public static class RestClientExtensions
    {
        /// <summary>
        /// Sets Newtonsoft.Json as the client's JSON serializer; hands back the same client.
        /// </summary>
        public static T UseNewtonsoftJson<T>(this T client) where T : IRestClient
        {
            client.UseSerializer(() => new JsonNetSerializer());
            return client;
        }
    }

    public class JsonNetSerializer : IRestSerializer
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings();

        public string[] SupportedContentTypes { get; } =
        {
            "application/json", "text/json", "text/x-json", "text/javascript", "*+json"
        };

        public DataFormat DataFormat => DataFormat.Json;

        public string ContentType { get; set; } = "application/json";

        public string Serialize(object obj) => obj == null ? null : JsonConvert.SerializeObject(obj, Settings);

        public string Serialize(Parameter parameter) => Serialize(parameter.Value);

        public T Deserialize<T>(IRestResponse response)
        {
            if (string.IsNullOrEmpty(response.Content))
                return default;
            return JsonConvert.DeserializeObject<T>(response.Content, Settings);
        }
    }
}
