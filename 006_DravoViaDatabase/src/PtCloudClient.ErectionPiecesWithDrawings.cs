/*
 * Calls two GET endpoints of a remote erection-piece API over the shared HttpClient and returns
 * the JSON replies as DTOs. The first method builds a long query string from filter, paging and
 * start options. The second fetches a creation copy and sends no parameters. Both follow the same
 * path: build the URL on _baseUrl, send with ResponseHeadersRead, merge the headers, and on status
 * 200 read the body through ReadObjectResponseAsync; otherwise they throw ApiException. The
 * methods share only _httpClient and _baseUrl, and neither needs to be called before the other.
 */
using Microsoft.Identity.Client;
using Microsoft.Identity.Client.Desktop;
using Microsoft.Identity.Client.Extensions.Msal;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.Text;

namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <summary>
        /// Returns all ErectionPiece(s)
        /// </summary>
        /// <param name="activeState">ActiveState </param>
        /// <param name="sortBy">
        /// Order by (property names separated by commas). 
        /// For descending order, use `-' character before the property name
        /// </param>
        /// <param name="treeId">TreeId for subtrees</param>
        /// <param name="pageNumber">Page number</param>
        /// <param name="pageCampaignId">Campaign Id that pieces are used in.</param>
        /// <param name="searchOption">Searchoption to select erection pieces from pages</param>
        /// <param name="statusIds">Status Ids to select erection pieces</param>
        /// <param name="projectIds">Project Ids to select erection pieces</param>
        /// <param name="buildingIds">Buildingid to select erection pieces</param>
        /// <param name="buildingLevelIds">BuildingLevels to select erection pieces</param>
        /// <param name="selectType">Erection Piece select type</param>
        /// <param name="onlyRoots">Only Root Pieces</param>
        /// <param name="startOption">Start Option for pages</param>
        /// <param name="startPageId">Start Page for page starting option</param>
        /// <param name="startOrder">Start Order for order starting option</param>
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<ICollection<PTErectionPieceDto>> GetAllErectionPiecesWithDrawingNumberAsync(EPTActiveState activeState, int? treeId, string? sortBy, long? contartCodeId, bool? isBom, long? campaignId, long? erectionScopeId, double? nettoWeightTon, IEnumerable<long>? bomGroupIds, EPTErectionPieceType pieceType, long? pageCampaignId, int? pageNumber, EPTErectionPieceSearchOption searchOption, IEnumerable<int>? statusIds, IEnumerable<long>? a1pIds, IEnumerable<long>? projectIds, IEnumerable<long>? buildingIds, IEnumerable<double>? buildingLevelIds, EPTErectionPieceSelectType selectType, bool? onlyRoots, EPTErectionPieceStartOption startOption, int? startOrder, long? startPageId, System.Threading.CancellationToken cancellationToken)
        {
            // Uses the instance's shared _httpClient; disposeClient_ stays false, so the outer
            // finally leaves that client open for later calls on this class.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // Declared with using, the request is disposed when the try block exits, whether
                // by return or by throw; the response is disposed separately in the inner finally.
                using var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                // Only JSON is requested, because the 200 branch reads the body as the return type
                // through ReadObjectResponseAsync.
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                // _baseUrl is appended as it stands and the path follows without a separator, so a
                // base URL needs its trailing slash. When _baseUrl is null or empty the result is
                // a relative URI, which HttpClient resolves against its BaseAddress.
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // The path ends with '?' because at least one pair always follows: ActiveState,
                // PieceType, SearchOption, SelectType and StartOption are non-nullable and are
                // written on every call.
                urlBuilder_.Append("api/app/erection-piece/all-with-drawing?");

                // Each pair is written as key=value&. Both sides pass through
                // Uri.EscapeDataString, so a value that holds reserved characters cannot split the
                // query. ConvertToString is first given the invariant culture to turn the value
                // into text.
                urlBuilder_.Append(System.Uri.EscapeDataString("ActiveState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Nullable filters are written only when they have a value; a null argument drops
                // the key entirely rather than sending an empty value.
                if (treeId != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("TreeId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(treeId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (sortBy != null)
                {
                    // Escaping matters here: a sortBy of "Name,-Date" is sent as
                    // SortBy=Name%2C-Date, because the comma is escaped and the hyphen is not.
                    urlBuilder_.Append(System.Uri.EscapeDataString("SortBy")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(sortBy, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (contartCodeId != null)
                {
                    // The query keys are fixed strings and need not match the parameter names;
                    // contartCodeId is sent under the key ContactCodeId.
                    urlBuilder_.Append(System.Uri.EscapeDataString("ContactCodeId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(contartCodeId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (isBom != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("IsBOM")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isBom, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (campaignId != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("CampaignId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(campaignId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (erectionScopeId != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("ErectionScopeId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(erectionScopeId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (nettoWeightTon != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("NettoWeightTon")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nettoWeightTon, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Collections repeat the key once per element. For example, bomGroupIds {4, 9}
                // yields BOMGroupIds=4&BOMGroupIds=9&, while a null collection and an empty one
                // both add nothing.
                if (bomGroupIds != null)
                {
                    foreach (var item_ in bomGroupIds) { urlBuilder_.Append(System.Uri.EscapeDataString("BOMGroupIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&'); }
                }
                urlBuilder_.Append(System.Uri.EscapeDataString("PieceType")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(pieceType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (pageCampaignId != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("PageCampaignId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(pageCampaignId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (pageNumber != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("PageNumber")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(pageNumber, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                urlBuilder_.Append(System.Uri.EscapeDataString("SearchOption")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(searchOption, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (statusIds != null)
                {
                    foreach (var item_2 in statusIds) { urlBuilder_.Append(System.Uri.EscapeDataString("StatusIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_2, System.Globalization.CultureInfo.InvariantCulture))).Append('&'); }
                }
                if (a1pIds != null)
                {
                    foreach (var item_3 in a1pIds) { urlBuilder_.Append(System.Uri.EscapeDataString("A1PIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_3, System.Globalization.CultureInfo.InvariantCulture))).Append('&'); }
                }
                if (projectIds != null)
                {
                    foreach (var item_4 in projectIds) { urlBuilder_.Append(System.Uri.EscapeDataString("ProjectIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_4, System.Globalization.CultureInfo.InvariantCulture))).Append('&'); }
                }
                if (buildingIds != null)
                {
                    foreach (var item_5 in buildingIds) { urlBuilder_.Append(System.Uri.EscapeDataString("BuildingIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_5, System.Globalization.CultureInfo.InvariantCulture))).Append('&'); }
                }
                if (buildingLevelIds != null)
                {
                    // Each level id is a double, so like nettoWeightTon it goes through
                    // ConvertToString with the invariant culture before escaping.
                    foreach (var item_6 in buildingLevelIds) { urlBuilder_.Append(System.Uri.EscapeDataString("BuildingLevelIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_6, System.Globalization.CultureInfo.InvariantCulture))).Append('&'); }
                }
                urlBuilder_.Append(System.Uri.EscapeDataString("SelectType")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(selectType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (onlyRoots != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("OnlyRoots")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(onlyRoots, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                urlBuilder_.Append(System.Uri.EscapeDataString("StartOption")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(startOption, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Keys appear in the order of these statements, not the order of the parameter
                // list; StartOrder is written before StartPageId here, although the parameters are
                // declared the other way round.
                if (startOrder != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("StartOrder")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(startOrder, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (startPageId != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString("StartPageId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(startPageId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Drops the final character, which is always the '&' left by the last pair, since
                // ActiveState guarantees at least one pair. Worked example: with treeId 5 and
                // every other nullable argument null, the query after the trim reads
                // ActiveState=…&TreeId=5&PieceType=…&SearchOption=…&SelectType=…&StartOption=….
                urlBuilder_.Length--;

                var url_ = urlBuilder_.ToString();
                // RelativeOrAbsolute accepts both forms the builder can produce, so the same line
                // works whether or not _baseUrl was set.
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                // With ResponseHeadersRead, SendAsync returns as soon as the headers arrive and
                // leaves the body unread on the connection, so the response has to be disposed in
                // the finally below, on error paths too. The token also reaches the body read in
                // the success branch.
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    // Response headers and content headers are merged into one dictionary that is
                    // passed to ReadObjectResponseAsync and to ApiException. Content headers are
                    // copied second, so on a repeated key their value wins.
                    var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    // The null checks skip the content-header copy when the response has no
                    // content object.
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    // The status is compared as text and only 200 counts as success; any other
                    // code, including other 2xx codes such as 204, takes the throwing branch.
                    var status_ = ((int)response_.StatusCode).ToString();
                    if (status_ == "200")
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<ICollection<PTErectionPieceDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        // A 200 reply whose body yields no object, such as a literal null, is
                        // still an error, so callers never receive null from this method.
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // The body is read as text so the ApiException carries the server's
                        // payload along with the status and headers; this read does not take the
                        // cancellation token.
                        var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", ((int)response_.StatusCode), responseText_, headers_, null);
                    }
                }
                finally
                {
                    // Runs after both return and throw, releasing the connection that
                    // ResponseHeadersRead kept open.
                    if (response_ != null) response_.Dispose();
                }
            }
            finally
            {
                if (disposeClient_) client_.Dispose();
            }
        }
        /// <summary>
        /// Returns an ErectionPiece creation copy
        /// </summary>
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<PTCreateOrEditErectionPieceDto> GetErectionPieceCreationCopyAsync(System.Threading.CancellationToken cancellationToken)
        {
            // Follows the same request and response path as the listing method above, without the
            // query string.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod("GET");
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // No parameters are sent, so the URL has no '?' and needs no trailing '&' trim;
                // the address depends only on _baseUrl and this fixed path.
                urlBuilder_.Append("api/app/erection-piece/erection-piece-creation-copy");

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

                    var status_ = ((int)response_.StatusCode).ToString();
                    // Same rule as above: only status 200 returns, and then with a non-null
                    // PTCreateOrEditErectionPieceDto; every other code throws ApiException with
                    // the body text.
                    if (status_ == "200")
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<PTCreateOrEditErectionPieceDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", ((int)response_.StatusCode), objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", ((int)response_.StatusCode), responseText_, headers_, null);
                    }
                }
                finally
                {
                    // Disposing here matters for the same reason as above: the body stream may
                    // still be open after the headers were read.
                    if (response_ != null) response_.Dispose();
                }
            }
            finally
            {
                if (disposeClient_) client_.Dispose();
            }
        }

    }
}
