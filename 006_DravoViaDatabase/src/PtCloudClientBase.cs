/*
 * Three async calls that each build a query-string URL from an EPTActiveState plus optional
 * filters, send it through the class's shared _httpClient, and return a deserialized collection of
 * widget DTOs. All three follow the same path: set the verb and Accept header, append _baseUrl and
 * a path segment, add a key=value pair for each non-null argument, trim the trailing '&', send,
 * merge the response and content headers into one dictionary, then return the body parsed by
 * ReadObjectResponseAsync on status 200 or throw ApiException. They keep no state between calls
 * and use ConvertToString with the invariant culture so numbers and booleans format the same on
 * every machine. Each call disposes its own request and response but not the shared client.
 */
namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {
        /// <summary>
        /// Returns the parsed collection only when the server answers 200 with a body that
        /// deserializes to a non-null object; every other outcome ends in ApiException. Because it
        /// is virtual, a subclass can replace the whole exchange. The cancellationToken reaches the
        /// send and the body parsing.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPiecesListGetPieceDetailsLoadingDailyWidgetDto>> MyCustomPostMethodAsync(EPTActiveState activeState, global::System.Collections.Generic.IEnumerable<long> ptLoadsIds = default, bool? organizeByLoads = default, long? projectId = default, long? projectLevelId = default, global::System.DateTimeOffset? reportDate = default, int? customerId = default, long? pieceId = default, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var httpClient = this._httpClient;
            // Stays false, so the finally block below leaves the shared client open for later
            // calls.
            var disposeClient = false;
            try
            {
                // The using block disposes the request message when the call ends, whether it
                // returns or throws.
                using (var request = new global::System.Net.Http.HttpRequestMessage())
                {
                    // The HTTP verb comes from agd.anns rather than a predefined HttpMethod
                    // constant; HttpMethod accepts any method name given as a string.
                    request.Method = new global::System.Net.Http.HttpMethod(agd.anns("", 62029));
                    // Parse throws FormatException if the string from agd.anns is not a valid
                    // media type.
                    request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 57732)));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // With an empty or null _baseUrl only the path is written, leaving a relative
                    // URI that HttpClient can send only if it has a BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl))
                    {
                        urlBuilder_.Append(_baseUrl);
                    }
                    urlBuilder_.Append(agd.anns("", 59037));
                    urlBuilder_.Append('?');
                    // activeState is always written first and always ends with '&', so the query
                    // is never empty and the trim below always removes an '&' rather than the '?'.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 58551)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // A null list adds nothing, and an empty one adds nothing either. Each id
                    // repeats the same key, so ids 5 and 9 give key=5&key=9&.
                    if (ptLoadsIds != null)
                    {
                        foreach (var item_ in ptLoadsIds)
                        {
                            urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 58710)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(item_, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                        }
                    }
                    // Each optional filter is sent only when it has a value; a null filter is left
                    // out of the query entirely rather than sent empty.
                    if (organizeByLoads != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 58229)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(organizeByLoads, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (projectId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 58459)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(projectId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (projectLevelId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 62098)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(projectLevelId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (reportDate != null)
                    {
                        // The date is formatted with a format string from agd.anns and the
                        // invariant culture before escaping, so the text does not depend on the
                        // thread culture.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 62386)) + '=').Append(global::System.Uri.EscapeDataString(((global::System.DateTimeOffset)reportDate).ToString(agd.anns("", 60586), global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (customerId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 60630)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(customerId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pieceId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 58436)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(pieceId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    // Drops the final '&': a query built as a=1&b=2& becomes a=1&b=2.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL (when _baseUrl was set) and a
                    // bare path.
                    request.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // ResponseHeadersRead returns as soon as the headers arrive, leaving the body
                    // unread until it is parsed or read as a string below. ConfigureAwait(false)
                    // avoids resuming on the caller's synchronization context.
                    var response_ = await httpClient.SendAsync(request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Always true here, so the finally block below disposes the response, which
                    // also releases its content stream.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers go in first and content headers second; the indexer
                        // overwrites, so a name present in both keeps the content header's values.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only exactly 200 counts as success; 201, 204 and every other status fall
                        // to the error branch.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<PTErectionPiecesListGetPieceDetailsLoadingDailyWidgetDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body deserializes to null is still an error; the raw
                            // text kept by ReadObjectResponseAsync goes into the exception for
                            // diagnosis.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(agd.anns("", 58394), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The body is read as plain text rather than parsed, so any error
                            // payload reaches the caller; with no content it stays null.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message is the status number placed between two strings from
                            // agd.anns, and the numeric status is passed separately so callers
                            // need not parse the message.
                            throw new ApiException(agd.anns("", 59793) + status_ + agd.anns("", 62908), status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Runs after a return or a throw alike, so the response is released on
                        // every path once it has been received.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient)
                    httpClient.Dispose();
            }
        }

        /// <summary>
        /// Same request and response pattern as the call above, with a different filter set:
        /// activeState plus optional showOnlyActiveLoads, projectId, customerId and pieceId. It
        /// returns load-number DTOs on 200 and throws ApiException otherwise, including on a 200
        /// with a null body.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPiecesGetAllLoadNumbersForWidgettDto>> GetAllLoadNumbersForWidgetAsync(EPTActiveState activeState, bool? showOnlyActiveLoads = default, long? projectId = default, int? customerId = default, long? pieceId = default, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using (var request = new global::System.Net.Http.HttpRequestMessage())
                {
                    request.Method = new global::System.Net.Http.HttpMethod(agd.anns("", 63116));
                    request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 62220)));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl))
                    {
                        urlBuilder_.Append(_baseUrl);
                    }
                    urlBuilder_.Append(agd.anns("", 61831));
                    urlBuilder_.Append('?');
                    // activeState is the one required parameter and is written unconditionally,
                    // which keeps the trailing-'&' trim below correct even when every optional
                    // filter is null.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 59494)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // A false value is still sent, because only null is skipped; ConvertToString
                    // decides the text written for true and false.
                    if (showOnlyActiveLoads != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 59636)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(showOnlyActiveLoads, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (projectId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 62138)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(projectId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (customerId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 58754)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(customerId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pieceId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 61973)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(pieceId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    // Removes the '&' left by the last pair written, whether that was activeState
                    // or one of the optional filters.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    var response_ = await httpClient.SendAsync(request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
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

                        var status_ = (int)response_.StatusCode;
                        // The success check compares the integer status against 200.
                        if (status_ == 200)
                        {
                            // Deserialization is delegated to ReadObjectResponseAsync with the
                            // same headers and cancellation token, so parsing can be cancelled
                            // too.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<PTErectionPiecesGetAllLoadNumbersForWidgettDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(agd.anns("", 62880), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The error message wraps the status between two agd.anns strings;
                            // responseData_ carries the body text, or null when there was no
                            // content.
                            throw new ApiException(agd.anns("", 59078) + status_ + agd.anns("", 59902), status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClient)
                    httpClient.Dispose();
            }
        }

        /// <summary>
        /// Same pattern again, filtered by activeState and optional organizeByLoads, progressId,
        /// progress, customerId and pieceId. Unlike the two calls above, it compares the status as
        /// text, and it re-reads the numeric status from the response whenever it builds an
        /// exception.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTErectionPiecesGetLoadDetailsForWidgetDto>> GetLoadDetailsForWidgetAsync(EPTActiveState activeState, bool? organizeByLoads = default, long? progressId = default, double? progress = default, int? customerId = default, long? pieceId = default, global::System.Threading.CancellationToken cancellationToken = default)
        {
            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using (var request = new global::System.Net.Http.HttpRequestMessage())
                {
                    request.Method = new global::System.Net.Http.HttpMethod(agd.anns("", 11331));
                    request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 61591)));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl))
                    {
                        urlBuilder_.Append(_baseUrl);
                    }
                    urlBuilder_.Append(agd.anns("", 11305));
                    urlBuilder_.Append('?');
                    // activeState goes in before any optional pair, so at least one '&' always
                    // exists for the trim below.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 12370)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (organizeByLoads != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 11700)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(organizeByLoads, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (progressId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 12333)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(progressId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (progress != null)
                    {
                        // progress is a double; formatting it with the invariant culture writes a
                        // '.' decimal separator, so 0.75 is sent as 0.75 even under a culture that
                        // would write 0,75.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 11430)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(progress, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (customerId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 12067)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(customerId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pieceId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 12447)) + '=').Append(global::System.Uri.EscapeDataString(ConvertToString(pieceId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    // Trims the one trailing '&'; the '?' written earlier stays because
                    // activeState always follows it.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    var response_ = await httpClient.SendAsync(request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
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

                        // The integer status is turned into its decimal text, so 200 becomes the
                        // string "200" before the comparison below.
                        var status_ = ((int)response_.StatusCode).ToString();
                        // Success requires the status text to equal the string from agd.anns
                        // exactly; any status whose text differs takes the error branch.
                        if (status_ == agd.anns("", 10962))
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<PTErectionPiecesGetLoadDetailsForWidgetDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                // The exception gets the integer status cast again from the
                                // response, because status_ in this method holds text.
                                throw new ApiException(agd.anns("", 12184), (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // status_ is already text here, so it goes into the message as is,
                            // while the integer status is recomputed for the exception's status
                            // argument.
                            throw new ApiException(agd.anns("", 11569) + status_ + agd.anns("", 11980), (int)response_.StatusCode, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposing the response here also closes the content stream that
                        // ResponseHeadersRead left open.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClient is never set to true, so the shared _httpClient stays open for the
                // class's next call.
                if (disposeClient)
                    httpClient.Dispose();
            }
        }
    }
}
