
/*
 * Two async calls on the partial PtCloudClient send HTTP requests through the instance's
 * _httpClient and return deserialized DTOs. Each builds a URI from the optional _baseUrl plus a
 * fixed path, and the second also adds a query string built from whichever of its optional
 * arguments are set. Both methods send with headers-only completion and copy the response and
 * content headers into one dictionary. On status 200 they hand the response to
 * ReadObjectResponseAsync; any other status, or a null result object, ends in an ApiException that
 * carries the status, body text and headers. The request and response are disposed in finally
 * blocks whatever the outcome.
 */
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <summary>
        /// Fetches the trailer-location collection with no parameters. The URI is the base URL
        /// followed by the path, or the path alone when _baseUrl is null or empty;
        /// UriKind.RelativeOrAbsolute lets that bare path still be turned into a relative Uri
        /// instead of throwing.
        /// </summary>
        public virtual async
System.Threading.Tasks.Task<System.Collections.Generic.ICollection<global::DravoVia.Database.PTSpireonTrailerLocationDto>>
          SpireonTrailerLocationsAsync(System.Threading.CancellationToken cancellationToken)
        {
            PtCloudClient client = this;
            System.Net.Http.HttpClient client_ = client._httpClient;
            bool flag = false;
            // A new request message is created for each call and disposed in the outer finally,
            // whether sending succeeds or throws.
            System.Net.Http.HttpRequestMessage request_ = new
System.Net.Http.HttpRequestMessage();
            try
            {
                // The HTTP verb and the Accept media type both come from agd.anns.
                // MediaTypeWithQualityHeaderValue.Parse throws a FormatException if the returned
                // text is not a valid media type.
                request_.Method = new System.Net.Http.HttpMethod(agd.anns("", 63126));
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 58381)));
                System.Text.StringBuilder id = new System.Text.StringBuilder();
                // A null or empty base URL is skipped, so only the path appended next goes into
                // the URI.
                if (!string.IsNullOrEmpty(client._baseUrl))
                    id.Append(client._baseUrl);
                id.Append(agd.anns("", 61923));
                string @if = id.ToString();
                request_.RequestUri = new System.Uri(@if, System.UriKind.RelativeOrAbsolute);
                // With ResponseHeadersRead, SendAsync completes as soon as the headers arrive. The
                // body is still unread at that point and is consumed later by
                // ReadObjectResponseAsync or ReadAsStringAsync. The token can cancel the send.
                System.Net.Http.HttpResponseMessage response_ = await client_.SendAsync(request_,
System.Net.Http.HttpCompletionOption.ResponseHeadersRead,
cancellationToken).ConfigureAwait(false);
                bool flag1 = true;
                try
                {
                    // Response headers and content headers are merged into one dictionary keyed by
                    // header name. Because entries are set through the indexer, a content header
                    // with the same name as a response header replaces the earlier entry instead
                    // of throwing, as Add would.
                    System.Collections.Generic.Dictionary<string,
System.Collections.Generic.IEnumerable<string>> responseHeaders = new
System.Collections.Generic.Dictionary<string,
System.Collections.Generic.IEnumerable<string>>();
                    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>>> enumerator = response_.Headers.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> keyValuePair = enumerator.Current;
                            responseHeaders[keyValuePair.Key] = keyValuePair.Value;
                        }
                    }
                    finally
                    {
                        enumerator?.Dispose();
                    }
                    // Content or its header collection can be null, so the second copy is guarded;
                    // without the check, a response with no content would throw
                    // NullReferenceException here.
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        enumerator = response_.Content.Headers.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> keyValuePair = enumerator.Current;
                                responseHeaders[keyValuePair.Key] = keyValuePair.Value;
                            }
                        }
                        finally
                        {
                            enumerator?.Dispose();
                        }
                    }
                    // Only exactly 200 counts as success; other 2xx codes such as 201 or 204 fall
                    // into the error branch.
                    int statusCode = (int)response_.StatusCode;
                    if (statusCode == 200)
                    {
                        ObjectResponseResult<System.Collections.Generic.ICollection<global::DravoVia.Database.PTSpireonTrailerLocationDto>>
objectResponse = await
client.ReadObjectResponseAsync<System.Collections.Generic.ICollection<global::DravoVia.Database.PTSpireonTrailerLocationDto>>(response_,
responseHeaders, cancellationToken).ConfigureAwait(false);
                        // A 200 response whose deserialized object is null is still rejected, so
                        // callers never receive a null collection; the raw text from
                        // objectResponse goes into the exception as the body.
                        if (objectResponse.Object == null)
                            throw new ApiException(agd.anns("",
58589), statusCode, objectResponse.Text, responseHeaders,
(System.Exception)null);
                        return objectResponse.Object;
                    }
                    else
                    {
                        // For any other status the body is read as text, or left null when there
                        // is no content. The message is built by placing the numeric status, for
                        // example 404, between two agd.anns strings.
                        string responseData = response_.Content == null ? (string)null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException(agd.anns("", 59410) + (object)statusCode + agd.anns("", 62711),
statusCode, responseData, responseHeaders, (System.Exception)null);
                    }
                }
                finally
                {
                    // Disposing the response releases the body that ResponseHeadersRead left open.
                    // This also runs when an ApiException was thrown above.
                    if (flag1)
                        ((System.IDisposable)response_).Dispose();
                }
            }
            finally
            {
                if (flag)
                    client_.Dispose();
                ((System.IDisposable)request_)?.Dispose();
            }
        }

        /// <summary>
        /// Follows the same request and response flow as SpireonTrailerLocationsAsync, but turns
        /// sixteen optional arguments into query parameters. A null string or a nullable without a
        /// value is left out of the URI entirely rather than sent empty.
        /// </summary>
        public virtual async
