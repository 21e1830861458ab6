/*
 * Two GET endpoints are wrapped as async methods that turn optional filter arguments into a query
 * string, send the request through the shared _httpClient and return the deserialized JSON body.
 * Each operation has a short overload that forwards to a longer one with CancellationToken.None.
 * The longer overload appends base URL, path and one key=value pair per non-null argument, then
 * trims the trailing separator. It merges response and content headers into one dictionary and
 * treats only status 200 as success. Any other status, or a 200 whose body deserializes to null,
 * raises ApiException carrying the status, body text and headers.
 */
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Net.Http;


namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<PTTestingDto> GetTestingAsync(long? samplesCategoryId, string planNo, long? compnayId, long? baseId, string projectLocSubs, long? versionId, int? isApproved, string plannedDate, long? plannedById, string picPath, string verificationApproved, long? orderNo, int? processedTime, string timeUnit, long? equipmentId, string remarks)
        {
            // Forwards every argument unchanged with CancellationToken.None, so a request started
            // here cannot be cancelled by the caller. Both overloads share the same URL building
            // and error handling.
            return GetTestingAsync(samplesCategoryId, planNo, compnayId, baseId, projectLocSubs, versionId, isApproved, plannedDate, plannedById, picPath, verificationApproved, orderNo, processedTime, timeUnit, equipmentId, remarks, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<PTTestingDto> GetTestingAsync(long? samplesCategoryId, string planNo, long? compnayId, long? baseId, string projectLocSubs, long? versionId, int? isApproved, string plannedDate, long? plannedById, string picPath, string verificationApproved, long? orderNo, int? processedTime, string timeUnit, long? equipmentId, string remarks, System.Threading.CancellationToken cancellationToken)
        {
            // The client comes from the instance field, so all calls on this PtCloudClient share
            // one HttpClient and its connection pool.
            var client_ = _httpClient;
            // This flag stays false, so the outer finally never disposes the shared client and
            // later calls can keep using it.
            var disposeClient_ = false;
            try
            {
                // The request message is disposed when the using block ends, after the response
                // has been fully read and disposed in the inner finally.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    // Asks the server for JSON, which is what ReadObjectResponseAsync is given to
                    // deserialize into PTTestingDto.
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new System.Text.StringBuilder();
                    // When _baseUrl is null or empty the URL stays relative, so the request URI
                    // built below must be resolved against the HttpClient's BaseAddress by
                    // SendAsync.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "api/services/app/PTCloudService/GetTesting"
                    urlBuilder_.Append("api/services/app/PTCloudService/GetTesting");
                    // The '?' is always appended, even when no filter is given; the Length-- step
                    // below removes it in that case.
                    urlBuilder_.Append('?');
                    // A null argument is left out of the query entirely, so the server sees no key
                    // for it. A non-null value is always sent, so an empty string becomes a key
                    // with nothing after the '='.
                    if (samplesCategoryId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("SamplesCategoryId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(samplesCategoryId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (planNo != null)
                    {
                        // Both key and value go through Uri.EscapeDataString, so reserved
                        // characters cannot break the query. For example, planNo "A&B" is sent as
                        // PlanNo=A%26B rather than splitting into two parameters.
                        urlBuilder_.Append(System.Uri.EscapeDataString("PlanNo")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(planNo, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (compnayId != null)
                    {
                        // This key is sent exactly as written, in lower camel case unlike the
                        // others, so the server must expect that spelling.
                        urlBuilder_.Append(System.Uri.EscapeDataString("compnayId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(compnayId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (baseId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("BaseId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(baseId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (projectLocSubs != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ProjectLocSubs")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(projectLocSubs, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (versionId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("VersionId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(versionId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (isApproved != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("IsApproved")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isApproved, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (plannedDate != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PlannedDate")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plannedDate, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (plannedById != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PlannedById")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plannedById, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (picPath != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PicPath")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(picPath, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (verificationApproved != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("VerificationApproved")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(verificationApproved, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (orderNo != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("OrderNo")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(orderNo, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (processedTime != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ProcessedTime")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(processedTime, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (timeUnit != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("TimeUnit")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(timeUnit, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (equipmentId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("EquipmentId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(equipmentId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (remarks != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("Remarks")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(remarks, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the last character, which is either the trailing '&' or the lone '?'.
                    // With only samplesCategoryId = 5, ".../GetTesting?SamplesCategoryId=5&"
                    // becomes ".../GetTesting?SamplesCategoryId=5". With no filters,
                    // ".../GetTesting?" becomes ".../GetTesting".
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL from _baseUrl and a bare path
                    // when no base URL is set.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // ResponseHeadersRead returns once headers arrive, leaving the body unread on
                    // the connection. The response must therefore stay undisposed until the body
                    // has been consumed, and the finally below disposes it only after that.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    // Always true here, so the response is disposed on every path out of the try,
                    // whether a value is returned or an exception is thrown.
                    var disposeResponse_ = true;
                    try
                    {
                        // Collects headers for ApiException and ReadObjectResponseAsync. The
                        // dictionary indexer overwrites, so a content header with the same key as
                        // a response header replaces it.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        // Content or its headers can be null, and skipping them then avoids a
                        // NullReferenceException while still keeping the response headers.
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = ((int)response_.StatusCode).ToString();
                        // Only the exact code 200 counts as success. Any other status, including
                        // other 2xx codes such as 204, goes to the else branch and throws.
                        if (status_ == "200")
                        {
                        	var objectResponse_ = await ReadObjectResponseAsync<PTTestingDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // A 200 whose body deserializes to null, such as a literal null, is
                            // treated as an error. The raw text is kept in the exception for
                            // diagnosis.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The body is read as text only to attach it to the exception. When
                            // there is no content, null is passed instead.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // The message includes the numeric status, for example "(404)", and
                            // the exception also carries the status, body and headers for callers
                            // to inspect.
                            throw new ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Releases the connection and stream on success and on every thrown
                        // exception alike.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Never true in this method, because disposeClient_ is set to false and never
                // changed.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPourForViewDto>> GetTestingsAsync(System.Collections.Generic.IEnumerable<long> samplesCategoryId, System.Collections.Generic.IEnumerable<long> baseIds, string sampleCategoryName, System.DateTimeOffset? deadlineNumberOfDays, int? mapState, int? pourQualification, long? testingId, System.Collections.Generic.IEnumerable<long> planIds, int? completed, System.Collections.Generic.IEnumerable<long> materialSampleCategoryIds, System.Collections.Generic.IEnumerable<long> locationIds, long? pourId, System.DateTimeOffset? plannedDate, System.Collections.Generic.IEnumerable<long> plannedByIds, int? isApproved, System.Collections.Generic.IEnumerable<long> projectIds, System.Collections.Generic.IEnumerable<long> equipmentIds, int? state, System.DateTimeOffset? completedDate)
        {
            // Same forwarding pattern as GetTestingAsync: all filters are passed through with
            // CancellationToken.None, so this call cannot be cancelled.
            return GetTestingsAsync(samplesCategoryId, baseIds, sampleCategoryName, deadlineNumberOfDays, mapState, pourQualification, testingId, planIds, completed, materialSampleCategoryIds, locationIds, pourId, plannedDate, plannedByIds, isApproved, projectIds, equipmentIds, state, completedDate, System.Threading.CancellationToken.None);
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTGetPourForViewDto>> GetTestingsAsync(System.Collections.Generic.IEnumerable<long> samplesCategoryId, System.Collections.Generic.IEnumerable<long> baseIds, string sampleCategoryName, System.DateTimeOffset? deadlineNumberOfDays, int? mapState, int? pourQualification, long? testingId, System.Collections.Generic.IEnumerable<long> planIds, int? completed, System.Collections.Generic.IEnumerable<long> materialSampleCategoryIds, System.Collections.Generic.IEnumerable<long> locationIds, long? pourId, System.DateTimeOffset? plannedDate, System.Collections.Generic.IEnumerable<long> plannedByIds, int? isApproved, System.Collections.Generic.IEnumerable<long> projectIds, System.Collections.Generic.IEnumerable<long> equipmentIds, int? state, System.DateTimeOffset? completedDate, System.Threading.CancellationToken cancellationToken)
        {
            // Uses the same shared client and never disposes it. Only the request and response
            // belong to this call.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var urlBuilder_ = new System.Text.StringBuilder();
                    // As in GetTestingAsync, an empty _baseUrl yields a relative URI that depends
                    // on the HttpClient's BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    // Operation Path: "api/services/app/PTCloudService/GetTestings"
                    urlBuilder_.Append("api/services/app/PTCloudService/GetTestings"); 
                    // Appended unconditionally and removed again by Length-- when every filter is
                    // null.
                    urlBuilder_.Append('?');
                    // Collection filters are converted as a single value under one key by
                    // ConvertToString. A non-null but empty collection still adds the key, while a
                    // null one omits it.
                    if (samplesCategoryId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("SamplesCategoryId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(samplesCategoryId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (baseIds != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("BaseIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(baseIds, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (sampleCategoryName != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("SampleCategoryName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(sampleCategoryName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (deadlineNumberOfDays != null)
                    {
                        // DateTimeOffset filters are also turned to text by ConvertToString and
                        // then escaped, so characters such as '+' in an offset are percent-encoded
                        // rather than read as spaces.
                        urlBuilder_.Append(System.Uri.EscapeDataString("DeadlineNumberOfDays")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(deadlineNumberOfDays, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (mapState != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("MapState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(mapState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pourQualification != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PourQualification")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(pourQualification, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (testingId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("TestingId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(testingId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (planIds != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PlanIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(planIds, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (completed != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("Completed")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(completed, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (materialSampleCategoryIds != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("MaterialSampleCategoryIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(materialSampleCategoryIds, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (locationIds != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("LocationIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(locationIds, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (pourId != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PourId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(pourId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (plannedDate != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PlannedDate")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plannedDate, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (plannedByIds != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PlannedByIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(plannedByIds, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (isApproved != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("IsApproved")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(isApproved, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (projectIds != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ProjectIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(projectIds, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (equipmentIds != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("EquipmentIds")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(equipmentIds, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (state != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("State")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(state, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (completedDate != null)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString("CompletedDate")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(completedDate, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Removes the trailing '&' after the last filter, or the '?' when no filter
                    // was added, so the URL never ends in a separator.
                    urlBuilder_.Length--;

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                    // The token cancels both the send and the body read in
                    // ReadObjectResponseAsync. With ResponseHeadersRead the body is still pending
                    // at this point.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    var disposeResponse_ = true;
                    try
                    {
                        // Same merge as in GetTestingAsync: content headers win over response
                        // headers that share a key.
                        var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item_ in response_.Headers)
                            headers_[item_.Key] = item_.Value;
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }

                        var status_ = ((int)response_.StatusCode).ToString();
                        // Any status other than 200 is an error for this endpoint as well, even if
                        // the server returns another 2xx.
                        if (status_ == "200")
                        {
                        	// Deserializes the body into an ICollection of PTGetPourForViewDto. An
                        	// empty JSON array yields an empty collection, which is returned
                        	// normally.
                        	var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTGetPourForViewDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                            // Only a null result, not an empty list, triggers this exception.
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // Reads the error body as text for the exception. This read is not
                            // given the cancellation token.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Always true, so the streamed response is released once the body has been
                        // read or an error has been raised.
                        if (disposeResponse_)
                            response_.Dispose();
                    }
                }
            }
            finally
            {
                // Stays false, leaving the shared _httpClient open for other calls on this client.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
        
    }

}
