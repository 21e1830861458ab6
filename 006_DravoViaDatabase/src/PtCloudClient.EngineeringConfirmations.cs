/*
 * Fetches three kinds of engineering records from a web service with HTTP GET, one public method
 * per resource, each returning a collection read from the JSON response. Each method appends the
 * resource path to _baseUrl and adds a query pair for every filter argument that is not null. It
 * then sends the request through the shared _httpClient and copies the response and content
 * headers into one dictionary. A 200 response is passed with those headers to
 * ReadObjectResponseAsync, while any other status, or a 200 whose read result has no object, ends
 * in ApiException. The methods change no fields, sharing only _httpClient and _baseUrl, so they
 * can be called in any order.
 */
namespace DravoVia.Database
{
    #pragma warning disable 1591

    using Newtonsoft.Json;
    using System = global::System;

    public partial class PtCloudClient
    {
        /// <returns>Sucesso</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTEngineeringConfirmationDto>> GetPTEngineeringConfirmationsAsync(System.Nullable<long> ptcnf_PTCLOUDDAMIT = null, System.Nullable<long> ptcnf_PTCLOUDID = null, System.Nullable<long> ptcnf_ENGINEERINGID = null, System.Nullable<int> ptcnf_STATUS = null, System.Nullable<long> ptcnf_VALUE = null, System.Nullable<int> ptcnf_CURRENCYID = null, System.Nullable<long> eng_ENGINEERINGID = null, System.Threading.CancellationToken cancellationToken = default)
        {
            // The client belongs to the instance and is reused across calls, while the request and
            // response below are created fresh for each call.
            global::System.Net.Http.HttpClient client_ = _httpClient;
            bool disposeClient_ = false;
            try
            {
                // The using declaration disposes the request when the method exits, whether it
                // returns or throws.
                using var request = new global::System.Net.Http.HttpRequestMessage();
                request.Method = new global::System.Net.Http.HttpMethod("GET");
                // Asks the server for JSON, the format the success branch expects to read back.
                request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var urlBuilder_ = new global::System.Text.StringBuilder();
                // _baseUrl is joined with no separator, so it must end with '/' for the resource
                // name to become its own path segment. When it is empty, the URL stays relative
                // and the client's BaseAddress has to resolve it.
                if (!string.IsNullOrEmpty(_baseUrl))
                    urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append("PTEngineeringConfirmations");
                // The '?' is always added. Each filter below appends "name=value&", which leaves
                // one trailing character that is cut afterwards.
                urlBuilder_.Append('?');
                // A null argument adds nothing, so the server sees only the filters the caller
                // set, in parameter order. Each value is converted to text with InvariantCulture
                // and then escaped.
                if (ptcnf_PTCLOUDDAMIT != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptcnf_PTCLOUDDAMIT")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptcnf_PTCLOUDDAMIT, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptcnf_PTCLOUDID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptcnf_PTCLOUDID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptcnf_PTCLOUDID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptcnf_ENGINEERINGID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptcnf_ENGINEERINGID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptcnf_ENGINEERINGID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptcnf_STATUS != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptcnf_STATUS")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptcnf_STATUS, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptcnf_VALUE != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptcnf_VALUE")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptcnf_VALUE, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptcnf_CURRENCYID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptcnf_CURRENCYID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptcnf_CURRENCYID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (eng_ENGINEERINGID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("eng_ENGINEERINGID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(eng_ENGINEERINGID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Drops the last character: the trailing '&' if any filter was set, otherwise the
                // '?'. Example: only ptcnf_STATUS = 2 gives
                // "PTEngineeringConfirmations?ptcnf_STATUS=2&", trimmed to
                // "PTEngineeringConfirmations?ptcnf_STATUS=2", while no filters gives
                // "PTEngineeringConfirmations?", trimmed to "PTEngineeringConfirmations".
                urlBuilder_.Length--;
                var url_ = urlBuilder_.ToString();
                // RelativeOrAbsolute accepts both a full URL built from a complete _baseUrl and a
                // bare relative path when _baseUrl is empty.
                request.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                // ResponseHeadersRead returns as soon as the headers arrive, so the body is still
                // unread here and is consumed in the status branches below. The token can cancel
                // the send.
                var response_ = await client_.SendAsync(request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                // The flag stays true, so the finally block disposes the response after the body
                // is read or an exception is thrown.
                bool disposeResponse_ = true;
                try
                {
                    // Merges the response headers and then the content headers into one map, which
                    // is passed to ReadObjectResponseAsync and to any ApiException. If a key
                    // appears in both, the content header's values win because the second loop
                    // overwrites the first.
                    var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }
                    // Only 200 counts as success. Any other code, including other 2xx codes such
                    // as 204, goes to the else branch and throws.
                    var status_ = (int)response_.StatusCode;
                    if (status_ == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTEngineeringConfirmationDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        // A 200 whose read result has a null Object is treated as an error. The
                        // Text from that result is carried in the exception so the raw body can be
                        // inspected.
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // Reads the body as text for the exception, or uses null when there is no
                        // content. This read is given no cancellation token, so cancelling after
                        // the headers arrive does not interrupt it.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                }
                finally
                {
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <returns>Sucesso</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTEngineeringConfirmationIssueDto>> GetPTEngineeringConfirmationIssuesAsync(System.Nullable<long> pti_PTENGIID = null, System.Nullable<long> pti_PTCLOUDDAMIT = null, System.Nullable<int> pti_PTCLOUDSTATUS = null, System.Nullable<long> pti_PTCLOUDID = null, System.Nullable<int> pti_REASONID = null, System.Threading.CancellationToken cancellationToken = default)
        {
            // Follows the same request and response flow as GetPTEngineeringConfirmationsAsync,
            // with five filters and a collection of PTEngineeringConfirmationIssueDto as the
            // result.
            global::System.Net.Http.HttpClient client_ = _httpClient;
            bool disposeClient_ = false;
            try
            {
                using var request = new global::System.Net.Http.HttpRequestMessage();
                request.Method = new global::System.Net.Http.HttpMethod("GET");
                request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var urlBuilder_ = new global::System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl))
                    urlBuilder_.Append(_baseUrl);
                // The same joining rule applies: _baseUrl must end with '/' unless it is empty.
                urlBuilder_.Append("PTEngineeringConfirmationIssues");
                urlBuilder_.Append('?');
                // Each non-null filter adds one pair. For example, pti_PTENGIID = 7 and
                // pti_REASONID = 3 build
                // "PTEngineeringConfirmationIssues?pti_PTENGIID=7&pti_REASONID=3&" before the
                // final character is trimmed.
                if (pti_PTENGIID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("pti_PTENGIID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(pti_PTENGIID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (pti_PTCLOUDDAMIT != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("pti_PTCLOUDDAMIT")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(pti_PTCLOUDDAMIT, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (pti_PTCLOUDSTATUS != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("pti_PTCLOUDSTATUS")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(pti_PTCLOUDSTATUS, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (pti_PTCLOUDID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("pti_PTCLOUDID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(pti_PTCLOUDID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (pti_REASONID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("pti_REASONID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(pti_REASONID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Removes the trailing '&', or the '?' when every filter was null.
                urlBuilder_.Length--;
                var url_ = urlBuilder_.ToString();
                request.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                var response_ = await client_.SendAsync(request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                bool disposeResponse_ = true;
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
                    // The status rule is the same: 200 returns the collection, and every other
                    // code throws ApiException with the body text and the merged headers.
                    var status_ = (int)response_.StatusCode;
                    if (status_ == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTEngineeringConfirmationIssueDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                }
                finally
                {
                    // Disposing the response here also releases the content stream that
                    // ResponseHeadersRead left open.
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <returns>Sucesso</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTEngineeringRepairDto>> GetPTEngineeringRepairsAsync(System.Nullable<long> ptrd_PTCLOUDDAMIT = null, System.Nullable<long> ptrd_PTCLOUDID = null, System.Nullable<long> ptrd_VALUE = null, System.Nullable<long> ptrd_ENGINEERINGID = null, System.Nullable<int> ptrd_STATUS = null, System.Nullable<long> ptrd_ENGIID = null, System.Nullable<long> ptrd_ENGIRELEASEID = null, System.Nullable<long> ptrd_ENGISTATUS = null, System.Nullable<long> ptrd_ENGINEERINGIMPACT = null, System.Nullable<long> ptrd_PAYMENTCONDITIONSID = null, System.Nullable<long> eng_ENGINEERINGID = null, System.Nullable<int> ptrd_CURRENCYID = null, System.Threading.CancellationToken cancellationToken = default)
        {
            // Twelve optional filters become query pairs in the same way as in the other methods,
            // and a 200 yields a collection of PTEngineeringRepairDto.
            global::System.Net.Http.HttpClient client_ = _httpClient;
            bool disposeClient_ = false;
            try
            {
                using var request = new global::System.Net.Http.HttpRequestMessage();
                request.Method = new global::System.Net.Http.HttpMethod("GET");
                request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var urlBuilder_ = new global::System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl))
                    urlBuilder_.Append(_baseUrl);
                urlBuilder_.Append("30&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs&'&function=PTEngineeringRepairs");
                urlBuilder_.Append('?');
                // eng_ENGINEERINGID uses the eng_ prefix while the other filters use ptrd_. The
                // parameter order, not the prefix, decides the order of pairs in the query, with
                // ptrd_CURRENCYID last.
                if (ptrd_PTCLOUDDAMIT != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_PTCLOUDDAMIT")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_PTCLOUDDAMIT, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_PTCLOUDID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_PTCLOUDID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_PTCLOUDID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_VALUE != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_VALUE")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_VALUE, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_ENGINEERINGID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_ENGINEERINGID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_ENGINEERINGID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_STATUS != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_STATUS")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_STATUS, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_ENGIID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_ENGIID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_ENGIID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_ENGIRELEASEID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_ENGIRELEASEID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_ENGIRELEASEID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_ENGISTATUS != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_ENGISTATUS")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_ENGISTATUS, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_ENGINEERINGIMPACT != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_ENGINEERINGIMPACT")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_ENGINEERINGIMPACT, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_PAYMENTCONDITIONSID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_PAYMENTCONDITIONSID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_PAYMENTCONDITIONSID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (eng_ENGINEERINGID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("eng_ENGINEERINGID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(eng_ENGINEERINGID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ptrd_CURRENCYID != null)
                {
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("ptrd_CURRENCYID")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ptrd_CURRENCYID, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Cuts the final '&', or the lone '?', as in the other methods.
                urlBuilder_.Length--;
                var url_ = urlBuilder_.ToString();
                request.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                // Because only the headers are awaited, the body stream stays open until
                // ReadObjectResponseAsync or ReadAsStringAsync consumes it.
                var response_ = await client_.SendAsync(request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                bool disposeResponse_ = true;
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
                    if (status_ == 200)
                    {
                        // Reads into the repair DTO collection. A null Object raises ApiException
                        // instead of returning null, so callers get either a non-null collection
                        // or an exception.
                        var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTEngineeringRepairDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // On the error path, the body text, or null when there is no content,
                        // becomes the exception's response data alongside the status code.
                        var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                    }
                }
                finally
                {
                    // Runs after the return and after both throws above, so the response is
                    // released on every path out of the inner try.
                    if (disposeResponse_)
                        response_.Dispose();
                }
            }
            finally
            {
                if (disposeClient_)
                    client_.Dispose();
            }
        }

    }

}

#pragma warning restore 1591