System.Threading.Tasks.Task<global::DravoVia.Database.PTTestingDto>
          TestingAsync(
System.Nullable<long> edgeACCT, string edgeASL, System.Nullable<long> existingID,
          System.Nullable<long> existingYearLower, string existingNumber, System.Nullable<long> existingQty,
          System.Nullable<int> filterFlag, string existingSN, System.Nullable<long> existingYearUpper,
          string filtername, string network, System.Nullable<long> filtervalue,
          System.Nullable<int> tempNetwork, string noCode, System.Nullable<long> talyID, string theday,
          System.Threading.CancellationToken cancellationToken)
        {
            PtCloudClient client = this;
            System.Net.Http.HttpClient client_ = client._httpClient;
            bool flag = false;
            System.Net.Http.HttpRequestMessage request_ = new
System.Net.Http.HttpRequestMessage();
            try
            {
                request_.Method = new System.Net.Http.HttpMethod(agd.anns("", 59621));
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 59840)));
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(client._baseUrl))
                    stringBuilder.Append(client._baseUrl);
                stringBuilder.Append(agd.anns("", 63661));
                // The '?' is always appended; if no parameter follows it, the length decrement
                // below removes it again.
                stringBuilder.Append('?');
                // Each argument that is present is added as name=value&, with both parts escaped
                // by EscapeDataString, so characters such as & or = inside a value are
                // percent-encoded and cannot split the query. Values go through ConvertToString
                // with the invariant culture. Parameters always appear in the fixed order of these
                // checks.
                if (edgeACCT.HasValue)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
