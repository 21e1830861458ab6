/*
 * Adds two async methods to the partial PtCloudClient, and each POSTs a DTO as JSON to a fixed
 * path under _baseUrl and returns a DTO of the same type read from the reply. Both run the same
 * steps: serialize the body with _settings.Value, build the URL, send through the shared
 * _httpClient, and merge the response and content headers into one dictionary. On status 200 the
 * body is decoded through ReadObjectResponseAsync. Any other status, or a 200 whose decoded object
 * is null, throws ApiException with the status, the body text and the headers. The response is
 * disposed in a finally block whether the method returns or throws.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System;

#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'true' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1591 // Disable missing XML comment warnings

namespace DravoVia.Database
{
    public partial class PtCloudClient 
    {
        /// <summary>
        /// Posts body to the CreateOrEditJobImportJob endpoint and returns the PTImportJobDto the
        /// server sends back. The cancellationToken is passed to both the send and the body read,
        /// so cancelling can stop the call while it waits for headers or while the reply is being
        /// decoded.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<PTImportJobDto> CreateOrEditJobImportJobAsync(PTImportJobDto body, System.Threading.CancellationToken cancellationToken)
        {
            var ___httpClient = _httpClient;
            var ___disposeClient = false;
            try
            {
                using (var ___request = new System.Net.Http.HttpRequestMessage())
                {
                    // Serialization uses the client's shared settings from _settings.Value, so
                    // both methods here produce JSON in the same format.
                    var ___content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    ___content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    ___request.Content = ___content;
                    ___request.Method = new System.Net.Http.HttpMethod("POST");
                    ___request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var ___urlBuilder_ = new System.Text.StringBuilder();
                    // The path is appended with no separator, so _baseUrl must end with a slash,
                    // or its last segment runs straight into "api". If _baseUrl is null or empty,
                    // only the relative path remains, and the HttpClient then needs its own
                    // BaseAddress for SendAsync to accept it.
                    if (!string.IsNullOrEmpty(_baseUrl)) ___urlBuilder_.Append(_baseUrl);
                    ___urlBuilder_.Append("api/services/app/PtCloud/CreateOrEditJobImportJob");

                    var ___url = ___urlBuilder_.ToString();
                    ___request.RequestUri = new System.Uri(___url, System.UriKind.RelativeOrAbsolute);
                    // With ResponseHeadersRead the call returns as soon as the headers arrive and
                    // the body is still unread, so the response must not be disposed until the
                    // body has been read below.
                    var ___response_ = await ___httpClient.SendAsync(___request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var ___disposeResponse_ = true;
                    try {
                        // Response headers are copied first and content headers second, and the
                        // indexer overwrites, so a key found in both keeps the content-header
                        // value.
                        var ___headers = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in ___response_.Headers)
                            ___headers[item_.Key] = item_.Value;
                        if (___response_.Content != null && ___response_.Content.Headers != null)
                        {
                            foreach (var item_ in ___response_.Content.Headers)
                                ___headers[item_.Key] = item_.Value;
                        }

                        // Only status 200 counts as success, so 201, 204 or any other 2xx code
                        // still falls into the error branch.
                        var ___status = (int)___response_.StatusCode;
                        if (___status == 200) 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTImportJobDto>(___response_, ___headers, cancellationToken).ConfigureAwait(false);
                            // A 200 reply can still decode to no object. The raw Text is kept in
                            // the exception so the caller can see what the server actually sent.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", ___status, objectResponse_.Text, ___headers, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The body is read as a string so the exception carries the server's
                            // error payload, and it is null when the reply has no content.
                            var responseData_ = ___response_.Content == null ? null : await ___response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + ___status + ").", ___status, responseData_, ___headers, null);
                        }
                    }
                    finally {
                        // ___disposeResponse_ is set to true and never changed, so the response is
                        // disposed on every exit from the try, including the throws above.
                        if (___disposeResponse_)
                        {
                            ___response_.Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (___disposeClient)
                {
                    ___httpClient.Dispose();
                }
            }
        }

        /// <summary>
        /// Same flow as the import-job call. It posts a PTCreateOrEditJobErrorDto to the
        /// CreateOrEditJobError endpoint and returns the decoded reply of that same type.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<PTCreateOrEditJobErrorDto> CreateOrEditJobErrorAsync(PTCreateOrEditJobErrorDto body, System.Threading.CancellationToken cancellationToken)
        {
            var ___httpClient = _httpClient;
            var ___disposeClient = false;
            try
            {
                using (var ___request = new System.Net.Http.HttpRequestMessage())
                {
                    var ___content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    ___content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                    ___request.Content = ___content;
                    ___request.Method = new System.Net.Http.HttpMethod("POST");
                    ___request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var ___urlBuilder_ = new System.Text.StringBuilder();
                    // As above, an empty _baseUrl leaves a relative path, and a base without a
                    // trailing slash is joined straight onto "api".
                    if (!string.IsNullOrEmpty(_baseUrl)) ___urlBuilder_.Append(_baseUrl);
                    ___urlBuilder_.Append("api/services/app/PtCloud/CreateOrEditJobError");

                    var ___url = ___urlBuilder_.ToString();
                    ___request.RequestUri = new System.Uri(___url, System.UriKind.RelativeOrAbsolute);
                    // Only the headers are awaited here, so the body stays open until it is read
                    // in the branches below.
                    var ___response_ = await ___httpClient.SendAsync(___request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var ___disposeResponse_ = true;
                    try
                    {
                        var ___headers = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        // Content headers are merged after response headers, so they win on a key
                        // that appears in both.
                        foreach (var item_ in ___response_.Headers)
                            ___headers[item_.Key] = item_.Value;
                        if (___response_.Content != null && ___response_.Content.Headers != null)
                        {
                            foreach (var item_ in ___response_.Content.Headers)
                                ___headers[item_.Key] = item_.Value;
                        }

                        var ___status = (int)___response_.StatusCode;
                        // Anything but exactly 200 goes to the error branch, even another success
                        // code.
                        if (___status == 200) 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTCreateOrEditJobErrorDto>(___response_, ___headers, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", ___status, objectResponse_.Text, ___headers, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // When there is content, the raw reply text is attached to the
                            // ApiException together with the status and the merged headers.
                            var responseData_ = ___response_.Content == null ? null : await ___response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + ___status + ").", ___status, responseData_, ___headers, null);
                        }
                    }
                    finally {
                        // The flag is never cleared, so disposal runs whether the method returns
                        // the DTO or throws.
                        if (___disposeResponse_)
                        {
                            ___response_.Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (___disposeClient)
                {
                    ___httpClient.Dispose();
                }
            }
        }
    }
}
