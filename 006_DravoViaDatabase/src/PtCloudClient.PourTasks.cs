/*
 * Adds two async calls to the partial PtCloudClient, each sending one HTTP request through the
 * shared _httpClient and turning the reply into PTGetPourForViewDto data. Both methods follow the
 * same steps. They start from _baseUrl, append a fixed path and a query string built only from the
 * arguments that are not null, and send the request. They then copy the response and content
 * headers into one dictionary, and either read a 200 body through ReadObjectResponseAsync or throw
 * ApiException. GetPourTasks takes many optional filters and returns a collection, while
 * GetTaskInSeqForEachGroup takes only an optional task id and returns a single DTO. Every literal
 * string, including the HTTP verb, Accept value, path, query keys, date format and error text,
 * comes from agd.anns.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using DravoVia.API;

#pragma warning disable 1591
#nullable enable

namespace DravoVia.Database
{
	#pragma warning disable 8612

    public partial class PtCloudClient
    {
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ICollection<PTGetPourForViewDto>> GetPourTasks(IEnumerable<long>? projectUids, IEnumerable<long>? siteUids, string? phaseCode, System.DateTimeOffset? plannedStartRangeMin, int? plannedStartRangeDaysHigh, int? includeChecklists, long? checklistId, IEnumerable<long>? pTClassificationUids, int? offsetDays, IEnumerable<long>? parentTaskUids, IEnumerable<long>? siteProductionUids, long? checklistItemBaseUid, System.DateTimeOffset? completedDateRangeMin, IEnumerable<long>? qCInspectTitleBaseUid, int? includeTrackedAssets, IEnumerable<long>? igGroupConnectionAssetUids, IEnumerable<long>? pourSchedulesUids, int? includeLogEntries, System.DateTimeOffset? modifiedSince, System.Threading.CancellationToken cancellationToken)
        {
            // The URL is assembled by hand: _baseUrl if set, then the path, then a '?' and one
            // key=value& pair per supplied filter. Null parameters are left out of the query
            // entirely, so the server sees only the filters the caller gave.
            var _client = _httpClient;
            // Only when this flag is true is _client disposed in the outer finally. It starts
            // false and nothing here sets it, so the shared _httpClient outlives the call.
            bool _disposeClient = false;
            try
            {
                // The using declaration disposes the request message when the method exits,
                // whether it returns or throws.
                using var _request = new System.Net.Http.HttpRequestMessage();
                // The verb and the Accept media type are both built from agd.anns results on each
                // call rather than from constants.
                _request.Method = new System.Net.Http.HttpMethod(agd.anns("", 58405));
                _request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 58754)));
				var __pathBuilder = new System.Text.StringBuilder();
                // With no _baseUrl the URL starts at the path, and the Uri below is created as
                // RelativeOrAbsolute, so such a relative URL is still accepted and passed to
                // SendAsync.
                if (!string.IsNullOrEmpty(_baseUrl)) __pathBuilder.Append(_baseUrl);
                __pathBuilder.Append(agd.anns("", 62324));
                // The '?' is always written, even if no filter follows; the trim after the last
                // filter removes it again in that case.
                __pathBuilder.Append('?');
                // Collection filters emit the same key once per element, for example projectUids
                // {3, 8} gives key=3&key=8&. An empty collection adds nothing, just like null.
                if (projectUids != null)
                {
                    foreach (var item_ in projectUids)
                    {
                        // Both key and value pass through Uri.EscapeDataString, so reserved
                        // characters such as '&' or '=' inside a value cannot split the pair.
                        // Non-date values are turned into text by ConvertToString with the
                        // invariant culture.
                        __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 61847))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (siteUids != null)
                {
                    foreach (var item_ in siteUids)
                    {
                        __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 58296))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                // Scalar filters add a single pair, and only when they have a value.
                if (phaseCode != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 58322))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(phaseCode, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (plannedStartRangeMin != null)
                {
                    // Dates skip ConvertToString and are formatted by DateTimeOffset.ToString with
                    // a format string from agd.anns and the invariant culture, so the text does
                    // not depend on the machine's locale. completedDateRangeMin and modifiedSince
                    // use the same format key.
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 58644))).Append('=').Append(System.Uri.EscapeDataString(((System.DateTimeOffset)plannedStartRangeMin).ToString(agd.anns("", 58052), System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (plannedStartRangeDaysHigh != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 61676))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plannedStartRangeDaysHigh, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Flags such as includeChecklists are int? rather than bool, so whatever integer
                // the caller passes is converted and sent.
                if (includeChecklists != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 60159))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(includeChecklists, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (checklistId != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 58804))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(checklistId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (pTClassificationUids != null)
                {
                    foreach (var item_ in pTClassificationUids)
                    {
                        __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 58247))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (offsetDays != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 59202))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(offsetDays, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (parentTaskUids != null)
                {
                    foreach (var item_ in parentTaskUids)
                    {
                        __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 62038))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (siteProductionUids != null)
                {
                    foreach (var item_ in siteProductionUids)
                    {
                        __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 57735))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (checklistItemBaseUid != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 63430))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(checklistItemBaseUid, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (completedDateRangeMin != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 61732))).Append('=').Append(System.Uri.EscapeDataString(((System.DateTimeOffset)completedDateRangeMin).ToString(agd.anns("", 58052), System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (qCInspectTitleBaseUid != null)
                {
                    foreach (var item_ in qCInspectTitleBaseUid)
                    {
                        __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 63443))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (includeTrackedAssets != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 58763))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(includeTrackedAssets, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (igGroupConnectionAssetUids != null)
                {
                    foreach (var item_ in igGroupConnectionAssetUids)
                    {
                        __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 61528))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (pourSchedulesUids != null)
                {
                    foreach (var item_ in pourSchedulesUids)
                    {
                        __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 58132))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (includeLogEntries != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 61490))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(includeLogEntries, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (modifiedSince != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 60741))).Append('=').Append(System.Uri.EscapeDataString(((System.DateTimeOffset)modifiedSince).ToString(agd.anns("", 58052), System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Removes the last character, which is the trailing '&' after the final pair or
                // the lone '?' when no filter was given. For example, path?k=1& becomes path?k=1,
                // and path? becomes path.
                __pathBuilder.Length--;
                var _url = __pathBuilder.ToString();
                _request.RequestUri = new System.Uri(_url, System.UriKind.RelativeOrAbsolute);
                // ResponseHeadersRead makes SendAsync complete once the headers arrive, leaving
                // the body unread on the connection, which is why the response is disposed in the
                // finally below. The token covers this send and ReadObjectResponseAsync, but not
                // the error-body read further down.
                var _response = await _client.SendAsync(_request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    // Response headers are copied first and content headers second into one
                    // dictionary, so a key present in both keeps the content header's values. This
                    // dictionary is passed to ReadObjectResponseAsync and to each ApiException.
                    var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in _response.Headers)
                        headers_[item_.Key] = item_.Value;
                    if (_response.Content != null && _response.Content.Headers != null)
                    {
                        foreach (var item_ in _response.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    // Only status 200 counts as success. Any other code, including other 2xx codes
                    // such as 204, goes to the error branch.
                    var status_ = (int)_response.StatusCode;
                    if (status_ == 200)
                    {
                        // The generic argument selects the type the body is read as. The result
                        // carries Object and also Text, which goes into the exception if Object is
                        // null.
                        var objectResponse_ = await ReadObjectResponseAsync<ICollection<PTGetPourForViewDto>>(_response, headers_, cancellationToken).ConfigureAwait(false);
                        // A 200 reply that yields no object throws instead of returning null, so
                        // callers never receive a null collection from this method.
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException(agd.anns("", 59295), status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // The error body is read as a string only when content exists, and it is
                        // stored on the exception with the status and headers. The message is two
                        // agd.anns pieces placed around the status number.
                        var responseText_ = _response.Content == null ? null : await _response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException(agd.anns("", 63692) + status_.ToString() + agd.anns("", 59020), status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    // Disposing the response frees the connection kept open by
                    // ResponseHeadersRead. This runs on the normal return and on each ApiException
                    // thrown above.
                    if (_response != null)
                        _response.Dispose();
                }
            }
            finally
            {
                // This runs after the inner finally, so the response is always released before the
                // client would be.
                if (_disposeClient)
                    _client.Dispose();
            }
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<PTGetPourForViewDto> GetTaskInSeqForEachGroup(long? taskId, System.Threading.CancellationToken cancellationToken)
        {
            // Same sequence as GetPourTasks, but with one optional query parameter and a single
            // DTO as the result instead of a collection.
            var _client = _httpClient;
            bool _disposeClient = false;
            try
            {
                using var _request = new System.Net.Http.HttpRequestMessage();
                _request.Method = new System.Net.Http.HttpMethod(agd.anns("", 62734));
                _request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 57877)));
				var __pathBuilder = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) __pathBuilder.Append(_baseUrl);
                __pathBuilder.Append(agd.anns("", 63152));
                __pathBuilder.Append('?');
                // A null taskId sends the request with no query at all, because the '?' appended
                // above is removed by the trim below.
                if (taskId != null)
                {
                    __pathBuilder.Append(System.Uri.EscapeDataString(agd.anns("", 60173))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(taskId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // For example, taskId 42 gives path?k=42&, and the trim leaves path?k=42, where k
                // is the key from agd.anns.
                __pathBuilder.Length--;
                var _url = __pathBuilder.ToString();
                _request.RequestUri = new System.Uri(_url, System.UriKind.RelativeOrAbsolute);
                var _response = await _client.SendAsync(_request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in _response.Headers)
                        headers_[item_.Key] = item_.Value;
                    if (_response.Content != null && _response.Content.Headers != null)
                    {
                        foreach (var item_ in _response.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    var status_ = (int)_response.StatusCode;
                    if (status_ == 200)
                    {
                        // The body is read as one PTGetPourForViewDto, not a collection. A missing
                        // object throws ApiException with its own agd.anns message.
                        var objectResponse_ = await ReadObjectResponseAsync<PTGetPourForViewDto>(_response, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException(agd.anns("", 59910), status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // Non-200 handling mirrors GetPourTasks and differs only in the agd.anns
                        // message pieces around the status.
                        var responseText_ = _response.Content == null ? null : await _response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException(agd.anns("", 59597) + status_.ToString() + agd.anns("", 62186), status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    if (_response != null)
                        _response.Dispose();
                }
            }
            finally
            {
                // _disposeClient stays false here as well, so this method never disposes
                // _httpClient.
                if (_disposeClient)
                    _client.Dispose();
            }
        }

	}

	#pragma warning restore  108
}
#pragma warning restore 1591
