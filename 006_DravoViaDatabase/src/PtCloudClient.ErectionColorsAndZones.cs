/*
 * Builds and sends two HTTP queries through the `_httpClient` field. One returns a single
 * `PTErectionJobColorsDto` and the other a collection of `PTErectionZoneDto`; each response
 * becomes either that object or an `ApiException`. Both methods take the same path: they assemble
 * a URL from `_baseUrl`, a fixed path and a query string of escaped key=value pairs, then send it
 * with the caller's cancellation token. They then merge the response and content headers into one
 * dictionary and read the body as the result type only when the status is 200. Null optional
 * filters are left out of the query, while the enum arguments are always sent, and the two methods
 * share no state beyond `_httpClient` and `_baseUrl`.
 */
namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient 
    {
        /// <summary>
        /// Requests job colours filtered by `stateFilter` plus any non-null optional filters, so
        /// passing all nulls yields a query with a single pair. On status 200 it returns the object
        /// read from the body; it throws `ApiException` for any other status, or when a 200 body
        /// yields no object. The token is handed to both the send and the body read.
        /// </summary>
        public async System.Threading.Tasks.Task<PTErectionJobColorsDto> GetPTErectionJobColorsByJobIdAsync(EPTActiveState stateFilter, bool? usingHolds, long? batchFilter, int? levelFilter, long? errectionBatchFilter, System.Threading.CancellationToken cancellationToken)
        {
            // The client is read once into a local, so the whole call uses the instance present at
            // this point.
            var client_ = _httpClient;
            try
            {
                // The request is disposed when this `using` block ends, which comes after the
                // response below has been disposed in its own `finally`.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod(agd.anns("", 59202));
                    // `Parse` throws `FormatException` if the media type text is not a valid
                    // Accept header value, before any URL is built.
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 60065)));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    // With a null or empty `_baseUrl` the URL stays relative.
                    // `UriKind.RelativeOrAbsolute` accepts that, but `SendAsync` then needs a
                    // `BaseAddress` on the client or it throws `InvalidOperationException`.
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append(agd.anns("", 59876));
                    // The `'?'` is added unconditionally because `stateFilter` is always written
                    // right after it.
                    urlBuilder_.Append('?');
                    // Every pair ends in `'&'`. `EscapeDataString` is applied to key and value
                    // separately, so an `'&'`, `'='` or space inside a value is percent-encoded
                    // and cannot split or end the pair.
                    urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 57909))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(stateFilter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // A null filter contributes nothing at all, so the server sees the parameter
                    // as absent rather than empty.
                    if (usingHolds != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62077))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(usingHolds, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (batchFilter != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62399))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(batchFilter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (levelFilter != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 59118))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(levelFilter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (errectionBatchFilter != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 60727))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(errectionBatchFilter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the trailing `'&'` left by the last pair written. This is only correct
                    // because `stateFilter` guarantees at least one pair, e.g. "?k=3&" becomes
                    // "?k=3".
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // `ResponseHeadersRead` lets `SendAsync` complete once headers arrive, leaving
                    // the body unread on the connection until it is consumed or the response is
                    // disposed. `ConfigureAwait(false)` keeps the continuation off any captured
                    // synchronization context.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Response headers are copied first and content headers second. Indexer
                        // assignment means a key present in both keeps the content-header values
                        // instead of throwing, as `Add` would.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only exactly 200 counts as success; 201, 204 or any other status,
                        // including other 2xx codes, goes to the error branch.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTErectionJobColorsDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose read result carries no object is still treated as a
                            // failure, and the raw `Text` is kept in the exception.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(agd.anns("", 59799), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The error body is read without the cancellation token. The message
                            // is the status number spliced between two strings, so a 404 puts
                            // "404" between them, and status, body and headers all travel with the
                            // exception.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(agd.anns("", 59310) + status_ + agd.anns("", 62498), status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposing here releases the connection held open by
                        // `ResponseHeadersRead` on every path, including both throws above.
                        if (response_ != null)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Requests erection zones for a piece selection and returns the collection read from a 200
        /// body. The enum arguments `stateFilter`, `selectType`, `searchOption`,
        /// `pieceSelectTypeFlags` and `startOption` are always sent. Nullable scalars are sent only
        /// when set, and each non-null sequence argument expands into one pair per element. Error
        /// handling and disposal match the colours method.
        /// </summary>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTErectionZoneDto>> GetPTErectionZonesByPieceAsync(EPTActiveState stateFilter, int? layerFilter, string mark, long? detailNumber, bool? usingHolds, long? batchFilter, long? erectionPieceId, double? x, System.Collections.Generic.IEnumerable<long>? statusFilter, EPTErectionPieceType selectType, long? detailType, int? searchZone, EPTErectionPieceSearchOption searchOption, System.Collections.Generic.IEnumerable<int>? layers, System.Collections.Generic.IEnumerable<long>? batches, System.Collections.Generic.IEnumerable<long>? erectionPieces, System.Collections.Generic.IEnumerable<long>? details, System.Collections.Generic.IEnumerable<double>? elevations, EPTErectionPieceSelectType pieceSelectTypeFlags, bool? startErection, EPTErectionPieceStartOption startOption, int? erectionSearchZoneFilter, long? erectionBatchFilter, System.Threading.CancellationToken cancellationToken)
        {
            // Checked before the request is created, so a null `mark` fails with
            // `ArgumentNullException` without any network call. An empty `mark` passes this check
            // and is sent with an empty value.
            if (mark == null)
            {
                throw new System.ArgumentNullException(agd.anns("", 56420));
            }

            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod(agd.anns("", 59202));
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 60065)));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append(agd.anns("", 59876));
                    urlBuilder_.Append('?');
                    urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62077))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(stateFilter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (layerFilter != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62226))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(layerFilter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // `mark` is written unconditionally, between `layerFilter` and `detailNumber`;
                    // pairs appear in the same order as the method's parameters.
                    urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62277))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(mark, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (detailNumber != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 57916))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(detailNumber, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (usingHolds != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62440))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(usingHolds, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (batchFilter != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 59118))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(batchFilter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (erectionPieceId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62483))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(erectionPieceId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The double `x` is converted by `ConvertToString` with the invariant culture
                    // passed in, not the current thread culture.
                    if (x != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 60814))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(x, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // A sequence becomes repeated pairs under one key, e.g. `statusFilter` {3, 7}
                    // adds "k=3&k=7&". An empty sequence adds nothing and a null one is skipped,
                    // and each sequence is enumerated once here.
                    if (statusFilter != null)
                    {
                        foreach (var item_ in statusFilter)
                        {
                            urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62254))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                        }
                    }
                    // `selectType` is appended even at its default value, because the enum
                    // parameters are not nullable and are never omitted.
                    urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 60629))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(selectType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (detailType != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 60246))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(detailType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (searchZone != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 60415))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(searchZone, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 56443))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(searchOption, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // `layers`, `batches`, `erectionPieces`, `details` and `elevations` follow the
                    // same repeated-key expansion as `statusFilter`, each under its own key.
                    if (layers != null)
                    {
                        foreach (var item_ in layers)
                        {
                            urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 58248))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                        }
                    }
                    if (batches != null)
                    {
                        foreach (var item_ in batches)
                        {
                            urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 57432))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                        }
                    }
                    if (erectionPieces != null)
                    {
                        foreach (var item_ in erectionPieces)
                        {
                            urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62516))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                        }
                    }
                    if (details != null)
                    {
                        foreach (var item_ in details)
                        {
                            urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62615))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                        }
                    }
                    if (elevations != null)
                    {
                        foreach (var item_ in elevations)
                        {
                            urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 59233))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                        }
                    }
                    // `pieceSelectTypeFlags` is sent as one value produced by `ConvertToString`,
                    // not split into separate pairs.
                    urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 60902))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(pieceSelectTypeFlags, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (startErection != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 63055))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(startErection, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 62537))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(startOption, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (erectionSearchZoneFilter != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 63205))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(erectionSearchZoneFilter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (erectionBatchFilter != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 60466))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(erectionBatchFilter, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The required pairs guarantee the builder ends in `'&'`, so shortening
                    // `Length` by one removes exactly that separator and nothing else.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The token can cancel the send itself; headers are available as soon as this
                    // completes, while the body stays unread until the status is checked.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Same success rule as the colours method: only status 200 reaches the
                        // body read.
                        if (status_ == 200)
                        {
                            // The body is read as an `ICollection` of `PTErectionZoneDto`; a null
                            // result throws with the raw text even though the status was 200.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTErectionZoneDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(agd.anns("", 59799), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // For non-200 statuses the body text, if any, is attached to the
                            // `ApiException` together with the status and merged headers.
                            var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(agd.anns("", 59310) + status_ + agd.anns("", 62498), status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposal in `finally` runs whether the method returns the collection or
                        // throws, freeing the connection kept open by `ResponseHeadersRead`.
                        if (response_ != null)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

    }
}
