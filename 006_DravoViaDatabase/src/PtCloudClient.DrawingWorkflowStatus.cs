
/*
 * Sends two HTTP calls to api/Xeleracore paths through the shared _httpClient. Each method builds
 * its own request, sends it, and turns the response into either a typed result or an ApiException.
 * UpdateDrawingWorkflowStatusAsync sends a PUT with a JSON body serialized using _settings.
 * TestingEndpointForDocAsync sends a GET with each non-null argument placed in the query string.
 * Both join _baseUrl to a fixed path, merge response and content headers into one dictionary,
 * accept only status 200, and pass deserialization to ReadObjectResponseAsync.
 */
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<PTUpdateDrawingWorkflowStatusInputDto> UpdateDrawingWorkflowStatusAsync(PTUpdateDrawingWorkflowStatusInputDto body, global::System.Threading.CancellationToken cancellationToken)
        {
            // The result comes from four steps: serialize body into the request, build the URL,
            // send and wait only for headers, then either deserialize a 200 response into
            // PTUpdateDrawingWorkflowStatusInputDto or throw ApiException with the status, body
            // text and headers.
            var client_ = _httpClient;
            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
            {
                // The body is serialized with the shared _settings, so changing those settings
                // changes the JSON sent by this call.
                var content_ = new global::System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                // The content type is declared as application/json-patch+json while the payload is
                // the plain serialized DTO; whether that media type is accepted is up to the
                // server.
                content_.Headers.ContentType = global::System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json-patch+json");
                request_.Content = content_;
                request_.Method = new global::System.Net.Http.HttpMethod("PUT");
                request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new global::System.Text.StringBuilder();
                // _baseUrl is appended unchanged and the path follows it directly, so any
                // separating slash has to come from _baseUrl; when _baseUrl is null or empty the
                // URL stays relative.
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append("api/Xeleracore/update-drawing-workflow-status");

                var url_ = urlBuilder_.ToString();
                // RelativeOrAbsolute allows the relative form; HttpClient resolves a relative URI
                // against its BaseAddress.
                request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                // ResponseHeadersRead makes the call complete once headers arrive and leaves the
                // body unread on the stream, so the response has to be disposed in the finally
                // block below.
                var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    // Response headers and content headers go into one dictionary, and a content
                    // header with the same key as a response header overwrites it; the dictionary
                    // only feeds ReadObjectResponseAsync and ApiException.
                    var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    var status_ = (int)response_.StatusCode;
                    // Only an exact 200 counts as success; 201, 204 and every other status,
                    // including other 2xx codes, go to the else branch and throw.
                    if (status_ == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<PTUpdateDrawingWorkflowStatusInputDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        // A 200 whose body deserializes to null, such as a literal JSON null, is
                        // still treated as an error, with the raw text kept in the exception.
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // The body is read as text only here, so the exception carries the
                        // server's message; when the response has no content, null is passed
                        // instead.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                }
                finally
                {
                    // This runs whether the method returns or throws, so the response is released
                    // on error paths too; the request is disposed separately by the enclosing
                    // using block.
                    if (response_ != null)
                        response_.Dispose();
                }
            }
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async global::System.Threading.Tasks.Task<PTTestingDto> TestingEndpointForDocAsync(long? Id, string Name, long? ProjectId, long? ClientId, string ControlId, long? DrawingNumber, int? ApiKind, string ApiTitle, long? ApiId, string StatusMsg, string UploadStatusMsg, long? Stage, int? BackupResult, string Doc1Type, long? Doc1Id, string Doc1FilePath, global::System.Threading.CancellationToken cancellationToken)
        {
            // Sends a GET with every argument as an optional query parameter and returns the
            // deserialized PTTestingDto; sending and response handling follow
            // UpdateDrawingWorkflowStatusAsync step for step.
            var client_ = _httpClient;
            using (var request_ = new global::System.Net.Http.HttpRequestMessage())
            {

                request_.Method = new global::System.Net.Http.HttpMethod("GET");
                request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new global::System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // The '?' is appended even when no argument follows; the Length-- after the
                // parameter list removes it in that case.
                urlBuilder_.Append("api/Xeleracore/testing-endpoint-for-doc").Append('?');
                // Each non-null argument adds name=value& with both parts escaped by
                // Uri.EscapeDataString after ConvertToString with the invariant culture; null
                // arguments are left out of the query entirely.
                if (Id != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("Id")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(Id, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (Name != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("Name")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(Name, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ProjectId != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ProjectId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ProjectId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ClientId != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ClientId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ClientId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ControlId != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ControlId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ControlId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (DrawingNumber != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("DrawingNumber")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(DrawingNumber, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // ApiKind and BackupResult are int? while the id-like arguments are long?; all
                // pass through the same ConvertToString and escaping path.
                if (ApiKind != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ApiKind")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ApiKind, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ApiTitle != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ApiTitle")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ApiTitle, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ApiId != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ApiId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ApiId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (StatusMsg != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("StatusMsg")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(StatusMsg, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (UploadStatusMsg != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("UploadStatusMsg")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(UploadStatusMsg, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (Stage != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("Stage")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(Stage, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (BackupResult != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("BackupResult")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(BackupResult, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // The Doc1 parameters are flat query values, so a path in Doc1FilePath has its
                // slashes and spaces percent-encoded by EscapeDataString rather than kept as URL
                // structure.
                if (Doc1Type != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("Doc1Type")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(Doc1Type, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (Doc1Id != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("Doc1Id")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(Doc1Id, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (Doc1FilePath != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("Doc1FilePath")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(Doc1FilePath, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Drops the last character, which is either the trailing '&' of the final
                // parameter or the lone '?'. For example, Id = 5 and Name = "a b" with all else
                // null give api/Xeleracore/testing-endpoint-for-doc?Id=5&Name=a%20b when
                // ConvertToString renders 5 as 5; all-null arguments give the bare path.
                urlBuilder_.Length--;

                var url_ = urlBuilder_.ToString();
                request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                // Sent with ResponseHeadersRead like the PUT call, so the body stays on the stream
                // until ReadObjectResponseAsync or the error branch reads it.
                var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    // Same merge as the PUT call: content headers overwrite response headers that
                    // share a key, and the result is used only for deserialization and exceptions.
                    var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    var status_ = (int)response_.StatusCode;
                    // As in the PUT call, any status other than 200 throws ApiException with the
                    // body text, whatever the status class.
                    if (status_ == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<PTTestingDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            // A null deserialized object is rejected even on 200, so callers never
                            // receive a null PTTestingDto from this method.
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                }
                finally
                {
                    // Disposal in finally covers both the return and the throw paths, releasing
                    // the streamed response in every case.
                    if (response_ != null)
                        response_.Dispose();
                }
            }
        }
    }
}
