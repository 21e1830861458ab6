/*
 * Fetches collections of report-role and role view records from a remote HTTP service, using
 * optional numeric filters. Both methods follow the same steps. Each builds a query URL from
 * _baseUrl plus a path, sends it through the shared _httpClient, and copies the response headers.
 * It then deserializes a 200 body through ReadObjectResponseAsync and returns it. A null result or
 * any other status raises an ApiException that carries the status, the raw body text and the
 * headers.
 */
namespace DravoVia.Database
{
    using DravoVia.API;
 using System = global::System;

    public partial class PtCloudClient
    {
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetReportRoleForViewDto>> GetReportRoleForViewAsync(long? activityId, int? siteId, long? roleId, int? resourceTypeId, int? webSyncId, long? floorId, System.Threading.CancellationToken cancellationToken)
        {
            // The shared HttpClient is only borrowed and is never disposed here; the outer try has
            // an empty finally, so it adds no cleanup.
            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The HTTP verb and the Accept media type are both built from strings returned
                    // by agd.anns.
                    request_.Method = new System.Net.Http.HttpMethod(agd.anns("\0ḵǻ䬿㸫\u7c62\ua529圧⠱\u200a", 60514));
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("\0:ḵǻ䬿㸫\u7c62\ua529圧⠱\u200a", 58576)));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    // When _baseUrl is null or empty, only the relative path is used, so the final
                    // URI relies on the HttpClient's own BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append(agd.anns("2ḦǶ䭊㰇\u7c7e\ua50f圣☭\u2006\u2e74", 57616));
                    // The '?' is always added, even when no filter follows; the trim step below
                    // deals with that case.
                    urlBuilder_.Append('?');
                    // Each non-null filter adds an escaped name=value pair followed by '&'.
                    // ConvertToString with the invariant culture keeps numbers free of
                    // culture-specific formatting. A null filter is left out entirely rather than
                    // sent empty.
                    if (activityId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("2ḦǶ䭊㰇\u7c7e\ua50f圣", 63363))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activityId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (siteId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("8ḥǼ", 62145))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(siteId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (roleId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("2ḦǶ䬿㸫\u7c62", 60350))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(roleId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (resourceTypeId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("5Ḡǲ䴿㸹\u7c62\ua50b圡☥\u2007", 61594))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(resourceTypeId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (webSyncId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("2Ḥǵ䴿㸨", 62552))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(webSyncId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (floorId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("5ḸǷ䦾㸠\u7c7ek\ua518", 60166))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(floorId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // This drops the last character. With only siteId = 7, "...?site=7&" becomes
                    // "...?site=7". With every filter null, the lone '?' is removed instead,
                    // leaving a bare path.
                    urlBuilder_.Length--;


                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts the URL whether or not a base URL was prepended.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    // ResponseHeadersRead lets the call return once the headers arrive, so the
                    // body is still unread. The response must stay open until the body is
                    // consumed, and the finally below disposes it.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Response headers and content headers are merged into one dictionary. On
                        // a duplicate key, the content header value written later wins.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;

                        // Only an exact 200 counts as success; any other code, including other 2xx
                        // codes, goes to the error branch.
                        var status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTGetReportRoleForViewDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A body that deserializes to null is treated as an error even with
                            // status 200. The raw text is kept in the exception for diagnosis.
                            if (objectResponse_.Object == null)
                            {
                                throw new DravoVia.API.ApiException(agd.anns(".Ḩ^ǅ䵙㸺\u7c6c\ua53a圣⠦\u200e␶", 57889), (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }

                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The error body is read as a string so the exception can carry it; a
                            // response with no content passes null.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message is built from a text prefix, the numeric status and a
                            // suffix, and the status is also passed separately as an int.
                            throw new DravoVia.API.ApiException(agd.anns("+Ĵǌ䟮㸨\u7c66\ua523圧⠬\u2001␪╧…", 62655) + status_ + agd.anns("𓒽", 60504), (int)response_.StatusCode, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // This disposes the response whether the method returns normally or
                        // throws.
                        if (response_ != null)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
            }
        }


        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetRoleForViewDto>> GetRoleForViewAsync(int? siteId, int? peopleId, EPTRoleType roleType, int? resourceTypeId, long? workFlowAssignmentId, System.Threading.CancellationToken cancellationToken)
        {
            // This uses the same borrowed client as GetReportRoleForViewAsync, with the same
            // empty-finally structure.
            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod(agd.anns("5Ḡǲ䟮㷼\u7c7ck\ua50c圧⠩⁣", 63422));
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("-ÆǂؐⒶ䴿㸹\u7c62\ua529圧⠱\u200a", 63347)));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    // The base URL handling matches the first method; only the relative path
                    // string differs.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append(agd.anns("2ḦǶ䭊㰇\u7c7e\ua505圧☥\u2001", 59736));
                    urlBuilder_.Append('?');
                    // Optional filters are appended only when they are non-null, each ending with
                    // '&'.
                    if (siteId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("8ḥǼ", 58315))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(siteId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (peopleId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("5ḇǣ䴿㸮\u7c72\ua537", 58043))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(peopleId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // roleType is a non-nullable enum, so it is always sent and formatted through
                    // ConvertToString. Because of this, the query string always has at least one
                    // pair here.
                    urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("5ḸǷ䲮㹤\u7c66\ua50f圣⠺\u2005", 58956))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(roleType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (resourceTypeId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("5Ḡǲ䴿㸹\u7c62\ua50b圡☥\u2007", 57809))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(resourceTypeId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // Like the other optional filters, the workflow assignment id is added only
                    // when it has a value.
                    if (workFlowAssignmentId != null) urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("䀀ᬺЀԄܮ㰡\u7c79\ua57e主①\u220a␬⤥᤮滾渥ǯ", 61273))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(workFlowAssignmentId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // Because roleType always appends a pair, this trim always removes a trailing
                    // '&', never the '?'.
                    urlBuilder_.Length--;


                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    // The headers-only completion means the body is read later by
                    // ReadObjectResponseAsync or ReadAsStringAsync, before the finally disposes
                    // the response.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;

                        var status_ = (int)response_.StatusCode;
                        // The same strict 200 check applies as in GetReportRoleForViewAsync.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTGetRoleForViewDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null deserialized collection raises ApiException instead of
                            // returning null, so callers get either a non-null collection or an
                            // exception.
                            if (objectResponse_.Object == null)
                            {
                                throw new DravoVia.API.ApiException(agd.anns("-ǔ^ǅ䵙㸺\u7c6c\ua53a圣⠦\u200e", 60063), (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }

                            return objectResponse_.Object;
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // Non-200 responses throw with the body text; the status code is also
                            // embedded in the message text.
                            throw new DravoVia.API.ApiException(agd.anns("5Ḡ^Ǿ䧯㸽\u7c72\ua528圥␳\t", 58505) + status_ + agd.anns("𓒽", 61082), (int)response_.StatusCode, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on both the success and the error path.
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
