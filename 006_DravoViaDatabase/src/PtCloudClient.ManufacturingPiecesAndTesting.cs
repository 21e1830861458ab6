/*
 * Wraps two GET endpoints as async methods on the partial client: one returns a collection of
 * manufacturing piece list records narrowed by many optional filters, the other returns a single
 * testing record. Both take the same path. They build a query string from the arguments that are
 * not null, send it through the instance's shared HttpClient, and merge the response and content
 * headers into one dictionary. A 200 body is then deserialized through ReadObjectResponseAsync;
 * anything else throws ApiException with the status, body text and headers. Both read the instance
 * fields _httpClient and _baseUrl and call ConvertToString, and neither changes any instance
 * state.
 */
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591: Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073: The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016: Arrays as attribute arguments is not CLS-compliant"

namespace DravoVia.Database
{
    using System = global::System;


    public partial class PtCloudClient
    {
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto>> GetAllManufacturingPieceListAsync(EPTActiveState state, string oEMId, string articleNumber, long? executionStepId, bool? showOnlyOpenReleaseManufacturingPieces, global::System.Collections.Generic.IEnumerable<long>? executionStepIds, global::System.Collections.Generic.IEnumerable<long>? articleIds, global::System.DateTimeOffset? creationDateStart, global::System.Collections.Generic.IEnumerable<long>? manufacturingPieceNumberIds
, global::System.Collections.Generic.IEnumerable<long>? orderIds, global::System.Collections.Generic.IEnumerable<long>? sesIds, EMPLSelectType selectType, int? modusId, long? transitionId, global::System.Threading.CancellationToken cancellationToken)
        {
            // Only state is checked up front. It and selectType are the two values written to the
            // query on every call, while every other filter is optional and is simply left out of
            // the URL when null.
            if (state == null)
                throw new System.ArgumentNullException(nameof(state));

            // The HttpClient belongs to the instance and is shared across calls. disposeClient_ is
            // never set to true in this method, so the outer finally leaves the client open for
            // later requests.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The using block disposes the request message when the method returns or throws,
                // after the inner finally has already disposed the response.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    // Every filter travels in the query string, so the request carries no body;
                    // the Accept header asks the server for JSON.
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // When _baseUrl is null or empty the URL stays relative, and the
                    // RelativeOrAbsolute kind used below lets that through, so HttpClient resolves
                    // it against its BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("api/PtCloud/manufacturingPiece/");
                    // The '?' is appended unconditionally and every parameter block ends with '&'.
                    // The Length-- step after the last block removes whichever of these two
                    // characters came last.
                    urlBuilder_.Append('?');
                    {
                        // Keys and values pass through Uri.EscapeDataString, so an '&', '=' or
                        // space inside a value cannot split or corrupt the query. ConvertToString
                        // receives the invariant culture rather than the current one.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("State")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(state, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (oEMId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("OEMId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(oEMId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (articleNumber != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ArticleNumber")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(articleNumber, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (executionStepId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ExecutionStepId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(executionStepId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (showOnlyOpenReleaseManufacturingPieces != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ShowOnlyOpenReleaseManufacturingPieces")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(showOnlyOpenReleaseManufacturingPieces, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The whole sequence is handed to ConvertToString once and sent under a single
                    // ExecutionStepIds key. How several ids appear in the URL is therefore decided
                    // by ConvertToString, not by repeating the key here; the same holds for
                    // ArticleIds, ManufacturingPieceNumberIds, OrderIds and SesIds below.
                    if (executionStepIds != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ExecutionStepIds")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(executionStepIds, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (articleIds != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ArticleIds")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(articleIds, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (creationDateStart != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("CreationDateStart")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(creationDateStart, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (manufacturingPieceNumberIds != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ManufacturingPieceNumberIds")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(manufacturingPieceNumberIds, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (orderIds != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("OrderIds")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orderIds, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (sesIds != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("SesIds")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(sesIds, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    {
                        // Like state, selectType is written without any null test, so every query
                        // built here contains at least State and SelectType.
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("SelectType")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(selectType, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (modusId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ModusId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(modusId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (transitionId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("TransitionId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(transitionId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Because State and SelectType are always present, the character removed here
                    // is always the trailing '&'. Example: with only oEMId set to "A1", the URL
                    // ends in manufacturingPiece/?State=<state>&OEMId=A1&SelectType=<selectType>.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // ResponseHeadersRead makes SendAsync return as soon as the headers arrive,
                    // leaving the body unread on the open connection. That is why the response
                    // must be disposed in the finally block once the body has been read or the
                    // call has thrown.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Nothing in this method clears the flag, so the response is disposed on both
                    // the success path and the error path.
                    var disposeResponse_ = true;
                    try
                    {
                        // Response headers and content headers are merged into one dictionary that
                        // is passed to ReadObjectResponseAsync and to ApiException. Content
                        // headers are written second, so a name present in both keeps the content
                        // header's values. Keys are compared case-sensitively, as the default
                        // Dictionary comparer does.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only status 200 counts as success. Any other code, including other 2xx
                        // codes such as 204, falls to the else branch and becomes an ApiException.
                        if (status_ == 200)
                        {
                            // The cancellation token is passed on to the body read as well as to
                            // the send.
                            var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<PTGetManufacturingPieceListDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body deserializes to null is treated as an error rather
                            // than returned, so callers never receive a null collection from this
                            // method.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The body is read as text only to attach it to the exception; when
                            // the response has no content, the exception carries null text.
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
                // disposeClient_ stays false, so this branch never runs here and the shared client
                // outlives the call.
                if (disposeClient_)
                    client_.Dispose();
            }
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async global::System.Threading.Tasks.Task<PTTestingDto> TestingAsync(long? exeStepId, string pieceNumber, long? resourceId, long? modusId, string id, long? articleId, int? state, string name, long? articleCategoryId, string oEMId, string articleNumber, long? ExecutionStepId, int? activeState, string serialNumber, long? creationDateStart, string employee, global::System.Threading.CancellationToken cancellationToken)
        {
            // Works like the manufacturing piece query above, except that every argument is
            // optional. None is validated, and each is added to the query only when it is not
            // null.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // This route has no slash before the '?', unlike the manufacturing piece
                    // route.
                    urlBuilder_.Append("api/PtCloud/testing");
                    urlBuilder_.Append('?');
                    if (exeStepId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ExeStepId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(exeStepId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pieceNumber != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("PieceNumber")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(pieceNumber, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (resourceId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ResourceId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(resourceId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (modusId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ModusId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(modusId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (id != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("Id")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(id, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (articleId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ArticleId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(articleId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Here state is a nullable int sent under the State key, and activeState below
                    // goes out under its own ActiveState key; nothing in this method relates the
                    // two.
                    if (state != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("State")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(state, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (name != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("Name")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(name, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (articleCategoryId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ArticleCategoryId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(articleCategoryId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (oEMId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("OEMId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(oEMId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (articleNumber != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ArticleNumber")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(articleNumber, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // exeStepId and ExecutionStepId are separate parameters sent under the
                    // distinct keys ExeStepId and ExecutionStepId, so a caller who sets both sends
                    // both.
                    if (ExecutionStepId != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ExecutionStepId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(ExecutionStepId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (activeState != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ActiveState")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (serialNumber != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("SerialNumber")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(serialNumber, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // creationDateStart is a long here, not a DateTimeOffset as in the list query.
                    // Whatever number the caller passes goes out as CreationDateStart with no date
                    // conversion in this method.
                    if (creationDateStart != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("CreationDateStart")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(creationDateStart, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (employee != null)
                    {
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("Employee")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(employee, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // With every argument null no '&' was ever added, so this removes the '?' and
                    // the request goes to plain api/PtCloud/testing. With only name set to "x",
                    // the URL ends in testing?Name=x.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);

                    // Same streaming mode as in the list query, so the open response is disposed
                    // in the finally block below whatever the outcome.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Headers are merged exactly as in the list query, with content headers
                        // overwriting response headers of the same name.
                        var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // A 200 must carry a non-null PTTestingDto. A null object or any other
                        // status code throws ApiException with the status, body text and merged
                        // headers.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTTestingDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
                // The shared client is left open here as well, since disposeClient_ is never set
                // in this method.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
    }
}
#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  1573
#pragma warning restore  1591
#pragma warning restore  8073
#pragma warning restore  3016
