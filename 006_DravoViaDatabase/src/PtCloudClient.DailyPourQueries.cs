/*
 * Three GET queries run against the batch-plant API, one each for hourly outputs, daily pours and
 * daily pour audits, and all three follow the same path. Each builds a URL from BaseUrl, a fixed
 * path and a query string: activeState is always sent, and every other filter is sent only when it
 * is non-null. The request goes through the shared _httpClient, and every response header is
 * gathered into one dictionary. A 200 response is deserialized by ReadObjectResponseAsync into a
 * collection of DTOs, while any other status, or a null result, raises ApiException with the
 * status, body text and headers.
 */
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <summary>
        /// Fetches hourly batch-plant outputs filtered by the given values and returns a non-null
        /// collection or throws ApiException; each null filter is left out of the URL entirely
        /// rather than sent empty.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTBatchPlantHourlyOutputDto>> GetBatchPlantHourlyOutputsAsync(
            EPTActiveState activeState,
            long? projectId,
            System.DateTimeOffset? dateFrom,
            bool? _readOnly,
            long? facilityId,
            int? contractYear,
            System.DateTimeOffset? dateTo,
            long? mixId,
            System.Threading.CancellationToken cancellationToken)
        {
            // The shared client is copied into a local, and disposeClient stays false, so the
            // finally block at the end leaves the client open for later calls.
            var _httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                // The request message is disposed when this block exits, which happens only after
                // the response has been read or an exception has been thrown.
                using (var request = new System.Net.Http.HttpRequestMessage())
                {
                    request.Method = System.Net.Http.HttpMethod.Get;
                    // Asks the server for JSON, which is the only format ReadObjectResponseAsync
                    // is handed below.
                    request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var url_ = new System.Text.StringBuilder();
                    // When BaseUrl is null or empty, the URL is just the path and so is relative;
                    // HttpClient then needs its own BaseAddress to resolve it, or SendAsync fails.
                    if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
                    url_.Append("/v1/assets/batch-plant/hourly-outputs");
                    url_.Append('?');
                    // activeState is the one filter that is always written, so the query string is
                    // never empty and always ends with an '&' that the trim further down can
                    // remove.
                    url_.Append(System.Uri.EscapeDataString("activeState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // A null filter is skipped rather than sent empty, so the server applies its
                    // own default for that filter.
                    if (projectId != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("projectId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(projectId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (dateFrom != null)
                    {
                        // Dates go out in the round-trip "o" format, which keeps the offset;
                        // EscapeDataString encodes its ':' and any '+' so that a '+' is not read
                        // as a space in the query string.
                        url_.Append(System.Uri.EscapeDataString("dateFrom")).Append('=').Append(System.Uri.EscapeDataString(((System.DateTimeOffset)dateFrom).ToString("o", System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (_readOnly != null)
                    {
                        // The C# parameter _readOnly is sent under the query name readOnly.
                        url_.Append(System.Uri.EscapeDataString("readOnly")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(_readOnly, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (facilityId != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("facilityId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(facilityId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (contractYear != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("contractYear")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(contractYear, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (dateTo != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("dateTo")).Append('=').Append(System.Uri.EscapeDataString(((System.DateTimeOffset)dateTo).ToString("o", System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (mixId != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("mixId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(mixId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the final '&'; for example, "...?activeState=<value>&projectId=5&"
                    // becomes "...?activeState=<value>&projectId=5".
                    url_.Length--;

                    var url = url_.ToString();
                    request.RequestUri = new System.Uri(url, System.UriKind.RelativeOrAbsolute);
                    // With ResponseHeadersRead, SendAsync returns once the headers arrive while
                    // the body is still unread, which is why the response must be disposed in the
                    // finally block below.
                    var response = await _httpClient.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Response headers are copied first and content headers second; because
                        // the indexer assigns values, a content header with the same key replaces
                        // the earlier entry.
                        var headers = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item in response.Headers)
                            headers[item.Key] = item.Value;
                        if (response.Content != null && response.Content.Headers != null)
                        {
                            foreach (var item in response.Content.Headers)
                                headers[item.Key] = item.Value;
                        }

                        var status = (int)response.StatusCode;
                        // Only status 200 counts as success; any other code, including other 2xx
                        // codes, goes to the else branch and throws.
                        if (status == 200)
                        {
                            // The result carries both the deserialized Object and the raw Text; an
                            // empty collection is returned as normal, and only a null Object is
                            // rejected.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTBatchPlantHourlyOutputDto>>(response, headers, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status, objectResponse_.Text, headers, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The body is read as text only so it can be attached to the
                            // exception; when Content is null, the exception carries null text.
                            var responseText_ = (response.Content == null) ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + (int)response.StatusCode + ").", status, responseText_, headers, null);
                        }
                    }
                    finally
                    {
                        // Disposing here frees the connection on success and on either throw path.
                        response.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient)
                    _httpClient.Dispose();
            }
        }

        /// <summary>
        /// Fetches daily pour records through the same flow as the hourly query, but with its own
        /// filters, confirmed, limit and debugCreator, and the daily-pours path.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDailyPourDto>> GetDailyPoursAsync(
            EPTActiveState activeState,
            long? projectId,
            System.DateTimeOffset? dateFrom,
            bool? confirmed,
            long? facilityId,
            System.DateTimeOffset? dateTo,
            int? limit,
            long? debugCreator,
            System.Threading.CancellationToken cancellationToken)
        {
            var _httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using (var request = new System.Net.Http.HttpRequestMessage())
                {
                    request.Method = System.Net.Http.HttpMethod.Get;
                    request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var url_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
                    // Only this path and the set of optional filters differ from the hourly query;
                    // the activeState prefix and the trailing-'&' trim work the same way.
                    url_.Append("/v1/assets/batch-plant/daily-pours");
                    url_.Append('?');
                    url_.Append(System.Uri.EscapeDataString("activeState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (projectId != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("projectId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(projectId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (dateFrom != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("dateFrom")).Append('=').Append(System.Uri.EscapeDataString(((System.DateTimeOffset)dateFrom).ToString("o", System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (confirmed != null)
                    {
                        // The nullable bool is sent through ConvertToString with the invariant
                        // culture; when it is null, the confirmed filter is not sent at all.
                        url_.Append(System.Uri.EscapeDataString("confirmed")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(confirmed, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (facilityId != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("facilityId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(facilityId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (dateTo != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("dateTo")).Append('=').Append(System.Uri.EscapeDataString(((System.DateTimeOffset)dateTo).ToString("o", System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (limit != null)
                    {
                        // limit is passed through as given, with no range check on the client, so
                        // zero or negative values reach the server unchanged.
                        url_.Append(System.Uri.EscapeDataString("limit")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(limit, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (debugCreator != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("debugCreator")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(debugCreator, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // This trim relies on activeState having been appended unconditionally;
                    // without that filter, an empty query would cut the '?' off instead.
                    url_.Length--;

                    var url = url_.ToString();
                    request.RequestUri = new System.Uri(url, System.UriKind.RelativeOrAbsolute);
                    // The cancellation token applies only to sending and reading the headers; the
                    // body read later in this method receives its own token through
                    // ReadObjectResponseAsync.
                    var response = await _httpClient.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headers = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item in response.Headers)
                            headers[item.Key] = item.Value;
                        if (response.Content != null && response.Content.Headers != null)
                        {
                            foreach (var item in response.Content.Headers)
                                headers[item.Key] = item.Value;
                        }

                        var status = (int)response.StatusCode;
                        // Any status other than 200 skips deserialization and throws with the raw
                        // body text.
                        if (status == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTDailyPourDto>>(response, headers, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                // A null Object is turned into an exception, so callers never
                                // receive null from this method.
                                throw new ApiException("Response was null which was not expected.", status, objectResponse_.Text, headers, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The error body is read without the cancellation token, so a slow
                            // error body cannot be cancelled through it.
                            var responseText_ = (response.Content == null) ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + (int)response.StatusCode + ").", status, responseText_, headers, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed here on every path, even though the returned
                        // collection was already read from its body.
                        response.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClient was never set to true, so this check always leaves the shared
                // client open.
                if (disposeClient)
                    _httpClient.Dispose();
            }
        }

        /// <summary>
        /// Fetches daily pour audit records filtered by activeState, project, confirmed, offset and
        /// debugCreator; unlike the other two queries, it has no date range.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTDailyPourAuditDto>> GetDailyPourAuditsAsync(
            EPTActiveState activeState,
            long? projectId,
            bool? confirmed,
            int? offset,
            long? debugCreator,
            System.Threading.CancellationToken cancellationToken)
        {
            var _httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using (var request = new System.Net.Http.HttpRequestMessage())
                {
                    request.Method = System.Net.Http.HttpMethod.Get;
                    request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var url_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(BaseUrl)) url_.Append(BaseUrl);
                    // The same URL-building steps as the other queries, but pointed at the
                    // daily-pour-audits path.
                    url_.Append("/v1/assets/batch-plant/daily-pour-audits");
                    url_.Append('?');
                    url_.Append(System.Uri.EscapeDataString("activeState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (projectId != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("projectId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(projectId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (confirmed != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("confirmed")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(confirmed, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (offset != null)
                    {
                        // offset is sent unchanged when present, and there is no matching limit
                        // parameter on this query.
                        url_.Append(System.Uri.EscapeDataString("offset")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(offset, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (debugCreator != null)
                    {
                        url_.Append(System.Uri.EscapeDataString("debugCreator")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(debugCreator, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Trims the trailing '&' left by whichever filter was appended last, which is
                    // at least activeState.
                    url_.Length--;

                    var url = url_.ToString();
                    request.RequestUri = new System.Uri(url, System.UriKind.RelativeOrAbsolute);
                    // The same header-first send as the other queries, so the response must stay
                    // open until its body has been read.
                    var response = await _httpClient.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headers = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item in response.Headers)
                            headers[item.Key] = item.Value;
                        if (response.Content != null && response.Content.Headers != null)
                        {
                            foreach (var item in response.Content.Headers)
                                headers[item.Key] = item.Value;
                        }

                        var status = (int)response.StatusCode;
                        // The same strict 200-only rule applies here as in the other two queries.
                        if (status == 200)
                        {
                            // The audit DTO collection is deserialized from the still-open
                            // response stream.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTDailyPourAuditDto>>(response, headers, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status, objectResponse_.Text, headers, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The body text and the merged headers are both placed on the
                            // exception for the caller to inspect.
                            var responseText_ = (response.Content == null) ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + (int)response.StatusCode + ").", status, responseText_, headers, null);
                        }
                    }
                    finally
                    {
                        // The response is released whether the method returns or throws.
                        response.Dispose();
                    }
                }
            }
            finally
            {
                // As in the other methods, the shared client is not disposed here.
                if (disposeClient)
                    _httpClient.Dispose();
            }
        }
    }
}
