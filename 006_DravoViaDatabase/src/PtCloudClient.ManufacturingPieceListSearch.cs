/*
 * Wraps three calls to a remote HTTP API: deleting a batch of manufacturing piece lists, a
 * find-best lookup that posts a JSON body, and a control-number text search. Each operation has a
 * pair of methods: the overload without a token forwards to the one with a CancellationToken,
 * which does the work. That method builds an HttpRequestMessage whose method name, Accept type,
 * path and parameter names come from StringDecryptor.Decrypt. It appends the path to _baseUrl and
 * adds query parameters or a serialized body, then sends the request through the shared
 * _httpClient. A status of 200 is read by ReadObjectResponseAsync into the typed result, and any
 * other status ends in an ApiException carrying the status, raw body and merged headers.
 */
namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public System.Threading.Tasks.Task<PTDeleteManufacturingPieceListInput> ManufacturingPieceListDeleteListAsync(long id, long? customerId, System.Collections.Generic.IEnumerable<long> ids2Delete, bool? useDependency, long? locationId, string lang, bool? forceDelete, int? batchSize, long? belongsToId)
        {
            // Passes CancellationToken.None, so a caller of this overload cannot cancel the
            // request once it is started.
            return ManufacturingPieceListDeleteListAsync(id, customerId, ids2Delete, useDependency, locationId, lang, forceDelete, batchSize, belongsToId, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<PTDeleteManufacturingPieceListInput> ManufacturingPieceListDeleteListAsync(long id, long? customerId, System.Collections.Generic.IEnumerable<long> ids2Delete, bool? useDependency, long? locationId, string lang, bool? forceDelete, int? batchSize, long? belongsToId, System.Threading.CancellationToken cancellationToken)
        {
            // The HttpClient is the class's shared instance; it is only borrowed here and is never
            // disposed by this method.
            var client_ = _httpClient;
            try
            {
                // The using block disposes the request message once the response has been handled
                // or an exception leaves the block.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The HttpMethod constructor rejects a null or empty name, so the decrypted
                    // text must be a non-empty method token or this line throws before anything is
                    // sent.
                    request_.Method = new System.Net.Http.HttpMethod(StringDecryptor.Decrypt("\u000e\u0007Sjmoi\u0010?B\u0001T\u000f", 59675));
                    // MediaTypeWithQualityHeaderValue.Parse throws a FormatException if the
                    // decrypted text is not a valid media type.
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(StringDecryptor.Decrypt("$5@\0167RB87", 63233)));
                    var urlBuilder_ = new System.Text.StringBuilder();
                    // When _baseUrl is null or empty, the URL stays relative, and HttpClient can
                    // only send it if the client has a BaseAddress set.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // The path is appended as is, without escaping, so it must already be valid
                    // URL text.
                    urlBuilder_.Append(StringDecryptor.Decrypt("\u001f\u0018]Y\u000f*@Y\u001en\u001eI@\u001d:\nC/3\u00056\u0013,\u000b", 61034));
                    // The '?' is always written because the id pair below is unconditional, so at
                    // least one parameter always follows it.
                    urlBuilder_.Append('?');
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("3*f\"|]RS\u0002", 59532))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // Null optional values are left out of the query entirely rather than sent as
                    // empty values; the same rule holds for every nullable parameter below.
                    if (customerId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("?s6L\u0016B&z", 59148))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(customerId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // A null ids2Delete adds nothing, and an empty sequence adds nothing either.
                    if (ids2Delete != null)
                    {
                        // Each id becomes its own pair under the same name, so ids {3, 7} append
                        // "name=3&name=7&". The sequence is enumerated once, here.
                        foreach (var item_ in ids2Delete)
                        {
                            urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("\u00017'\"`)p\u0017t8", 61039))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                        }
                    }
                    if (useDependency != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("y0#?\u000b\0d)<\u001a", 63533))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(useDependency, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (locationId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt(";\u001b9:!Y>X'\"", 63408))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(locationId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (lang != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("", 58113))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(lang, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (forceDelete != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("", 61598))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(forceDelete, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (batchSize != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("", 62385))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(batchSize, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (belongsToId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("", 62177))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(belongsToId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character, which is always the '&' left by the final pair;
                    // with only id = 42 the query becomes "name=42".
                    urlBuilder_.Length--;
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both the full URL built from _baseUrl and the
                    // bare path used when _baseUrl is empty.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Response and content headers are merged into one dictionary. Content
                        // headers are assigned by indexer after the response headers, so a key
                        // present in both ends up with the content header's value.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item in response_.Headers)
                            headers_[item.Key] = item.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item in response_.Content.Headers)
                                headers_[item.Key] = item.Value;
                        }
                        var status_ = (int)response_.StatusCode;
                        // Only exactly 200 counts as success; every other status, including other
                        // 2xx codes, goes to the error branch.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTDeleteManufacturingPieceListInput>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A successful status with a body that yields no object is still an
                            // error: the exception carries the raw text that
                            // ReadObjectResponseAsync returned.
                            if (objectResponse_.Object == null)
                            {
                                // The inner exception argument is null because the failure comes
                                // from the response content, not from a caught exception.
                                throw new ApiException(StringDecryptor.Decrypt("\"&\u00038\u0002\\x\u001f4S\0-]C\0\u001f;Z^\n*F6M#\u0013r\f\u000b\u0000Y2\u001ef3", 61874), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The error body is read as a string only when content exists;
                            // otherwise the exception gets null text.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message is built from two decrypted fragments around the numeric
                            // status, and the raw body and headers travel in the exception for
                            // callers to inspect.
                            throw new ApiException(StringDecryptor.Decrypt("!\u00190?\u0015?\u0019!>M`\u000b1F;G?y&a~", 57708) + status_.ToString() + StringDecryptor.Decrypt("\u00158S*\t^zX%\u001f!<e\u0012H_c&zAM]ok\u0010", 61427), status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The null-conditional guard keeps disposal from throwing, and disposing
                        // here also releases the connection held open by ResponseHeadersRead.
                        response_?.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListFindBestDto>> ManufacturingPieceListFindBestAsync(PTGetManufacturingPieceListFindBestInput indata)
        {
            // Forwards with CancellationToken.None, so this call cannot be cancelled by the
            // caller.
            return ManufacturingPieceListFindBestAsync(indata, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTManufacturingPieceListFindBestDto>> ManufacturingPieceListFindBestAsync(PTGetManufacturingPieceListFindBestInput indata, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The input is serialized to JSON with Newtonsoft using the settings read from
                    // _settings.Value. A null indata is not rejected here; Newtonsoft writes it as
                    // the JSON literal null.
                    var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(
                        indata,
                        _settings.Value));
                    // Replaces the text/plain content type that StringContent sets by default with
                    // the parsed decrypted media type; Parse throws on invalid text.
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(StringDecryptor.Decrypt("$9A+R6\bR0J\u0000Ch6Z&x%", 61957));
                    // Once the content is attached to the request, disposing the request at the
                    // end of the using block also disposes the content.
                    request_.Content = content_;
                    request_.Method = new System.Net.Http.HttpMethod(StringDecryptor.Decrypt("\u001f\fU8\\i\u000bPx>", 58701));
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(StringDecryptor.Decrypt("+ @t&7SFv!2", 58731)));
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // This request sends its data in the body, so no '?' is added and no trailing
                    // character is trimmed, unlike the other two methods.
                    urlBuilder_.Append(StringDecryptor.Decrypt("\u0019\u0000`\fK0!\u001d\u0004\u001bx\u0001]\t!<IZ\0o\\:\t\u001b\u0019\";Z\u000f", 60388));
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item in response_.Headers)
                            headers_[item.Key] = item.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item in response_.Content.Headers)
                                headers_[item.Key] = item.Value;
                        }
                        var status_ = (int)response_.StatusCode;
                        // As in the other methods, only status 200 is treated as success.
                        if (status_ == 200)
                        {
                            // The result is deserialized as a collection. An empty collection is
                            // returned as a valid result; only a null object throws.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTManufacturingPieceListFindBestDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(StringDecryptor.Decrypt("\u0000\u0000-r\u000bg<;kD~\u000e|^RZ@|||1R\u001dc", 60422), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // Non-200 bodies are read as text so they can be attached to the
                            // ApiException thrown next.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(StringDecryptor.Decrypt("\r\r+z\u0011S?Q:Mo\b\u0007V\u000fSqN>F?\u0007K/*\u0010B=", 59838) + status_.ToString() + StringDecryptor.Decrypt("U\u0016O,#\u0001s256z]aAGx", 59466), status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        response_?.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetControlNumbersBySearchTextDto>> GetControlNumbersBySearchTextAsync(EPTActiveState instance, string searchText, long? belongsToId, bool? matchEntirely, long? locationIdPlus, int? matchSelector, int? resultLimit, long? useBelongsTo)
        {
            // Forwards with CancellationToken.None, giving up caller cancellation.
            return GetControlNumbersBySearchTextAsync(instance, searchText, belongsToId, matchEntirely, locationIdPlus, matchSelector, resultLimit, useBelongsTo, System.Threading.CancellationToken.None);
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetControlNumbersBySearchTextDto>> GetControlNumbersBySearchTextAsync(EPTActiveState instance, string searchText, long? belongsToId, bool? matchEntirely, long? locationIdPlus, int? matchSelector, int? resultLimit, long? useBelongsTo, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod(StringDecryptor.Decrypt("U\u0006]+Cx", 58701));
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(StringDecryptor.Decrypt("xC7i5\u001a#dA.<", 58731)));
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // The path is appended without escaping, so it must already be valid URL text.
                    urlBuilder_.Append(StringDecryptor.Decrypt("\u00022a\u0011由,;kD~\u0016?%\u0019\u001a2\"J}\u001a|f4\u00168=+<얰붠킾\uffb1\uf4e0ᴺュ韗냖撵䲆즑絹䩉ţ텲䤓鰣澉㋖箯罾㽲㪎俭隱", 56317));
                    urlBuilder_.Append('?');
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("k,n#T9.", 61098))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(instance, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // A null searchText omits the parameter. Any non-null text is percent-escaped,
                    // so spaces or '&' in the search cannot split the query.
                    if (searchText != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("4+w$YJ,7", 63684))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(searchText, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (belongsToId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("\u001c\u001c:&`! IQ;", 61399))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(belongsToId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Parameters are written in the order belongsToId, locationIdPlus,
                    // matchEntirely, which differs from the method's parameter order; the query
                    // text follows the order of these blocks.
                    if (locationIdPlus != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt(")=\u0002o{\u000e\u000b\"$\u0015", 59133))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(locationIdPlus, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (matchEntirely != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("j\u0011^DDX\t^SC\t]X", 58856))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(matchEntirely, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (matchSelector != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("\n\u00104\u0016\u00164\u0017\u00023A1", 60622))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(matchSelector, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (resultLimit != null)
                    {
                        // resultLimit is sent only when non-null, and its value is passed through
                        // as given, with no range check here.
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("k%!7$j/=$", 58880))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(resultLimit, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (useBelongsTo != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("o Ro`zcR0X-8", 61658))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(useBelongsTo, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removes the trailing '&' from the last appended pair.
                    urlBuilder_.Length--;
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    // The headers are read first and the body is consumed within the try block
                    // before the finally disposes the response.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // The merge rule is the same as in the other methods: content headers
                        // overwrite response headers that share a key.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item in response_.Headers)
                            headers_[item.Key] = item.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item in response_.Content.Headers)
                                headers_[item.Key] = item.Value;
                        }
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            // The collection may be empty; only a null result from
                            // ReadObjectResponseAsync is turned into an ApiException.
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTGetControlNumbersBySearchTextDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(StringDecryptor.Decrypt("&+<>:\n:\u0014+8KmO6A&7SFvX;;\u007fI{d{yT~S\u0000+b", 57534), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The body text, or null when there is no content, becomes part of the
                            // thrown exception.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(StringDecryptor.Decrypt("1),v\u000bK0\u001bx\u0001]\t!<IZ\0o\\:\u001aN\u0010%=sq\u0010NJ@|||1R\u001dcx_\rm\u0019oac\0?\u0006}tIygm\u001e\u0019~0z\u0017F@w=Z\u0017j1?\u0014M.\u001dr}y\\wvMܫ晇䏼鶼ꛤ䔡\ue1a0夣焒\ueb36䠼끲\u1b59돸゠ḻ\ue24e蜁亅㳆\udb49笸❰烖쎸ᱼ潸㷷콪\u05fe䱻몾", 61874) + status_.ToString() + StringDecryptor.Decrypt(">=+%D(yic\\<I]N7\u000b]wO>F?\u0013n.ZI\u001f}Ov{\\}0:l\u00147o'j\u0018^>jkغӻ霶䲱蓹ྦྷઙ䘖፻ﻴ횆窾尽䃕\ud92c藿焂䇥嶦挤ⶩ\ueae5\ue2f7ᖩᏲ癥淼萯䤅職䬿鷹䅃", 56508), status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response on every path, whether the method returns a result
                        // or throws.
                        response_?.Dispose();
                    }
                }
            }
            finally
            {
            }
        }
    }
}
