/*
 * Two asynchronous GET calls build a query string from the optional filters that are non-null and
 * send it through the shared m_httpClient. Each turns the reply into a typed result or an
 * ApiException. Both follow the same path: the URL is BaseUrl plus a fixed route, the send returns
 * once headers arrive, response and content headers are merged into one dictionary, and only
 * status 200 counts as success. They use m_httpClient, BaseUrl, ConvertToString and
 * ReadObjectResponseAsync from elsewhere in the class and keep no state of their own between
 * calls.
 */
namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<PagedResultDtoOfAuditLogListDto> NavGetAllAsync(string sorting, global::System.DateTimeOffset? fromDate, bool? iSclick, int? navId, int? navSourceId, string navType, int? pageId, string sourceName, int? status, string typeName, global::System.DateTimeOffset? untilDate, string userName, global::System.Threading.CancellationToken cancellationToken)
        {
            // The client is taken from the class field rather than created here. Because
            // disposeClient_ starts false and is not changed in this method, the outer finally
            // leaves the shared client open for later calls.
            var client_ = m_httpClient;
            var disposeClient_ = false;
            try
            {
                // The request message is disposed only when this block ends, which is after the
                // response has been fully handled, because all response handling happens inside
                // the using.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    // The Accept header asks for text/plain, yet on success the body is still
                    // handed to ReadObjectResponseAsync to be turned into the typed result.
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("text/plain"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // A null or empty BaseUrl leaves only the relative route, which the
                    // RelativeOrAbsolute Uri below accepts. A non-empty BaseUrl is joined by plain
                    // concatenation, so it needs its own trailing slash for the route to land in
                    // the right place.
                    if (!string.IsNullOrEmpty(BaseUrl)) urlBuilder_.Append(BaseUrl);
                    urlBuilder_.Append("Nav/GetAllNavsPaginated");
                    // The '?' is always written. Each filter that follows adds name=value and then
                    // a trailing '&', which the Length-- step later trims.
                    urlBuilder_.Append('?');
                    // A null filter is left out of the query entirely rather than sent empty, so
                    // the server sees only the filters the caller set. An empty string is not
                    // null, so it is still sent as a key with no value.
                    if (sorting != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("Sorting")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(sorting, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (fromDate != null)
                    {
                        // Dates use the round-trip "o" format with invariant culture, so the text
                        // keeps the offset and fractional seconds and does not depend on the
                        // machine's locale. EscapeDataString then percent-encodes the ':' and '+'
                        // characters it contains.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("FromDate")).Append('=').Append(global::System.Uri.EscapeDataString(((global::System.DateTimeOffset)fromDate).ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (iSclick != null)
                    {
                        // The argument is named iSclick but is sent under the key IsClick, so
                        // renaming the argument does not change what the server receives.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("IsClick")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(iSclick, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (navId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("NavId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(navId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (navSourceId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("NavSourceId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(navSourceId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (navType != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("NavType")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(navType, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pageId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("PageId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(pageId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (sourceName != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("SourceName")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(sourceName, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (status != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("Status")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(status, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (typeName != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("TypeName")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(typeName, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (untilDate != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("UntilDate")).Append('=').Append(global::System.Uri.EscapeDataString(((global::System.DateTimeOffset)untilDate).ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (userName != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("UserName")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(userName, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Dropping the last character removes the trailing '&' after the final filter,
                    // or the lone '?' when no filter was set. For example, with only navId = 5 the
                    // URL ends in Nav/GetAllNavsPaginated?NavId=5, and with no filters it ends in
                    // Nav/GetAllNavsPaginated.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // ResponseHeadersRead makes the send complete once headers arrive, so the body
                    // is read later from the open response and the response must not be disposed
                    // before that read. ConfigureAwait(false) keeps continuations off any captured
                    // synchronisation context.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // This flag is never cleared, so the finally below disposes the response on
                    // every path, including when an ApiException is thrown.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers and content headers are merged into one dictionary so
                        // both can be passed to ReadObjectResponseAsync and to ApiException. A key
                        // present in both keeps the content header's value, because content
                        // headers are written second.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // When the content or its headers are null, only the response-level
                        // headers end up in the dictionary.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only status 200 is treated as success. Every other code, including other
                        // 2xx codes such as 204, falls to the else branch and throws.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PagedResultDtoOfAuditLogListDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body reads back as a null object is still treated as an
                            // error. The raw text returned by the read is attached to the
                            // exception so the caller can inspect it.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // On a non-200 status the body is read as plain text, or left null
                            // when there is no content. It is carried in the ApiException together
                            // with the status code and the merged headers.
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
            }
            finally
            {
                // This is never true here, since disposeClient_ is set to false and not changed
                // afterwards.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<FileDto> GetXcelerayFileAsync(string sorting, global::System.DateTimeOffset? fromDate, bool? iSclick, int? fileId, int? fileSourceId, string fileType, int? pageId, string sourceName, int? status, string typeName, global::System.DateTimeOffset? untilDate, string userName, global::System.Threading.CancellationToken cancellationToken)
        {
            // The method follows the same flow as NavGetAllAsync: the shared client, a GET built
            // from the non-null filters, and the same 200-only rule. The differences are the route
            // and the file filters, and the body is read as a single FileDto rather than a paged
            // result.
            var client_ = m_httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("text/plain"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(BaseUrl)) urlBuilder_.Append(BaseUrl);
                    // The route has no controller prefix, unlike the Nav route above, so it is
                    // appended straight after BaseUrl and relies on BaseUrl ending in a slash.
                    urlBuilder_.Append("GetXcelerayFiles");
                    urlBuilder_.Append('?');
                    if (sorting != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("Sorting")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(sorting, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (fromDate != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("FromDate")).Append('=').Append(global::System.Uri.EscapeDataString(((global::System.DateTimeOffset)fromDate).ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (iSclick != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("IsClick")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(iSclick, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // FileId, FileSourceId and FileType take the places that NavId, NavSourceId
                    // and NavType hold in NavGetAllAsync. The other filters use the same keys, the
                    // same order and the same formatting.
                    if (fileId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("FileId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(fileId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (fileSourceId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("FileSourceId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(fileSourceId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (fileType != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("FileType")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(fileType, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pageId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("PageId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(pageId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (sourceName != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("SourceName")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(sourceName, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (status != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("Status")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(status, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (typeName != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("TypeName")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(typeName, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (untilDate != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("UntilDate")).Append('=').Append(global::System.Uri.EscapeDataString(((global::System.DateTimeOffset)untilDate).ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (userName != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("UserName")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(userName, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The same trim applies as above. With only status = 1 set, the URL ends in
                    // GetXcelerayFiles?Status=1, and with nothing set the '?' is removed so the
                    // bare route is requested.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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
                        if (status_ == 200)
                        {
                            // The body is deserialised as FileDto, and the null check that follows
                            // raises an ApiException carrying the raw text when no object comes
                            // back.
                            var objectResponse_ = await ReadObjectResponseAsync<FileDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message embeds the numeric status, for example "(404)", and the
                            // same code is also passed separately so callers can branch on it
                            // without parsing the text.
                            throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is disposed on every path, after the body has been read or
                        // the exception built, and before the request's using block ends.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // As in the first method, the shared client stays open here because the flag is
                // never set to true.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
    }
}