60247))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString((object)edgeACCT,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // String arguments are only checked for null, so an empty string passes and is
                // sent as a parameter with an empty value.
                if (edgeASL != null)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
58253))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString(edgeASL,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (existingID.HasValue)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
62783))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString((object)existingID,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (existingYearLower.HasValue)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
60240))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString((object)existingYearLower,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (existingNumber != null)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
60362))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString(existingNumber,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (existingQty.HasValue)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
59213))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString((object)existingQty,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (filterFlag.HasValue)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
63518))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString((object)filterFlag,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (existingSN != null)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
57805))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString(existingSN,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (existingYearUpper.HasValue)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
61313))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString((object)existingYearUpper,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (filtername != null)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
61198))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString(filtername,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (network != null)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
59808))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString(network,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (filtervalue.HasValue)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
61175))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString((object)filtervalue,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (tempNetwork.HasValue)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
60198))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString((object)tempNetwork,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (noCode != null)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
59003))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString(noCode,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (talyID.HasValue)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
58838))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString((object)talyID,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (theday != null)
                    stringBuilder.Append(System.Uri.EscapeDataString(agd.anns("",
61444))).Append('=').Append(System.Uri.EscapeDataString(client.ConvertToString(theday,
System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Drops the last character. With edgeACCT = 7 and nothing else set, the builder
                // ends "?<name>=7&" and becomes "?<name>=7". With nothing set, it ends in "?",
                // which is removed, leaving the bare path.
                --stringBuilder.Length;
                string @if = stringBuilder.ToString();
                request_.RequestUri = new System.Uri(@if, System.UriKind.RelativeOrAbsolute);
                // As above, the call returns once the headers are read, and the body is consumed
                // afterwards by the status-specific branch.
                System.Net.Http.HttpResponseMessage response_ = await client_.SendAsync(request_,
System.Net.Http.HttpCompletionOption.ResponseHeadersRead,
cancellationToken).ConfigureAwait(false);
                bool flag1 = true;
                try
                {
                    // Headers from the response and its content share one dictionary; a later
                    // content header overwrites a same-named response header.
                    System.Collections.Generic.Dictionary<string,
System.Collections.Generic.IEnumerable<string>> responseHeaders = new
System.Collections.Generic.Dictionary<string,
System.Collections.Generic.IEnumerable<string>>();
                    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>>> enumerator = response_.Headers.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> keyValuePair = enumerator.Current;
                            responseHeaders[keyValuePair.Key] = keyValuePair.Value;
                        }
                    }
                    finally
                    {
                        enumerator?.Dispose();
                    }
                    // Guards against a response with no content or no content headers before the
                    // second copy.
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        enumerator = response_.Content.Headers.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> keyValuePair = enumerator.Current;
                                responseHeaders[keyValuePair.Key] = keyValuePair.Value;
                            }
                        }
                        finally
                        {
                            enumerator?.Dispose();
                        }
                    }
                    int statusCode = (int)response_.StatusCode;
                    // Any status other than exactly 200, including other 2xx codes, goes to the
                    // error branch.
                    if (statusCode == 200)
                    {
                        ObjectResponseResult<global::DravoVia.Database.PTTestingDto>
objectResponse = await
client.ReadObjectResponseAsync<global::DravoVia.Database.PTTestingDto>(response_,
responseHeaders, cancellationToken).ConfigureAwait(false);
                        // A successful status with a null deserialized object is turned into an
                        // ApiException, so a null PTTestingDto is never returned.
                        if (objectResponse.Object == null)
                            throw new ApiException(agd.anns("",
58923), statusCode, objectResponse.Text, responseHeaders,
(System.Exception)null);
                        return objectResponse.Object;
                    }
                    else
                    {
                        // The error body is read as text only when content exists, and the status
                        // number is placed between two agd.anns strings to form the message.
                        string responseData = response_.Content == null ? (string)null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException(agd.anns("", 59492) + (object)statusCode + agd.anns("", 60449),
statusCode, responseData, responseHeaders, (System.Exception)null);
                    }
                }
                finally
                {
                    // The response is disposed even when an exception leaves the block, which
                    // frees the connection held open by ResponseHeadersRead.
                    if (flag1)
                        ((System.IDisposable)response_).Dispose();
                }
            }
            finally
            {
                if (flag)
                    client_.Dispose();
                ((System.IDisposable)request_)?.Dispose();
            }
        }
    }
}
