/*
 * Three private methods each build one HTTP request against _baseUrl, send it through the shared
 * _httpClient, and turn a 200 reply into a typed object via ReadObjectResponseAsync. The first
 * sends its input as a JSON body. The other two carry their arguments only as query-string pairs,
 * adding a nullable argument only when it has a value. Each reply's headers are gathered into one
 * dictionary, which goes into any ApiException along with the status and body text. Any status
 * other than 200, or a 200 whose body deserializes to null, ends in an ApiException, and the
 * response is disposed on every path.
 */
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Database
{
	public partial class PtCloudClient
	{
		/// <summary>
		/// Sends input as the request body and returns the object the server sends back in a 200
		/// reply, which is deserialized as the same input type rather than taken from the argument.
		/// </summary>
		private async System.Threading.Tasks.Task<PTCreateOrEditNonWorkingDayInput> CreateNonWorkingDayAsync(PTCreateOrEditNonWorkingDayInput input, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The body is the JSON text of input, serialized with the settings held in
                    // _settings, so property naming and null handling follow those settings.
                    var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(input, _settings.Value));
                    // StringContent starts with a text/plain content type, so it is replaced here
                    // with a parsed media type before the request is sent.
                    content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(agd.anns("        ",61821));
                    request_.Content = content_;
                    request_.Method = new System.Net.Http.HttpMethod(agd.anns("        ",62384));
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("        ",61835)));
                    var urlBuilder_ = new System.Text.StringBuilder();
                    // If _baseUrl is null or empty, only the path is appended and the URI stays
                    // relative, so HttpClient resolves it against its own BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append(agd.anns("        ",57700));
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    // ResponseHeadersRead makes SendAsync return once headers arrive, leaving the
                    // body unread on the stream. The body is consumed later either by
                    // ReadObjectResponseAsync or ReadAsStringAsync, which is why the response must
                    // stay undisposed until the finally block.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Response headers are copied first and content headers second, so if both
                        // carry the same name, the content header's values overwrite the earlier
                        // entry.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only an exact 200 counts as success; any other code, including other 2xx
                        // codes such as 201 or 204, falls to the else branch and throws.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTCreateOrEditNonWorkingDayInput>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body is empty or deserializes to null is still treated
                            // as a failure, and the raw text is kept in the exception for
                            // inspection.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(agd.anns("        ",60346), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The error body is read as plain text, or left null when there is no
                            // content, so callers can see what the server said alongside the
                            // numeric status.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(agd.anns("        ",58078) + status_ + agd.anns("        ",61872), status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Disposing here releases the connection and body stream whether the
                        // method returned an object or threw.
                        response_.Dispose();
                    }
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Sends no body; every argument travels in the query string, and the result is the object
        /// deserialized from a 200 reply.
        /// </summary>
        private async System.Threading.Tasks.Task<PTDelNonWorkingDayInput> DeleteNonWorkingDayAsync(long? id, bool? includeDeleted, long? nbWorkingDaysOffset, bool? nonWorkingDayInWorkingDay, int? activationState, long? tenantId, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod(agd.anns("        ",60410));
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("        ",57939)));
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append(agd.anns("        ",62303));
                    // The '?' is always written, even if no argument follows; the Length-- below
                    // strips whatever single character ends the builder.
                    urlBuilder_.Append('?');
                    // Each non-null argument is formatted with the invariant culture through
                    // ConvertToString, percent-escaped, and written as name=value followed by '&'.
                    // Null arguments are left out of the URL entirely rather than sent empty.
                    if (id != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",58291))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (includeDeleted != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",60834))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(includeDeleted, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (nbWorkingDaysOffset != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",58403))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nbWorkingDaysOffset, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (nonWorkingDayInWorkingDay != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",57465))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nonWorkingDayInWorkingDay, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (activationState != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",63169))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activationState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (tenantId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",58600))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character. For example, with only id = 5 and tenantId = 7,
                    // the builder holds "?<name>=5&<name>=7&" and loses the trailing '&'. With
                    // every argument null it holds just "?", and that is removed, leaving the bare
                    // path.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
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
                        if (status_ == 200)
                        {
                            // The reply body is deserialized into the same type this method
                            // returns; a null result is rejected just below.
                            var objectResponse_ = await ReadObjectResponseAsync<PTDelNonWorkingDayInput>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(agd.anns("        ",58078), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(agd.anns("        ",57609) + status_ + agd.anns("        ",63630), status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        response_.Dispose();
                    }
                }
            }
            finally
            {
            }
        }
		
		/// <summary>
		/// Queries with activeState always sent and every other filter optional, returning the
		/// deserialized collection from a 200 reply.
		/// </summary>
		private async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetNonWorkingDayDto>> GetAsync(EPTActiveState activeState, long? id, long? year, long? month, int? skipCount, bool? includeDeleted, System.Collections.Generic.IEnumerable<long> ids, int? maxResultCount, long? tenantId, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod(agd.anns("        ",58404));
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("        ",63195)));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append(agd.anns("        ",62420));
                    // Unlike the delete method, the query here is never empty, because activeState
                    // is written unconditionally, so Length-- always removes a trailing '&'.
                    urlBuilder_.Append('?');
                    if (id != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",62498))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // activeState is a non-nullable enum, so it has no null check; its
                    // invariant-culture string form is always part of the URL.
                    urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",60728))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (year != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",61268))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(year, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (month != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",61132))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(month, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (skipCount != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",60181))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(skipCount, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (includeDeleted != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",62953))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(includeDeleted, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // A null ids sequence omits the pair. An empty sequence still writes the name
                    // with an empty value, because string.Join over no elements yields "".
                    if (ids != null)
                    {
                        // All ids are joined into one value with a separator and escaped as a
                        // whole, so the separator itself is percent-escaped if it is a reserved
                        // character. For example, ids 3 and 8 become a single pair rather than two
                        // repeated names.
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",57938))).Append('=').Append(System.Uri.EscapeDataString(string.Join(agd.anns("        ",60667), ids))).Append('&');
                    }
                    if (maxResultCount != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",56703))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(maxResultCount, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (tenantId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("        ",57264))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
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
                        // Only a 200 with a non-null collection is returned. An empty JSON array
                        // still deserializes to a non-null collection and passes, while a null
                        // body throws.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTGetNonWorkingDayDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException(agd.anns("        ",58078), status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // As in the other two methods, a non-200 reply's text is kept in the
                            // ApiException rather than discarded.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(agd.anns("        ",57609) + status_ + agd.anns("        ",63630), status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Closes the response on both the return and the throw paths.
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
