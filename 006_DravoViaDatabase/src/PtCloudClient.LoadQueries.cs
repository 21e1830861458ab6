/*
 * Three asynchronous GET queries against the PTLoads HTTP API, each returning a deserialized
 * collection of DTOs. Each one builds a query string from its arguments: the active state is
 * always sent, and every optional filter is sent only when it is not null. The request goes out
 * through the instance's `_httpClient` and `_baseUrl`, and the response and content headers are
 * merged into one dictionary. A 200 response is read through `ReadObjectResponseAsync` and
 * returned, unless the object comes back null. Any other status reads the body as text and throws
 * `ApiException` with the status, body and headers, and the response is disposed on every path
 * once reading ends.
 */
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <summary>
        /// Queries api/PTLoads/GetColors. `activeState` is required and always sent, while a null
        /// optional argument leaves that filter out rather than sending an empty value. Throws
        /// `ApiException` on any non-200 status or a null body, and `cancellationToken` covers both
        /// sending and reading.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTLoadColorDto>> LoadColorsAsync(EPTActiveState activeState, bool? isPermanent = default, long? loadCategoryId = default, int? busyStatus = default, long? acceptedForLoadByTransportUnitId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            var client = _httpClient;
            try
            {
                using var request = new global::System.Net.Http.HttpRequestMessage();
                request.Method = new global::System.Net.Http.HttpMethod("GET");
                request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var urlBuilder_ = new global::System.Text.StringBuilder();
                // No separator is inserted between `_baseUrl` and the path, so a base URL must end
                // with '/' for "api/..." to join correctly. When `_baseUrl` is null or empty, the
                // URL stays relative.
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append("api/PTLoads/GetColors");
                // '?' is appended unconditionally because ActiveState always follows, so the query
                // string is never empty.
                urlBuilder_.Append('?');
                // Keys and values both pass through `Uri.EscapeDataString`, so an '&' or '='
                // inside a value cannot split the query. `InvariantCulture` keeps number and value
                // formatting independent of the machine's culture.
                urlBuilder_.Append(global::System.Uri.EscapeDataString("ActiveState")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Only null is dropped here, so `isPermanent = false` is still sent because it has
                // a value.
                if (isPermanent != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("IsPermanent")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(isPermanent, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (loadCategoryId != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("LoadCategoryId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(loadCategoryId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (busyStatus != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("BusyStatus")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(busyStatus, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (acceptedForLoadByTransportUnitId != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("AcceptedForLoadByTransportUnitId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(acceptedForLoadByTransportUnitId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Every pair is written with a trailing '&', so shortening by one character
                // removes the final one. For example, "…GetColors?ActiveState=v&" becomes
                // "…GetColors?ActiveState=v". This relies on at least one pair having been
                // written, which ActiveState guarantees.
                urlBuilder_.Length--;
                
                var url_ = urlBuilder_.ToString();
                // `RelativeOrAbsolute` accepts both forms, so with an empty base URL the result is
                // a relative URI that `HttpClient` combines with its BaseAddress.
                request.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                
                // With `ResponseHeadersRead`, `SendAsync` completes once the headers arrive and
                // leaves the body unread. The body is consumed later by `ReadObjectResponseAsync`
                // or `ReadAsStringAsync`, which is why disposal waits for the inner finally.
                var response_ = await client.SendAsync(request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    // Content headers are copied after response headers using the indexer, so a
                    // name present in both ends up with the content value. The merged map goes to
                    // the reader and into any `ApiException`.
                    var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }
                    
                    // The status is compared as its decimal string, and only exactly "200" counts
                    // as success. A 201 or 204 also falls through to the exception branch.
                    var status_ = ((int)response_.StatusCode).ToString();
                    
                    if (status_ is "200")
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTLoadColorDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        // A 200 whose body deserializes to null is treated as an error, and the
                        // raw `Text` returned by the reader is attached to the exception.
                        if (objectResponse_.Object == null)
                            throw new ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // The body is read as a string only on the error path, so the exception
                        // carries what the server returned. Null content leaves the text null.
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
                    }
                }
                finally
                {
                    // Disposing the response releases the connection kept open by
                    // `ResponseHeadersRead`. This runs after the return as well as after either
                    // throw.
                    if (response_ is System.IDisposable disposable_)
                    disposable_.Dispose();
                }
            }
            finally
            {
            }
        }
        
        /// <summary>
        /// Queries api/PTLoads with the same send, status and disposal flow as `LoadColorsAsync`.
        /// Scalar filters are sent only when non-null, and the two id collections can add several
        /// pairs each.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTLoadDto>> LoadsAsync(EPTActiveState activeState, System.DateTimeOffset? actualLoadTimeEnd = default, bool? eadAndPlanningProposalCondition = default, System.Collections.Generic.IEnumerable<long> cargosIds = default, System.Collections.Generic.IEnumerable<long> loadCreatorsIds = default, bool? showAsFullTruckLoad = default, System.DateTimeOffset? eadEndLimitPlusOneDay = default, int? pageSize = default, long? PtLoadId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            var client = _httpClient;
            try
            {
                using var request = new global::System.Net.Http.HttpRequestMessage();
                request.Method = new global::System.Net.Http.HttpMethod("GET");
                request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var urlBuilder_ = new global::System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append("api/PTLoads");
                urlBuilder_.Append('?');
                urlBuilder_.Append(global::System.Uri.EscapeDataString("ActiveState")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // `DateTimeOffset` values skip `ConvertToString` and use the "o" round-trip
                // format, which keeps fractional seconds and the UTC offset. `EscapeDataString`
                // turns the '+' of a positive offset into %2B, so it is not read as a space.
                if (actualLoadTimeEnd != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ActualLoadTimeEnd")).Append('=').Append(global::System.Uri.EscapeDataString(actualLoadTimeEnd.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (eadAndPlanningProposalCondition != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("EadAndPlanningProposalCondition")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(eadAndPlanningProposalCondition, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (cargosIds != null)
                {
                    // Each id becomes its own repeated key, in enumeration order: ids 3 and 7 give
                    // "CargosIds=3&CargosIds=7&". A null collection and an empty one both add
                    // nothing, so the server sees no difference between them.
                    foreach (var item_ in cargosIds)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("CargosIds")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(item_, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (loadCreatorsIds != null)
                {
                    // Creator ids are expanded the same way, after all cargo ids, so every
                    // CargosIds pair precedes every LoadCreatorsIds pair in the URL.
                    foreach (var item_ in loadCreatorsIds)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("LoadCreatorsIds")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(item_, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (showAsFullTruckLoad != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ShowAsFullTruckLoad")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(showAsFullTruckLoad, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Uses the same round-trip date formatting as ActualLoadTimeEnd.
                if (eadEndLimitPlusOneDay != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("EadEndLimitPlusOneDay")).Append('=').Append(global::System.Uri.EscapeDataString(eadEndLimitPlusOneDay.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // No range check is made here, so zero or negative page sizes are passed through
                // unchanged.
                if (pageSize != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("PageSize")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(pageSize, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (PtLoadId != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("PtLoadId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(PtLoadId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Even when the collections added many pairs, only the single final '&' is
                // removed.
                urlBuilder_.Length--;
                
                var url_ = urlBuilder_.ToString();
                request.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                
                // The body stays unread until the status check below decides how to consume it.
                var response_ = await client.SendAsync(request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }
                    
                    var status_ = ((int)response_.StatusCode).ToString();
                    
                    // As in `LoadColorsAsync`, only a status of exactly 200 returns data, and a
                    // null deserialized list throws.
                    if (status_ is "200")
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTLoadDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                            throw new ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // Error bodies are captured as text before throwing, so the caller can
                        // inspect what the server sent.
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
                    }
                }
                finally
                {
                    // The response is released here whether the list was returned or an exception
                    // was thrown.
                    if (response_ is System.IDisposable disposable_)
                    disposable_.Dispose();
                }
            }
            finally
            {
            }
        }
        
        /// <summary>
        /// Queries api/PTLoads/GetPTLoadListColumns. Its query keys are camelCase (activeState,
        /// moduleCode, …), unlike the PascalCase keys of the other two methods, so any renaming
        /// must match what this endpoint reads.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTLoadUserFieldDisplayInfoDto>> GetPTLoadListColumnsAsync(EPTActiveState activeState, string moduleCode = default, bool? isPermanent = default, int? busyStatus = default, long? acceptedForLoadByTransportUnitId = default, System.Threading.CancellationToken cancellationToken = default)
        {
            var client = _httpClient;
            try
            {
                using var request = new global::System.Net.Http.HttpRequestMessage();
                request.Method = new global::System.Net.Http.HttpMethod("GET");
                request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var urlBuilder_ = new global::System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append("api/PTLoads/GetPTLoadListColumns");
                urlBuilder_.Append('?');
                urlBuilder_.Append(global::System.Uri.EscapeDataString("activeState")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // `moduleCode` is a string, so an empty string is non-null and is sent as
                // "moduleCode=" with an empty value. Only null omits the key.
                if (moduleCode != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("moduleCode")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(moduleCode, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (isPermanent != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("isPermanent")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(isPermanent, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (busyStatus != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("busyStatus")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(busyStatus, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (acceptedForLoadByTransportUnitId != null)
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("acceptedForLoadByTransportUnitId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(acceptedForLoadByTransportUnitId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Strips the trailing '&'. The always-present activeState pair ensures there is
                // one to remove.
                urlBuilder_.Length--;
                
                var url_ = urlBuilder_.ToString();
                request.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                
                // The request is sent with `ResponseHeadersRead`, so content is read only after
                // the headers have been merged below.
                var response_ = await client.SendAsync(request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    var status_ = ((int)response_.StatusCode).ToString();
                    // The same string comparison applies here, so any status other than 200 leads
                    // to `ApiException`.
                    if (status_ is "200")
                    {
                        // The column list is deserialized through the shared reader, which also
                        // provides the raw text used if the object is null.
                        var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTLoadUserFieldDisplayInfoDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                            throw new ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // A missing content object yields a null body text in the exception rather
                        // than a read attempt.
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseText_, headers_, null);
                    }
                }
                finally
                {
                    // Disposing here ends the response on every path, after the body has been read
                    // or the exception created.
                    if (response_ is System.IDisposable disposable_)
                    disposable_.Dispose();
                }
            }
            finally
            {
            }
        }
    }
}
