/*
 * Three asynchronous HTTP calls on PtCloudClient each send one request through the shared
 * _httpClient to a path appended to _baseUrl, then turn the reply into a DTO or an ApiException.
 * The first two serialize their body argument to JSON with the shared _settings and attach it as
 * string content. The bulk delete sends no body and instead writes every argument into the URL.
 * All three follow the same sequence: build the request, send it, merge response and content
 * headers into one dictionary, accept only status 200 with a non-null deserialized object, and
 * dispose the response whatever the outcome.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace DravoVia.Database
{
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573: Parameter '...' has no matching param tag in the XML comment" (bug: https://github.com/NSwag/NSwag/issues/2174)
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member.."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016: Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"


    public partial class PtCloudClient
    {
        /// <summary>
        /// Este cliente proporciona un metodo para obtener todas las piezas de ereccion con id y codigo de pieza del proyecto que sean en el taller y que en cuyas cotizaciones de PT no exista alguna pieza que no su codigo de pieza no este en el listado de codigo de pieza de piezas de ereccion
        /// </summary>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async Task<PTCreateOrEditErectionPieceDto> OrEditErectionPieceGetErectionPieces(PTCreateOrEditErectionPieceDto body, CancellationToken cancellationToken)
        {
            // The client instance is shared across calls and is never disposed here; only the
            // request and response created in this method are released.
            System.Net.Http.HttpClient httpClient = _httpClient;
            bool disposeClient = false;
            // Disposing the request at the end of this block also releases the StringContent
            // attached to it, so the content needs no separate using.
            using (var request = new System.Net.Http.HttpRequestMessage())
            {
                // The body is serialized with the client-wide settings, so every call on this
                // client uses the same serialization rules; a null body is serialized as JSON null
                // rather than rejected.
                StringContent content = new StringContent(JsonConvert.SerializeObject(body, _settings.Value));
                // The content type is replaced after construction because StringContent sets its
                // own default media type; the value must parse as a media type or Parse throws.
                content.Headers.ContentType = MediaTypeHeaderValue.Parse(agd.anns("", 59260));
                request.Content = (System.Net.Http.HttpContent)content;
                request.Method = new System.Net.Http.HttpMethod(agd.anns("", 59733));
                request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 57380)));

                StringBuilder urlBuilder = new StringBuilder();
                // When _baseUrl is null or empty only the relative path is appended, so the URI
                // below is relative and the HttpClient must have a BaseAddress to resolve it.
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder.Append(_baseUrl);
                urlBuilder.Append(agd.anns("", 60790));
                var url = urlBuilder.ToString();
                // RelativeOrAbsolute lets the same line accept both a full address and a bare
                // path, matching the two cases above.
                request.RequestUri = new System.Uri(url, System.UriKind.RelativeOrAbsolute);

                // ResponseHeadersRead makes SendAsync return as soon as headers arrive, leaving
                // the body unread; that is why the body is read inside the try and the response is
                // disposed only in finally. Transport failures and cancellation surface from this
                // await before the try, so they are not wrapped in ApiException.
                var response = await httpClient.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    // Response headers are copied first and content headers second; the indexer
                    // overwrites, so a key present in both keeps the content header's values. The
                    // merged map goes to deserialization and to any ApiException.
                    var headers = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item in response.Headers)
                        headers[item.Key] = item.Value;
                    if (response.Content != null && response.Content.Headers != null)
                        foreach (var item in response.Content.Headers)
                            headers[item.Key] = item.Value;

                    // Only exactly 200 counts as success: another 2xx such as 201 or 204 falls
                    // into the else branch and throws like an error status.
                    var status = ((int)response.StatusCode);
                    if (status == 200)
                    {
                        // The result carries both the parsed Object and the raw Text, which is
                        // kept for error reporting.
                        var objectResponse = await ReadObjectResponseAsync<PTCreateOrEditErectionPieceDto>(response, headers, cancellationToken).ConfigureAwait(false);
                        // A 200 whose body yields no object is still treated as a failure, with
                        // the raw text placed in the exception, so a successful return is never
                        // null.
                        if (objectResponse.Object == null)
                        {
                            throw new ApiException(agd.anns("", 58298), status, objectResponse.Text, headers, null);
                        }
                        return objectResponse.Object;
                    }
                    else
                    {
                        // The body is read as text only to report it; a missing Content gives null
                        // response data instead of a throw.
                        var responseData = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // The status is concatenated between two fixed message parts, so a 404
                        // becomes prefix, then "404", then suffix, and it is also passed as the
                        // numeric status.
                        throw new ApiException(agd.anns("", 59245) + status + agd.anns("", 60715), status, responseData, headers, null);
                    }
                }
                finally
                {
                    // Runs on success and on every throw inside the try, releasing the connection
                    // that ResponseHeadersRead kept open.
                    if (response != null)
                        response.Dispose();
                }
            }
        }
        /// <summary>
        /// Actualiza las piezas de ereccion en base a los datos suministrados
        /// </summary>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async Task<PTCreateUpdateErectionPieceListLoadDto> CreateUpdateErectionPieceListLoadPostErectionPieces(System.Collections.Generic.IEnumerable<PTCreateUpdateErectionPieceListLoadDto> body, CancellationToken cancellationToken)
        {
            System.Net.Http.HttpClient httpClient = _httpClient;
            bool disposeClient = false;
            using (var request = new System.Net.Http.HttpRequestMessage())
            {
                // The whole collection is serialized as one JSON array, so all items travel in a
                // single request; an empty sequence sends an empty array, yet the reply is one
                // DTO, not one per item.
                StringContent content = new StringContent(JsonConvert.SerializeObject(body, _settings.Value));
                content.Headers.ContentType = MediaTypeHeaderValue.Parse(agd.anns("", 61641));
                request.Content = (System.Net.Http.HttpContent)content;
                request.Method = new System.Net.Http.HttpMethod(agd.anns("", 61980));
                request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 59434)));

                StringBuilder urlBuilder = new StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder.Append(_baseUrl);
                // The path is fixed and carries no query, so all input travels in the body.
                urlBuilder.Append(agd.anns("", 60292));
                var url = urlBuilder.ToString();
                request.RequestUri = new System.Uri(url, System.UriKind.RelativeOrAbsolute);

                var response = await httpClient.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    var headers = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item in response.Headers)
                        headers[item.Key] = item.Value;
                    if (response.Content != null && response.Content.Headers != null)
                        foreach (var item in response.Content.Headers)
                            headers[item.Key] = item.Value;

                    var status = ((int)response.StatusCode);
                    // As in the first call, the caller gets either the single returned DTO or an
                    // exception; any status other than 200 throws.
                    if (status == 200)
                    {
                        var objectResponse = await ReadObjectResponseAsync<PTCreateUpdateErectionPieceListLoadDto>(response, headers, cancellationToken).ConfigureAwait(false);
                        if (objectResponse.Object == null)
                        {
                            throw new ApiException(agd.anns("", 62730), status, objectResponse.Text, headers, null);
                        }
                        return objectResponse.Object;
                    }
                    else
                    {
                        var responseData = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException(agd.anns("", 60804) + status + agd.anns("", 57455), status, responseData, headers, null);
                    }
                }
                finally
                {
                    // Disposed here for the same reason as in the first call.
                    if (response != null)
                        response.Dispose();
                }
            }
        }
        /// <summary>
        /// Este cliente proporciona un metodo para eliminar de forma masiva las piezas de ereccion en base a los datos suministrados
        /// </summary>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async Task<PTDelDto> ErectionPieceBulkDeleteErectionPiece(System.Nullable<long> projectId = default(System.Nullable<long>), System.Collections.Generic.IEnumerable<long> ErectionPieceIds = default(System.Collections.Generic.IEnumerable<long>), System.Nullable<bool> isDeleted = default(System.Nullable<bool>), System.Nullable<long> Id = default(System.Nullable<long>), System.Nullable<long> ownerId = default(System.Nullable<long>), System.Nullable<bool> sortingOrder = default(System.Nullable<bool>), System.Nullable<int> pagingOffset = default(System.Nullable<int>), System.Nullable<long> erectionPieceId = default(System.Nullable<long>), CancellationToken cancellationToken = default(CancellationToken))
        {
            System.Net.Http.HttpClient httpClient = _httpClient;
            bool disposeClient = false;
            using (var request = new System.Net.Http.HttpRequestMessage())
            {
                // No content is attached; every input goes into the URL instead, and each
                // parameter is optional with a null default.
                request.Method = new System.Net.Http.HttpMethod(agd.anns("", 63299));
                request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 59434)));

                StringBuilder urlBuilder = new StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder.Append(_baseUrl);
                // The path is followed directly by the projectId value and each later value is
                // preceded by its own fixed fragment, so the order of the Append calls decides
                // where each value lands.
                urlBuilder.Append(agd.anns("", 61508));
                // Each scalar is formatted with the invariant culture, so numbers and booleans do
                // not depend on the thread's locale, then passed through EscapeDataString. The id
                // list is handled separately: each id is formatted and the results joined with a
                // fixed separator, so ids 3 and 7 become "3", separator, "7"; a null list writes a
                // fixed literal in place of the ids, and an empty list writes nothing between its
                // surrounding fragments.
                urlBuilder.Append(System.Uri.EscapeDataString(ConvertToString(projectId, System.Globalization.CultureInfo.InvariantCulture))).Append(agd.anns("", 63643)).Append(ErectionPieceIds == null ? agd.anns("", 58409) : string.Join(agd.anns("", 59588), ErectionPieceIds.Select(item_ => ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture)))).Append(agd.anns("", 60145)).Append(System.Uri.EscapeDataString(ConvertToString(isDeleted, System.Globalization.CultureInfo.InvariantCulture))).Append(agd.anns("", 61509)).Append(System.Uri.EscapeDataString(ConvertToString(Id, System.Globalization.CultureInfo.InvariantCulture))).Append(agd.anns("", 61489)).Append(System.Uri.EscapeDataString(ConvertToString(ownerId, System.Globalization.CultureInfo.InvariantCulture))).Append(agd.anns("", 60510)).Append(System.Uri.EscapeDataString(ConvertToString(sortingOrder, System.Globalization.CultureInfo.InvariantCulture))).Append(agd.anns("", 61512)).Append(System.Uri.EscapeDataString(ConvertToString(pagingOffset, System.Globalization.CultureInfo.InvariantCulture))).Append(agd.anns("", 58964)).Append(System.Uri.EscapeDataString(ConvertToString(erectionPieceId, System.Globalization.CultureInfo.InvariantCulture)));

                var url = urlBuilder.ToString();
                request.RequestUri = new System.Uri(url, System.UriKind.RelativeOrAbsolute);

                // A cancelled token or network failure throws from this await with no
                // ApiException, as in the other calls.
                var response = await httpClient.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    var headers = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item in response.Headers)
                        headers[item.Key] = item.Value;
                    if (response.Content != null && response.Content.Headers != null)
                        foreach (var item in response.Content.Headers)
                            headers[item.Key] = item.Value;

                    var status = ((int)response.StatusCode);
                    if (status == 200)
                    {
                        // The reply is a single PTDelDto for the whole batch of ids.
                        var objectResponse = await ReadObjectResponseAsync<PTDelDto>(response, headers, cancellationToken).ConfigureAwait(false);
                        if (objectResponse.Object == null)
                        {
                            throw new ApiException(agd.anns("", 62688), status, objectResponse.Text, headers, null);
                        }
                        return objectResponse.Object;
                    }
                    else
                    {
                        // The error body is captured as text so the server's message reaches the
                        // ApiException.
                        var responseData = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException(agd.anns("", 63877) + status + agd.anns("", 58893), status, responseData, headers, null);
                    }
                }
                finally
                {
                    // Releases the response on every path, as in the other two calls.
                    if (response != null)
                        response.Dispose();
                }
            }
        }
    }
}
