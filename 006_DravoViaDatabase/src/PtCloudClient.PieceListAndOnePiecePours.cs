/*
 * Sends GET requests to two endpoints under api/ptcloud, one returning manufacturing piece records
 * and one returning one-piece pour records, each as a collection of DTOs parsed from JSON. Each
 * async method builds a query string from its arguments, sends it through the class's _httpClient
 * against _baseUrl, gathers the response headers, and returns the parsed body only for status 200,
 * throwing ApiException otherwise. The overloads without a token forward to the async versions
 * with CancellationToken.None. The two methods share only _httpClient, _baseUrl and the helpers
 * ConvertToString and ReadObjectResponseAsync, so they can be called in any order and at the same
 * time.
 */
using DravoVia.Database;
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <param name="ptActiveState">In example filtering for the last months, we use ptActiveState parameter = EPTActiveState.True. Like this /api/ptcloud/getmanufacturingpiecelist?ptActiveState=true&amp;POdbId=24002030&amp;dateFrom=2020-12-01T08%3A49%3A43.868159Z&amp;dateTo=2023-12-22T08%3A49%3A43.868159Z&amp;tsSelectType=1</param>
        /// <param name="POCode">7-digit ExpressID code of PO</param>
        /// <param name="PTCode">10-digit ExpressID code of PT</param>
        /// <param name="podbChangedFrom">6 months to the changed date</param>
        /// <param name="isinacTtlg">Whether we get piece from non-active litings too.</param>
        /// <param name="TTLGodbIdFrom">TTLG odbId from list we can pass to get only specific list.</param>
        /// <param name="TTLGodbIdTo">TTLG odbId to list we can pass to get only specific list.</param>
        /// <param name="POdbIdbList">POdbIdbList filtering.</param>
        /// <param name="PTdbIdList">PtdbIdList filtering.</param>
        /// <param name="ttlgdbIdbList">TTLGdbIds to list filtering.</param>
        /// <param name="tsSelectType">TSTestingMount vs ExecMount = 0 vs 1</param>
        /// <param name="piecesWithCubings">Get pieces of the list from this cubing count</param>

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto>> GetManufacturingPieceListAsync(EPTActiveState ptActiveState, string? POCode, string? PTCode, long? podbChangedFrom, bool? isinacTtlg, System.Collections.Generic.IEnumerable<long>? TTLGodbIdFrom, System.Collections.Generic.IEnumerable<long>? TTLGodbIdTo, System.DateTimeOffset? dateFrom, System.Collections.Generic.IEnumerable<long>? POdbIdbList, System.Collections.Generic.IEnumerable<long>? PTdbIdList, System.Collections.Generic.IEnumerable<long>? ttlgdbIdbList, EMPLSelectType tsSelectType, int? piecesWithCubings, long? attestDbId)
        {
            // Forwards every argument unchanged, with CancellationToken.None, so a call made
            // through this overload cannot be cancelled.
            return GetManufacturingPieceListAsync(ptActiveState, POCode, PTCode, podbChangedFrom, isinacTtlg, TTLGodbIdFrom, TTLGodbIdTo, dateFrom, POdbIdbList, PTdbIdList, ttlgdbIdbList, tsSelectType, piecesWithCubings, attestDbId, System.Threading.CancellationToken.None);
        }

        /// <param name="ptActiveState">In example filtering for the last months, we use ptActiveState parameter = EPTActiveState.True. Like this /api/ptcloud/getmanufacturingpiecelist?ptActiveState=true&amp;POdbId=24002030&amp;dateFrom=2020-12-01T08%3A49%3A43.868159Z&amp;dateTo=2023-12-22T08%3A49%3A43.868159Z&amp;tsSelectType=1</param>
        /// <param name="POCode">7-digit ExpressID code of PO</param>
        /// <param name="PTCode">10-digit ExpressID code of PT</param>
        /// <param name="podbChangedFrom">6 months to the changed date</param>
        /// <param name="isinacTtlg">Whether we get piece from non-active litings too.</param>
        /// <param name="TTLGodbIdFrom">TTLG odbId from list we can pass to get only specific list.</param>
        /// <param name="TTLGodbIdTo">TTLG odbId to list we can pass to get only specific list.</param>
        /// <param name="POdbIdbList">POdbIdbList filtering.</param>
        /// <param name="PTdbIdList">PtdbIdList filtering.</param>
        /// <param name="ttlgdbIdbList">TTLGdbIds to list filtering.</param>
        /// <param name="tsSelectType">TSTestingMount vs ExecMount = 0 vs 1</param>
        /// <param name="piecesWithCubings">Get pieces of the list from this cubing count</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>

        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto>> GetManufacturingPieceListAsync(EPTActiveState ptActiveState, string? POCode, string? PTCode, long? podbChangedFrom, bool? isinacTtlg, System.Collections.Generic.IEnumerable<long>? TTLGodbIdFrom, System.Collections.Generic.IEnumerable<long>? TTLGodbIdTo, System.DateTimeOffset? dateFrom, System.Collections.Generic.IEnumerable<long>? POdbIdbList, System.Collections.Generic.IEnumerable<long>? PTdbIdList, System.Collections.Generic.IEnumerable<long>? ttlgdbIdbList, EMPLSelectType tsSelectType, int? piecesWithCubings, long? attestDbId, System.Threading.CancellationToken cancellationToken)
        {
            // The shared client is only borrowed; disposeHttpClient stays false, so the outer
            // finally block never disposes it and later calls can reuse it.
            var httpClient = _httpClient;
            var disposeHttpClient = false;
            try
            {
                // The using block disposes the request message once the response has been handled
                // or an exception has left the block.
                using (var httpRequest = new System.Net.Http.HttpRequestMessage())
                {
                    httpRequest.Method = new System.Net.Http.HttpMethod("GET");
                    // Asks the server for JSON, which ReadObjectResponseAsync then parses into the
                    // DTO collection.
                    httpRequest.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    System.Text.StringBuilder urlBuilder_ = new System.Text.StringBuilder();
                    // _baseUrl is added exactly as it is and the path below carries no leading
                    // slash, so a non-empty base needs its own trailing '/'. With an empty base
                    // the URL stays relative and is resolved against the client's BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("api/ptcloud/getmanufacturingpiecelist");
                    urlBuilder_.Append('?');
                    // ptActiveState is an enum rather than a nullable value, so this pair is
                    // always sent and the query string always has at least one parameter. Every
                    // pair ends with '&', and the final one is trimmed below.
                    urlBuilder_.Append(System.Uri.EscapeDataString("ptActiveState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ptActiveState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // A null argument is left out of the URL entirely. An empty string is still
                    // sent, as "POCode=" with no value.
                    if (POCode != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("POCode")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(POCode, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (PTCode != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PTCode")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(PTCode, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (podbChangedFrom != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("podbChangedFrom")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(podbChangedFrom, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (isinacTtlg != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("isinacTtlg")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isinacTtlg, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // A list argument adds one name=value pair per element, repeating the name.
                    // For example, {5, 7} gives "TTLGodbIdFrom=5&TTLGodbIdFrom=7&". An empty list
                    // adds nothing, so it is sent the same way as null.
                    if (TTLGodbIdFrom != null)
                    {
                        foreach (var item_ in TTLGodbIdFrom)
                            urlBuilder_.Append(System.Uri.EscapeDataString("TTLGodbIdFrom")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (TTLGodbIdTo != null)
                    {
                        foreach (var item_ in TTLGodbIdTo)
                            urlBuilder_.Append(System.Uri.EscapeDataString("TTLGodbIdTo")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (dateFrom != null)
                    {
                        // Uses the round-trip "o" format, which keeps the offset and fractional
                        // seconds. Escaping turns ':' into %3A and a '+' in the offset into %2B,
                        // so the server receives the exact instant.
                        urlBuilder_.Append(System.Uri.EscapeDataString("dateFrom")).Append('=').Append(System.Uri.EscapeDataString(((System.DateTimeOffset)dateFrom).ToString("o", System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (POdbIdbList != null)
                    {
                        foreach (var item_ in POdbIdbList)
                            urlBuilder_.Append(System.Uri.EscapeDataString("POdbIdbList")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (PTdbIdList != null)
                    {
                        foreach (var item_ in PTdbIdList)
                            urlBuilder_.Append(System.Uri.EscapeDataString("PTdbIdList")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ttlgdbIdbList != null)
                    {
                        foreach (var item_ in ttlgdbIdbList)
                            urlBuilder_.Append(System.Uri.EscapeDataString("ttlgdbIdbList")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Like ptActiveState, tsSelectType is not nullable, so it is always sent.
                    urlBuilder_.Append(System.Uri.EscapeDataString("tsSelectType")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tsSelectType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (piecesWithCubings != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("piecesWithCubings")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(piecesWithCubings, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (attestDbId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("attestDbId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(attestDbId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removes the last character, which here is always the trailing '&' of the
                    // final pair, because ptActiveState is always appended.
                    urlBuilder_.Length--;
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL built from _baseUrl and a bare
                    // relative path when _baseUrl is empty.
                    httpRequest.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    // With ResponseHeadersRead, the call returns as soon as the headers arrive and
                    // the body is read later. The response therefore holds the connection until it
                    // is disposed in the finally block below. A cancelled token or a network
                    // failure throws from here, before any status check.
                    var response_ = await httpClient.SendAsync(httpRequest, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers are copied first and content headers second. If the
                        // same name appears in both, the content header's value replaces the
                        // earlier one. The dictionary is passed along so that any ApiException
                        // carries the headers.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only exactly 200 counts as success. Any other code, including other 2xx
                        // codes such as 201 or 204, goes to the else branch and throws.
                        if (status_ == 200)
                        {
                            // Parsing reads the body now, while the response is still open. The
                            // returned Text is kept so it can be attached to an exception.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A body that parses to null, such as the JSON literal null, is
                            // treated as an error rather than returned, so callers never receive
                            // null from this method.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // Reads the raw body so the exception can show what the server sent.
                            // This read is not given the cancellation token.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // disposeResponse_ is always true here, so the response is disposed on
                        // every path, both after a successful return and after a throw.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // disposeHttpClient is still false at this point, so the shared client is left
                // open.
                if (disposeHttpClient)
                    httpClient.Dispose();
            }
        }

        /// <summary>6.- Details of every ONE transaction that is given by the request.</summary>
        /// <param name="TTLGOdbId">List changed date from. Getter path gettls6month. Example /api/ptcloud/getonepieceliststoKompass?TTLGOdbId=48593780 /api/ptcloud/getonepiecepourlist?TTLGOdbId=48593675 /api/ptcloud/getonepiecepourlist?TTLGOdbId=38546952 /api/ptcloud/getonepieceliststoKompass?TTLGOdbId=33358650</param>

        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTOnePiecePourDto>> GetOnePiecePourListAsync(long? TTLGOdbId)
        {
            // Forwards with CancellationToken.None, so a call made through this overload cannot be
            // cancelled.
            return GetOnePiecePourListAsync(TTLGOdbId, System.Threading.CancellationToken.None);
        }

        /// <summary>6.- Details of every ONE transaction that is given by the request.</summary>
        /// <param name="TTLGOdbId">List changed date from. Getter path gettls6month. Example /api/ptcloud/getonepieceliststoKompass?TTLGOdbId=48593780 /api/ptcloud/getonepiecepourlist?TTLGOdbId=48593675 /api/ptcloud/getonepiecepourlist?TTLGOdbId=38546952 /api/ptcloud/getonepieceliststoKompass?TTLGOdbId=33358650</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>

        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTOnePiecePourDto>> GetOnePiecePourListAsync(long? TTLGOdbId, System.Threading.CancellationToken cancellationToken)
        {
            // Borrows the shared client just as the piece-list method does. disposeHttpClient is
            // never set, so the client is not disposed.
            var httpClient = _httpClient;
            var disposeHttpClient = false;
            try
            {
                using (var httpRequest = new System.Net.Http.HttpRequestMessage())
                {
                    httpRequest.Method = new System.Net.Http.HttpMethod("GET");
                    httpRequest.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    System.Text.StringBuilder urlBuilder_ = new System.Text.StringBuilder();
                    // Uses the same base-URL rule as the piece-list request: a non-empty _baseUrl
                    // must end with '/' for the path to join correctly.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("api/ptcloud/getonepiecepourlist");
                    urlBuilder_.Append('?');
                    // This is the only parameter, and when TTLGOdbId is null nothing is appended
                    // after the '?'.
                    if (TTLGOdbId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("TTLGOdbId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(TTLGOdbId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removes either the trailing '&' or the bare '?'. For example, 42 gives
                    // "…getonepiecepourlist?TTLGOdbId=42&", which becomes "…?TTLGOdbId=42", while
                    // null gives "…getonepiecepourlist?", which becomes "…getonepiecepourlist".
                    urlBuilder_.Length--;
                    var url_ = urlBuilder_.ToString();
                    httpRequest.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    // Sends the request with the headers-first option, so the response must stay
                    // undisposed until the body has been read below.
                    var response_ = await httpClient.SendAsync(httpRequest, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Merges the headers the same way as the piece-list method, so a content
                        // header replaces a response header that has the same name.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only status 200 returns data; every other code throws ApiException with
                        // the body text.
                        if (status_ == 200)
                        {
                            // Parses the body into pour DTOs through the same helper the
                            // piece-list method uses, keeping Text for error reporting.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTOnePiecePourDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // When Content is null, the exception gets a null body text instead of
                            // an empty read.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response on both the success path and the error path, which
                        // releases the connection held open by ResponseHeadersRead.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // The flag is never changed from false, so the borrowed client stays open for
                // later calls.
                if (disposeHttpClient)
                    httpClient.Dispose();
            }
        }
    }
}
