/*
 * Three async methods of PtCloudClient each build one HTTP request from the _baseUrl field, send
 * it through the _httpClient field, and turn the reply into a result or an ApiException.
 * ImpersonateUserAsync and GetSwitchedAccountAsync follow the same path. Each sends an empty body,
 * an Accept header and an optional token query parameter. A 200 reply is then deserialized by
 * ReadObjectResponseAsync into that method's result model. RefreshAuthTokenAsync sends no body or
 * query and only checks that the status is 200. The methods read the two fields and nothing more,
 * so nothing in them ties the calls to an order.
 */
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591: Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073: The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016: Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8600 // Disable "CS8600: Converting null literal or possible null value to non-nullable type."

namespace DravoVia.Database
{
    using System = global::System;
    using Newtonsoft = global::Newtonsoft;

    public partial class PtCloudClient
    {
        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<ImpersonatedAuthenticateResultModel> ImpersonateUserAsync(string? token, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client comes from the field and is not disposed here; only the request and
            // response are disposed.
            var client_ = _httpClient;
            try
            {
                // Disposing the request also disposes its content, after the response has been
                // handled.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // An empty string body is still attached, which gives the request a
                    // Content-Type header; the same agd.anns value is parsed again for the Accept
                    // header below.
                    request_.Content = new global::System.Net.Http.StringContent(string.Empty, global::System.Text.Encoding.UTF8, agd.anns("", 58573));
                    // The verb is whatever agd.anns returns, since HttpMethod takes any non-empty
                    // method token.
                    request_.Method = new global::System.Net.Http.HttpMethod(agd.anns("", 58205));
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 58573)));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // With a null or empty _baseUrl only the path is appended, giving a relative
                    // URI that HttpClient can send only if its BaseAddress is set.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append(agd.anns("", 62324));
                    urlBuilder_.Append('?');
                    // A null token leaves the parameter out; an empty string still adds it with an
                    // empty value.
                    if (token != null)
                    {
                        // The parameter name and the value are both percent-encoded, and every
                        // parameter ends with '&'.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 61347))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(token, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character, which is always the separator appended last. With
                    // no token, path P becomes "P?" and then "P". If ConvertToString yields "a b",
                    // the URL becomes "P?k=a%20b&" and then "P?k=a%20b", where k is the encoded
                    // parameter name.
                    urlBuilder_.Length--;
                    
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both the full URL and the bare path produced when
                    // _baseUrl is empty.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    
                    // With ResponseHeadersRead the call returns once headers arrive and the body
                    // stays unread, which is why the response must be disposed in the finally
                    // below.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Response headers and content headers are merged into one dictionary; a
                        // content header with the same key overwrites the response header. The
                        // dictionary goes to ReadObjectResponseAsync and to every ApiException
                        // thrown here.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content may be null, so content headers are copied only when present.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only status 200 counts as success; any other code, including other 2xx
                        // codes such as 204, falls to the throwing branch.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<ImpersonatedAuthenticateResultModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 reply whose body deserializes to nothing, such as the literal
                            // "null", still fails, and the raw text is kept in the exception.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(agd.anns("", 59082), (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The error body is read as plain text without the cancellation token;
                            // missing content gives null data rather than an empty string.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message is the status code placed between two agd.anns pieces,
                            // and the code and body are also passed separately for callers to
                            // inspect.
                            throw new ApiException(agd.anns("", 61195) + (int)status_ + agd.anns("", 63294), (int)status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Runs on every path out of the try, including both throws, so the
                        // response is never left open.
                        response_.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<SwitchedAccountAuthenticateResultModel> GetSwitchedAccountAsync(string? token, global::System.Threading.CancellationToken cancellationToken)
        {
            // Same steps as ImpersonateUserAsync, with its own path, parameter name and media-type
            // values, deserializing into SwitchedAccountAuthenticateResultModel.
            var client_ = _httpClient;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // As in ImpersonateUserAsync, one agd.anns value feeds both this Content-Type
                    // and the Accept header.
                    request_.Content = new global::System.Net.Http.StringContent(string.Empty, global::System.Text.Encoding.UTF8, agd.anns("", 59930));
                    request_.Method = new global::System.Net.Http.HttpMethod(agd.anns("", 62423));
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 59930)));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append(agd.anns("", 63355));
                    urlBuilder_.Append('?');
                    // A null token again leaves the query empty, so the trim below removes the
                    // lone '?'.
                    if (token != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 58281))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(token, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removes the trailing '?' or '&', whichever was appended last.
                    urlBuilder_.Length--;
                    
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    
                    // The body is not read yet; ReadObjectResponseAsync or the error branch reads
                    // it before the finally disposes the response.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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
                        // Any status other than 200 throws, carrying the body text and headers.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<SwitchedAccountAuthenticateResultModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A null deserialized object is treated as a failure even though the
                            // status was 200.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(agd.anns("", 60259), (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The error body is read without the cancellation token, so
                            // cancellation cannot interrupt this read.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(agd.anns("", 61057) + (int)status_ + agd.anns("", 63541), (int)status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposes the response whether the method returns or throws.
                        response_.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task RefreshAuthTokenAsync(global::System.Threading.CancellationToken cancellationToken)
        {
            // Unlike the other two methods, this one sends no content and no Accept header, and
            // returns no value.
            var client_ = _httpClient;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // No Content is assigned, so the request goes out without a body or
                    // Content-Type header.
                    request_.Method = new global::System.Net.Http.HttpMethod(agd.anns("", 59339));
                    
                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // No '?' is appended and nothing is trimmed, since this request has no query
                    // parameters.
                    urlBuilder_.Append(agd.anns("", 61187));
                    
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // The headers are collected only so they can be attached to the
                        // ApiException; a 200 reply returns without using them.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Success is status 200 alone; the body of a successful reply is never
                        // read.
                        if (status_ == 200)
                        {
                            return;
                        }
                        else
                        {
                            // On failure the body text, or null when there is no content, becomes
                            // the exception's response data.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(agd.anns("", 58632) + (int)status_ + agd.anns("", 58566), (int)status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposing the response also releases the unread body of a successful
                        // reply.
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

#pragma warning restore 1591
#pragma warning restore 1573
#pragma warning restore 472
#pragma warning restore 114
#pragma warning restore 108
#pragma warning restore 3016
#pragma warning restore 8073
#pragma warning restore 8600
