/*
 * Two GET calls to the DailyPourScheduler endpoints of the PTCloud API, each building a query
 * string from its arguments, sending it through the class's shared HTTP client and turning a 200
 * JSON reply into a DTO. The summary call and the colors call follow the same path. The required
 * active-state parameter goes first and optional filters follow only when they have a value. The
 * trailing separator is then trimmed, the status is checked and the body is deserialized by
 * ReadObjectResponseAsync. Any other status, or a 200 with a null body, ends in an ApiException
 * carrying the status, raw text and merged headers. The methods share only _httpClient and
 * _baseUrl, so they can be called in any order.
 */
#pragma warning disable 1591

namespace DravoVia.Database
{
    using System = global::System;

    public partial class PtCloudClient
    {
        /// <summary>
        /// Each nullable argument becomes a filter only when it is not null, so passing null leaves
        /// the parameter out rather than sending an empty value; the method either returns a
        /// non-null DTO or throws.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<PTDailyPourSchedulerSummaryDto> DailyPourScheduler_SummaryAsync(EPTActiveState eptActiveState, long? sumTotalVolume, global::System.DateTimeOffset? firstDeliveryTime, bool? isStartedDelivering, long? scheduledVolume, global::System.DateTimeOffset? lastDeliveryTime, int? numberOfScheduledDeliveries, long? actualVolume, global::System.Threading.CancellationToken cancellationToken)
        {
            // The flag stays false, so the client held in the field is never disposed here and
            // remains usable for later calls.
            var client_ = this._httpClient;
            var disposeClient_ = false;
            try
            {
                // The request lives until the using block ends, after the response has been read
                // and released in the inner finally.
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    // With no base URL the path stays relative, so where it resolves depends on
                    // how the HTTP client was configured.
                    if (!string.IsNullOrEmpty(this._baseUrl)) urlBuilder_.Append(this._baseUrl);
                    urlBuilder_.Append("api/PTCloud/DailyPourScheduler/Summary");
                    urlBuilder_.Append('?');
                    // EptActiveState is always written, which guarantees at least one trailing '&'
                    // for the trim further down to remove.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("EptActiveState")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)eptActiveState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // Each value goes through ConvertToString with the invariant culture and then
                    // EscapeDataString, so reserved characters inside a value cannot split or
                    // corrupt the query.
                    if (sumTotalVolume != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("SumTotalVolume")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)sumTotalVolume, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // Times use the round-trip "o" format, which keeps the offset; escaping turns
                    // a '+' in that offset into %2B so it is not read as a space.
                    if (firstDeliveryTime != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("FirstDeliveryTime")).Append('=').Append(global::System.Uri.EscapeDataString(firstDeliveryTime.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (isStartedDelivering != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("IsStartedDelivering")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)isStartedDelivering, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (scheduledVolume != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ScheduledVolume")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)scheduledVolume, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (lastDeliveryTime != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("LastDeliveryTime")).Append('=').Append(global::System.Uri.EscapeDataString(lastDeliveryTime.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (numberOfScheduledDeliveries != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("NumberOfScheduledDeliveries")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)numberOfScheduledDeliveries, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (actualVolume != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("ActualVolume")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)actualVolume, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // Drops the final '&'. With only eptActiveState supplied, the URL ends as
                    // api/PTCloud/DailyPourScheduler/Summary?EptActiveState= followed by the
                    // converted value, with no separator after it.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL built from the base and a bare
                    // relative path.
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    // ResponseHeadersRead returns once the headers arrive, so the body is still on
                    // the connection and must be read before the response is disposed in the
                    // finally below.
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Response and content headers are merged into one dictionary; a content
                        // header with the same key replaces the response-level entry.
                        var headers_ = global::System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only exactly 200 counts as success; other 2xx codes such as 204 fall
                        // into the error branch and throw.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTDailyPourSchedulerSummaryDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A body that deserializes to null is treated as an error, so callers
                            // never receive null from this method.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The body is read as text only to attach it to the exception; when
                            // there is no content the exception gets null text.
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The flag is always true here, so the response is released on both the
                        // return path and the throw paths.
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

        /// <summary>
        /// Uses the same request and response handling as the summary call; includeProductionRate,
        /// deliveriesOnScreen and deliveriesOnJob are each added only when non-null.
        /// </summary>
        public virtual async global::System.Threading.Tasks.Task<PTDailyPourSchedulingColorsDto> DailyPourScheduler_ColorsAsync(EPTActiveState eptActiveState, bool? includeProductionRate, int? deliveriesOnScreen, long? deliveriesOnJob, global::System.Threading.CancellationToken cancellationToken)
        {
            var client_ = this._httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new global::System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new global::System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new global::System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(this._baseUrl)) urlBuilder_.Append(this._baseUrl);
                    urlBuilder_.Append("api/PTCloud/DailyPourScheduler/Colors");
                    urlBuilder_.Append('?');
                    // As in the summary call, the required parameter comes first so the later trim
                    // always has an '&' to remove.
                    urlBuilder_.Append(global::System.Uri.EscapeDataString("EptActiveState")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)eptActiveState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (includeProductionRate != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("IncludeProductionRate")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)includeProductionRate, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (deliveriesOnScreen != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("DeliveriesOnScreen")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)deliveriesOnScreen, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    if (deliveriesOnJob != null)
                        urlBuilder_.Append(global::System.Uri.EscapeDataString("DeliveriesOnJob")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object)deliveriesOnJob, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    // With all three optional values null, the query holds only EptActiveState and
                    // its value.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
                    var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        var headers_ = global::System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = (int)response_.StatusCode;
                        // Only exactly 200 is accepted; any other status, including other 2xx
                        // codes, throws an ApiException.
                        if (status_ == 200)
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTDailyPourSchedulingColorsDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The error text is read without the cancellation token, and null
                            // content gives the exception null text.
                            var responseText_ = (response_.Content == null) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Always true, so the response is disposed whether the method returns the
                        // DTO or throws.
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
