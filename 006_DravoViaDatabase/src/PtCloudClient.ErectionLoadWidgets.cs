/*
 * Wraps two read-only HTTP GET endpoints under api/app/pTCloud: one returns a collection of load
 * details for a widget, the other returns a single object describing unset, unshipped pieces. Both
 * methods follow the same path: build a query string from a required enum and a set of optional
 * filters, send the request through the shared _httpClient, gather the response headers, and
 * deserialize the body with ReadObjectResponseAsync only when the status is 200. Every other
 * outcome, including a 200 whose body deserializes to null, surfaces as an ApiException carrying
 * the status, the raw body text and the headers.
 */
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <summary>
        /// Sends a GET to getLoadDetailsForWidget and returns the deserialized collection; a null
        /// filter argument is left out of the query instead of being sent empty, while
        /// pTActiveState is always sent.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTErectionPiecesGetLoadDetailsForWidgetDto>> GetLoadDetailsForWidgetAsync(EPTActiveState pTActiveState, System.Nullable<bool> pTLoadListId, System.Nullable<long> pTProjectId, System.Nullable<double> piecesPerShift, System.Nullable<int> maxShifts, System.Nullable<long> pTPlanId, System.Threading.CancellationToken cancellationToken)
        {
            System.Net.Http.HttpClient client_ = this._httpClient;
            bool disposeClient_ = false;
            try
            {
                using (System.Net.Http.HttpRequestMessage request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    System.Text.StringBuilder urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(this._baseUrl))
                    {
                        _ = urlBuilder_.Append(this._baseUrl);
                    }
                    _ = urlBuilder_.Append("api/app/pTCloud/getLoadDetailsForWidget");
                    // The '?' is written unconditionally; this is sound only because pTActiveState
                    // is always appended next, so the query is never empty.
                    _ = urlBuilder_.Append('?');
                    // Each pair is escaped with Uri.EscapeDataString and formatted with the
                    // invariant culture, so a piecesPerShift of 2.5 becomes "2.5" and not "2,5" on
                    // machines whose locale uses a decimal comma. Every pair ends with '&', which
                    // is trimmed once all parameters are in.
                    _ = urlBuilder_.Append(System.Uri.EscapeDataString("pTActiveState")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(pTActiveState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (pTLoadListId != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("pTLoadListId")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(pTLoadListId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pTProjectId != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("pTProjectId")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(pTProjectId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (piecesPerShift != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("piecesPerShift")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(piecesPerShift, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (maxShifts != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("maxShifts")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(maxShifts, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pTPlanId != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("pTPlanId")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(pTPlanId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the final '&': with only pTActiveState set, "...?pTActiveState=X&"
                    // becomes "...?pTActiveState=X". Because at least one pair is always written,
                    // the character removed is always an '&'.
                    urlBuilder_.Length--;
                    string url = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both the full URL produced when _baseUrl is set
                    // and the bare relative path produced when it is empty.
                    request_.RequestUri = new System.Uri(url, System.UriKind.RelativeOrAbsolute);

                    // ResponseHeadersRead lets SendAsync complete as soon as the headers arrive,
                    // leaving the body unread on the open connection. That is why the response is
                    // disposed in the finally block below. ConfigureAwait(false) avoids resuming
                    // on the caller's synchronization context.
                    System.Net.Http.HttpResponseMessage response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    bool disposeResponse_ = true;
                    try
                    {
                        // Response headers are copied first and content headers second, so if both
                        // carry the same key, the content header's values overwrite the earlier
                        // entry. This dictionary is handed to both the deserializer and any
                        // ApiException.
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>> headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> item_ in response_.Headers)
                        {
                            headers_[item_.Key] = item_.Value;
                        }
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> item in response_.Content.Headers)
                            {
                                headers_[item.Key] = item.Value;
                            }
                        }
                        // Only an exact 200 counts as success; other 2xx codes such as 204 fall
                        // through to the unexpected-status exception.
                        int status_ = (int)response_.StatusCode;
                        if (status_ == 200)
                        {
                            ObjectResponseResult<System.Collections.Generic.ICollection<PTErectionPiecesGetLoadDetailsForWidgetDto>> objectResponse_ = await this.ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTErectionPiecesGetLoadDetailsForWidgetDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body deserializes to null, for example a literal JSON
                            // null, is treated as an error; the raw text read by
                            // ReadObjectResponseAsync is attached so the payload can be inspected.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        // For any non-200 status, the body is read fully as a string only to
                        // enrich the exception; when there is no content, null is passed instead.
                        string responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                    finally
                    {
                        // disposeResponse_ is set to true and never changed, so the response is
                        // disposed on every exit path: after a successful return and after either
                        // exception.
                        if (disposeResponse_)
                        {
                            response_.Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                {
                    client_.Dispose();
                }
            }
        }

        /// <summary>
        /// Sends a GET to getUnsetUnshippedPieces and returns one deserialized object. Apart from
        /// the path and the filters, the request and response handling is identical to
        /// GetLoadDetailsForWidgetAsync, so a change to one usually needs the same change in the
        /// other.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<PTErectionUnsetUnshippedPiecesDto> GetUnsetUnshippedPiecesAsync(EPTActiveState pTActiveState, System.Nullable<long> pTProjectId, System.Nullable<bool> areaConstraintEnabled, System.Nullable<long> selectedSetDrawingId, System.Nullable<long> pTViewId, System.Nullable<int> skipCount, System.Nullable<long> maxResultCount, System.Threading.CancellationToken cancellationToken)
        {
            System.Net.Http.HttpClient client_ = this._httpClient;
            bool disposeClient_ = false;
            try
            {
                using (System.Net.Http.HttpRequestMessage request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    System.Text.StringBuilder urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(this._baseUrl))
                    {
                        _ = urlBuilder_.Append(this._baseUrl);
                    }
                    _ = urlBuilder_.Append("api/app/pTCloud/getUnsetUnshippedPieces");
                    _ = urlBuilder_.Append('?');
                    // As above, the required pTActiveState guarantees at least one pair after the
                    // '?', which the trim further down relies on.
                    _ = urlBuilder_.Append(System.Uri.EscapeDataString("pTActiveState")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(pTActiveState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (pTProjectId != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("pTProjectId")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(pTProjectId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The bool filter is formatted through ConvertToString like every other value,
                    // so the text sent depends on that method rather than on bool.ToString
                    // directly.
                    if (areaConstraintEnabled != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("areaConstraintEnabled")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(areaConstraintEnabled, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (selectedSetDrawingId != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("selectedSetDrawingId")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(selectedSetDrawingId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pTViewId != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("pTViewId")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(pTViewId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // skipCount and maxResultCount are sent only when given; for example,
                    // skipCount 20 and maxResultCount 10 add "skipCount=20&maxResultCount=10&"
                    // before the trim. Leaving both null sends no paging values at all, so the
                    // server's defaults apply.
                    if (skipCount != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("skipCount")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(skipCount, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (maxResultCount != null)
                    {
                        _ = urlBuilder_.Append(System.Uri.EscapeDataString("maxResultCount")).Append('=').Append(System.Uri.EscapeDataString(this.ConvertToString(maxResultCount, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    urlBuilder_.Length--;
                    string url = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url, System.UriKind.RelativeOrAbsolute);

                    // The same header-only completion applies, so the finally block that disposes
                    // the response must stay in place for every path out of this method.
                    System.Net.Http.HttpResponseMessage response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    bool disposeResponse_ = true;
                    try
                    {
                        System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>> headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> item_ in response_.Headers)
                        {
                            headers_[item_.Key] = item_.Value;
                        }
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.IEnumerable<string>> item in response_.Content.Headers)
                            {
                                headers_[item.Key] = item.Value;
                            }
                        }
                        int status_ = (int)response_.StatusCode;
                        // Only 200 is accepted; the deserialized object must be non-null or an
                        // ApiException with the raw text is raised instead of returning null.
                        if (status_ == 200)
                        {
                            ObjectResponseResult<PTErectionUnsetUnshippedPiecesDto> objectResponse_ = await this.ReadObjectResponseAsync<PTErectionUnsetUnshippedPiecesDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        // A non-success body is read as text for the exception, and is null when
                        // the response has no content.
                        string responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                    finally
                    {
                        if (disposeResponse_)
                        {
                            response_.Dispose();
                        }
                    }
                }
            }
            finally
            {
                if (disposeClient_)
                {
                    client_.Dispose();
                }
            }
        }
    }
}
