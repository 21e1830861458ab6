/*
 * Sends a GET request to api/PtTestingsRequestFilters/GetBashkepunimislista, builds its query
 * string from whichever of the sixteen filter arguments are non-null, and returns the 200 response
 * read through ReadObjectResponseAsync as a PTTestingDto. The instance fields _httpClient and
 * _baseUrl supply the transport and the URL prefix. Response headers and content headers are
 * merged into one dictionary that goes with any ApiException. Any status other than 200, or a 200
 * whose object comes back null, ends in an ApiException carrying the status, body text and
 * headers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <summary>
        /// Every filter argument is nullable, and a null one is left out of the query entirely.
        /// Query parameters appear in the same order as the arguments. The cancellation token
        /// reaches SendAsync and the success-path read, but not the error-body read.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<PTTestingDto> GetBashkepunimisAsync(long? ptTestingIdVeprima, string schemaTestimCiklat, long? ptGrupetSubjektiTestimeve, long? kategoriId, string nenKategoriId, long? subjektId, int? subjektNotId, string subjektTipIdf, long? nenSubjektTipIdf, string projektId, string nenProjektId, long? projektKodi, int? nenProjektKodi, string nenProjektLlojId, long? serish, string nenSerish, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            // This flag stays false in this method, so the finally block never disposes the
            // instance's shared client.
            var disposeClient_ = false;
            try
            {
                // The request is disposed by this using block, which only ends after the response
                // has been handled or an exception has left the method.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    // The route is appended with no separator, so _baseUrl must already end with a
                    // slash; otherwise its last segment runs straight into "api/...".
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("api/PtTestingsRequestFilters/GetBashkepunimislista");
                    // The '?' is always written, even when no filter is given, and relies on the
                    // final Length-- to remove it in that case.
                    urlBuilder_.Append('?');
                    if (ptTestingIdVeprima != null)
                    {
                        // Each parameter follows the same pattern. The name and the value are both
                        // passed through Uri.EscapeDataString, so reserved characters cannot split
                        // the query; for example, a value "a&b" is sent as "a%26b". Every pair
                        // ends with '&' so that the next one can be appended directly.
                        urlBuilder_.Append(System.Uri.EscapeDataString("PtTestingIdVeprima")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ptTestingIdVeprima, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (schemaTestimCiklat != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("SchemaTestimCiklat")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(schemaTestimCiklat, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (ptGrupetSubjektiTestimeve != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PtGrupetSubjektiTestimeve")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ptGrupetSubjektiTestimeve, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (kategoriId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("KategoriId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(kategoriId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    // For the string filters, only null is skipped; an empty string is still sent
                    // as a bare "NenKategoriId=" pair.
                    if (nenKategoriId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("NenKategoriId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nenKategoriId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (subjektId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("SubjektId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(subjektId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (subjektNotId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("SubjektNotId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(subjektNotId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (subjektTipIdf != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("SubjektTipIdf")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(subjektTipIdf, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (nenSubjektTipIdf != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("NenSubjektTipIdf")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nenSubjektTipIdf, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (projektId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ProjektId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(projektId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (nenProjektId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("NenProjektId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nenProjektId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (projektKodi != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ProjektKodi")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(projektKodi, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (nenProjektKodi != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("NenProjektKodi")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nenProjektKodi, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (nenProjektLlojId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("NenProjektLlojId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nenProjektLlojId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (serish != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("Serish")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(serish, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    if (nenSerish != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("NenSerish")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nenSerish, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }

                    // This removes the last character, which is either the final '&' or, when no
                    // filter was set, the '?'. For example, with kategoriId=5 and serish=2 the
                    // text ends "?KategoriId=5&Serish=2&" and becomes "?KategoriId=5&Serish=2".
                    // With no filters it ends at "GetBashkepunimislista".
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute is needed because an empty _baseUrl leaves a relative
                    // path, which HttpClient then resolves against its own BaseAddress.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // ResponseHeadersRead makes SendAsync return as soon as the headers arrive, so
                    // the body stays unread on the open response until ReadObjectResponseAsync or
                    // ReadAsStringAsync consumes it.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Content headers are copied after the response headers, so a key present
                        // in both keeps the content header's values.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only exactly 200 is accepted; other 2xx codes such as 201 or 204 fall
                        // into the error branch.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTTestingDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body yields no object is treated as a failure rather
                            // than returned as null, and the raw text is kept in the exception.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // A response with no content produces an exception with null body data
                            // instead of a read failure.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // disposeResponse_ is never cleared here, so the response is disposed on
                        // every exit path, including after the object has been returned.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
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
