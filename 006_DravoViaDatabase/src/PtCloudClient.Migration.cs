/*
 * Wraps three HTTP calls to a remote service, each returning a typed result or throwing
 * ApiException. Every method takes the shared _httpClient, builds a request URI from _baseUrl plus
 * a path taken from agd.anns, sends the request, and merges response and content headers into one
 * dictionary that goes with any exception. The two POST-style calls serialize their body with
 * Newtonsoft.Json using the shared _settings. The third sends no body and instead puts its
 * optional arguments into the query string. A 200 status is read through ReadObjectResponseAsync;
 * any other status throws with the status code and raw response text.
 */
namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>Object!</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<PTValidateStrandInput> XVerifySandMigrationAsync(PTValidateStrandInput body, System.Threading.CancellationToken cancellationToken)
        {
            // Uses the shared client; the flag stays false here, so the finally block leaves the
            // client open for later calls.
            var client_scw = _httpClient;
            var disposeClient_scw = false;
            try
            {
                using(var request_scw = new System.Net.Http.HttpRequestMessage())
                {

                    // The whole body is serialized to a string up front with the shared serializer
                    // settings, so a body the settings cannot serialize throws before any request
                    // is sent.
                    var content_scw = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    content_scw.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(agd.anns("", 61912));
                    request_scw.Content = content_scw;
                request_scw.Method = new System.Net.Http.HttpMethod(agd.anns("", 61139));
                    request_scw.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 62981)));
                    
                    var urlBuilder_scw = new System.Text.StringBuilder();
                    // A null or empty _baseUrl adds nothing, leaving only the path;
                    // RelativeOrAbsolute below then accepts a relative URI, which only works if
                    // the client has its own base address.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_scw.Append(_baseUrl);
                    urlBuilder_scw.Append(agd.anns("", 62649));

                    var scr_scw = urlBuilder_scw.ToString();
                    request_scw.RequestUri = new System.Uri(scr_scw, System.UriKind.RelativeOrAbsolute);

                    // ResponseHeadersRead lets SendAsync finish once headers arrive, so the body
                    // is read later from the open response, which the using block keeps alive
                    // until the method returns or throws.
                    var response_scw = await client_scw.SendAsync(request_scw, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    using (response_scw)
                    {
                        // Response headers go in first, then content headers are written over them
                        // by key, so on a key clash the content header value wins.
                        var headers_scw = System.Linq.Enumerable.ToDictionary(response_scw.Headers, h_scw => h_scw.Key, h_scw => h_scw.Value);
                        if (response_scw.Content != null && response_scw.Content.Headers != null)
                        {
                            foreach (var item_scw in response_scw.Content.Headers)
                                headers_scw[item_scw.Key] = item_scw.Value;
                        }

                        // Only status 200 counts as success; any other code, including other 2xx
                        // codes, falls to the throwing branch.
                        var status_scw = (int)response_scw.StatusCode;
                        if (status_scw == 200) 
                        {
                            var objectResponse_scw = await ReadObjectResponseAsync<PTValidateStrandInput>(response_scw, headers_scw, cancellationToken).ConfigureAwait(false);
                            // A 200 response whose body yields no object is treated as an error,
                            // and the exception carries the raw text that was read.
                            if (objectResponse_scw.Object == null)
                            {
                                throw new ApiException(agd.anns("", 58340), status_scw, objectResponse_scw.Text, headers_scw, null);
                            }
                            return objectResponse_scw.Object;
                        }
                        else
                        {
                            // The body is read as text only for the error report; if there is no
                            // content, the exception gets null text.
                            var responseText_scw = response_scw.Content == null ? null : await response_scw.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message is built around the numeric status, and the same status,
                            // text and merged headers are passed to the exception so callers can
                            // inspect the failed response.
                            throw new ApiException(agd.anns("", 61020) + status_scw.ToString() + agd.anns("", 61709), status_scw, responseText_scw, headers_scw, null);
                        }
                    }
                }
            }
            finally
            {
                if (disposeClient_scw)
                    client_scw.Dispose();
            }
        }

        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<int> ECERRCountAsync(PTECRERRMigrationInput body, System.Threading.CancellationToken cancellationToken)
        {
            var client_scw = _httpClient;
            var disposeClient_scw = false;
            try
            {
                using(var request_scw = new System.Net.Http.HttpRequestMessage())
                {

                    // Serializes the migration input with the same shared settings used by the
                    // other body-carrying call.
                    var content_scw = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    content_scw.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(agd.anns("", 58227));
                    request_scw.Content = content_scw;
                request_scw.Method = new System.Net.Http.HttpMethod(agd.anns("", 61280));
                    request_scw.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 62016)));
                    
                    var urlBuilder_scw = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_scw.Append(_baseUrl);
                    urlBuilder_scw.Append(agd.anns("", 60662));

                    var scr_scw = urlBuilder_scw.ToString();
                    request_scw.RequestUri = new System.Uri(scr_scw, System.UriKind.RelativeOrAbsolute);

                    var response_scw = await client_scw.SendAsync(request_scw, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    using (response_scw)
                    {
                        var headers_scw = System.Linq.Enumerable.ToDictionary(response_scw.Headers, h_scw => h_scw.Key, h_scw => h_scw.Value);
                        if (response_scw.Content != null && response_scw.Content.Headers != null)
                        {
                            foreach (var item_scw in response_scw.Content.Headers)
                                headers_scw[item_scw.Key] = item_scw.Value;
                        }

                        var status_scw = (int)response_scw.StatusCode;
                        if (status_scw == 200) 
                        {
                            // The result is an int, so unlike the validation call there is no null
                            // check, and whatever ReadObjectResponseAsync puts in Object is
                            // returned as is.
                            var objectResponse_scw = await ReadObjectResponseAsync<int>(response_scw, headers_scw, cancellationToken).ConfigureAwait(false);
                            var result200_scw = objectResponse_scw.Object;
                            return result200_scw;
                        }
                        else
                        {
                            var responseText_scw = response_scw.Content == null ? null : await response_scw.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // Non-200 responses fail the same way as in the validation call, with
                            // the status code, body text and merged headers attached.
                            throw new ApiException(agd.anns("", 62490) + status_scw.ToString() + agd.anns("", 59336), status_scw, responseText_scw, headers_scw, null);
                        }
                    }
                }
            }
            finally
            {
                if (disposeClient_scw)
                    client_scw.Dispose();
            }
        }

        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTObjectMigratedDto>> GetMigratedUserCarPicturesAsync(System.Nullable<long> idCarOwner, System.Nullable<int> stockNumber, string vin, System.Threading.CancellationToken cancellationToken)
        {
            var client_scw = _httpClient;
            var disposeClient_scw = false;
            try
            {
                // No content is attached; all inputs travel in the URL.
                using(var request_scw = new System.Net.Http.HttpRequestMessage())
                {
                    request_scw.Method = new System.Net.Http.HttpMethod(agd.anns("", 58426));
                    request_scw.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 60419)));
                    
                    var urlBuilder_scw = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_scw.Append(_baseUrl);
                    // After this fixed path, each non-null argument adds its escaped value
                    // followed by the same separator string, so the query is built as value,
                    // separator, value, separator.
                    urlBuilder_scw.Append(agd.anns("", 62129));
                    if (idCarOwner != null)
                    {
                        // idCarOwner is written without a name prefix, unlike stockNumber and vin,
                        // which each get their own prefix string first.
                        urlBuilder_scw.Append(System.Uri.EscapeDataString(ConvertToString(idCarOwner, System.Globalization.CultureInfo.InvariantCulture))).Append(agd.anns("", 60860));
                    }
                    if (stockNumber != null)
                    {
                        // Values are converted with InvariantCulture and then escaped, so the
                        // number text does not depend on the machine's culture settings.
                        urlBuilder_scw.Append(agd.anns("", 59508)).Append(System.Uri.EscapeDataString(ConvertToString(stockNumber, System.Globalization.CultureInfo.InvariantCulture))).Append(agd.anns("", 60860));
                    }
                    // Only null skips vin; an empty string is still written as an empty value with
                    // its prefix and separator.
                    if (vin != null)
                    {
                        urlBuilder_scw.Append(agd.anns("", 61207)).Append(System.Uri.EscapeDataString(ConvertToString(vin, System.Globalization.CultureInfo.InvariantCulture))).Append(agd.anns("", 60860));
                    }
                    // Drops the last character of the URL. With two arguments set, such as
                    // stockNumber 12 and a vin, this removes the trailing separator after the vin
                    // value. With all three null, it removes the last character of the fixed path
                    // text instead.
                    urlBuilder_scw.Length--;

                    var scr_scw = urlBuilder_scw.ToString();
                    request_scw.RequestUri = new System.Uri(scr_scw, System.UriKind.RelativeOrAbsolute);

                    var response_scw = await client_scw.SendAsync(request_scw, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    using (response_scw)
                    {
                        var headers_scw = System.Linq.Enumerable.ToDictionary(response_scw.Headers, h_scw => h_scw.Key, h_scw => h_scw.Value);
                        if (response_scw.Content != null && response_scw.Content.Headers != null)
                        {
                            foreach (var item_scw in response_scw.Content.Headers)
                                headers_scw[item_scw.Key] = item_scw.Value;
                        }

                        // Unlike the other two methods, the status is turned into a string and
                        // compared with a string from agd.anns rather than with an int.
                        var status_scw = ((int)response_scw.StatusCode).ToString();
                        if (status_scw == agd.anns("", 61845)) 
                        {
                            // The body is read as a collection of migrated objects. No null check
                            // follows, so a null Object is returned to the caller as null.
                            var objectResponse_scw = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTObjectMigratedDto>>(response_scw, headers_scw, cancellationToken).ConfigureAwait(false);
                            var result200_scw = objectResponse_scw.Object;
                            return result200_scw;
                        }
                        else
                        {
                            var responseText_scw = response_scw.Content == null ? null : await response_scw.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The status is cast again from response_scw.StatusCode instead of
                            // reusing the string above, so the exception still gets the numeric
                            // code.
                            throw new ApiException(agd.anns("", 60121) + ((int)response_scw.StatusCode).ToString() + agd.anns("", 61197), ((int)response_scw.StatusCode), responseText_scw, headers_scw, null);
                        }
                    }
                }
            }
            finally
            {
                if (disposeClient_scw)
                    client_scw.Dispose();
            }
        }
    }
}
