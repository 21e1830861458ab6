/*
 * Sends HTTP requests for job schedules and crane assignment through the shared `_httpClient`,
 * building each request URI from `_baseUrl`. Each method follows the same path: build the URL and
 * send the request, then merge response and content headers into one dictionary. A 200 status is
 * deserialized through `ReadObjectResponseAsync` and returned. A null result or any other status
 * raises `ApiException` carrying the status, body text and headers. The two `JobScheduleAsync`
 * overloads differ by parameter list: the first issues a filtered GET, the second a POST.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DravoVia.Database; 

public partial class PtCloudClient
{ public async Task<System.Collections.Generic.ICollection<PTJobScheduleDto>>JobScheduleAsync(EPTActiveState PTActiveState, long? SiteId, long? CraneId, bool? Unassigned, long? SiloId, int? Year, long? Offset, System.Threading.CancellationToken cancellationToken) { System.Net.Http.HttpClient httpClient = _httpClient;
                        // The flag is never set to true, so the finally block leaves `_httpClient`
                        // undisposed and the instance stays usable for later calls.
                        bool disposeClient_ = false;
          try
          {
            // `using var` disposes the request message when the method leaves, whether it returns
            // or throws.
            using var request_ = new System.Net.Http.HttpRequestMessage();
            request_.Method = new System.Net.Http.HttpMethod("GET");
            request_.Headers.Accept.Add(System.Net.Http. Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

            var urlBuilder = new System.Text.StringBuilder();
            // The base URL is joined to the path with no separator, so it must end with '/' for a
            // correct result; a base ending in "/api/" yields "/api/PT/job-schedule".
            if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder.Append(_baseUrl);
            urlBuilder.Append("PT/job-schedule");
            // The '?' can be written unconditionally because `PTActiveState` is always added after
            // it, so the query is never empty.
            urlBuilder.Append('?');
            // Each value is formatted by `ConvertToString` with the invariant culture and then
            // percent-encoded by `EscapeDataString`. Encoding keeps a value containing '&' or '='
            // from splitting into extra query parameters.
            urlBuilder.Append(System.Uri.EscapeDataString("PTActiveState")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(PTActiveState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            // A null filter is left out of the query entirely rather than sent as an empty value,
            // so the server sees no such parameter.
            if (SiteId != null)
            {
                urlBuilder.Append(System.Uri.EscapeDataString("SiteId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(SiteId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            }
            if (CraneId != null)
            {
                urlBuilder.Append(System.Uri.EscapeDataString("CraneId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(CraneId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            }
            if (Unassigned != null)
            {
                // The nullable bool lets callers ask for unassigned schedules, assigned ones, or
                // omit the filter when null.
                urlBuilder.Append(System.Uri.EscapeDataString("Unassigned")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(Unassigned, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            }
            if (SiloId != null)
            {
                urlBuilder.Append(System.Uri.EscapeDataString("SiloId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(SiloId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            }
            if (Year != null)
            {
                urlBuilder.Append(System.Uri.EscapeDataString("Year")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(Year, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            }
            if (Offset != null)
            {
                urlBuilder.Append(System.Uri.EscapeDataString("Offset")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(Offset, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
            }
            // Every parameter is written with a trailing '&', and `PTActiveState` is always
            // present, so the last character is always '&' and is dropped here. With only
            // `SiteId`=5 set, "…?PTActiveState=X&SiteId=5&" becomes "…?PTActiveState=X&SiteId=5".
            urlBuilder.Length--;

            var url_ = urlBuilder.ToString();
            // `RelativeOrAbsolute` accepts either form, so an empty `_baseUrl` produces a relative
            // URI that the `HttpClient` must resolve.
            request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

            // `ResponseHeadersRead` lets `SendAsync` complete once headers arrive, with the body
            // read later. The `using` therefore keeps the response and its stream open until the
            // body has been consumed.
            using var response_ = await httpClient.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
            // Response headers go in first; content headers added below overwrite any key already
            // present, because the indexer assigns rather than adds.
            var headers_ = new Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
            foreach (var item_ in response_.Headers)
                headers_[item_.Key] = item_.Value;
            if (response_.Content != null && response_.Content.Headers != null)
            {
                foreach (var item_ in response_.Content.Headers)
                    headers_[item_.Key] = item_.Value;
            }

            var response_status = (int)response_.StatusCode;
            // Only exactly 200 counts as success; any other code, including other 2xx values,
            // reaches the else branch and throws.
            if (response_status == 200)
            {
                var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTJobScheduleDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                // A 200 whose deserialized object is null is treated as an error, and the raw text
                // is kept in the exception.
                if (objectResponse_.Object == null)
                {
                    throw new ApiException("Response was null which was not expected.", response_status, objectResponse_.Text, headers_, null);
                }

                return objectResponse_.Object;
            }
            else
            {
                // The body is read as a string for the exception; it is null when the response has
                // no content.
                var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                throw new ApiException("The HTTP status code of the response was not expected (" + response_status + ").", response_status, responseText_, headers_, null);
            }
        }
        finally
        {
          // Never entered, because `disposeClient_` stays false.
          if (disposeClient_)
              httpClient.Dispose();
        }
      }

/// <param name="siteId">The creator must have ACCESS to this site.</param>
    /// <param name="siloId">The source silo for pickup jobs. The Silo entity must have SiloType=PICKUP.</param>
    /// <param name="jobScheduleId">Supply if you are updating an existing job schedule or supply empty if you are creating new job schedule</param>
    /// <param name="dto"></param>
    /// <returns>Success</returns>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    public async Task<PTCreateOrEditJobScheduleDto>JobScheduleAsync(string siteId, string siloId, string? jobScheduleId, PTCreateOrEditJobScheduleDto dto, System.Threading.CancellationToken cancellationToken)
    {
      // As in the GET overload, the client is borrowed and the flag below stays false, so it is
      // not disposed.
      global::System.Net.Http.HttpClient httpClient = _httpClient;
      bool disposeClient = false;
      try
      {
        using global::System.Net.Http.HttpRequestMessage httpRequestMessage = new global::System.Net.Http.HttpRequestMessage();
        // This overload sends POST to the same path as the GET overload. The GET overload is
        // chosen by its nullable filter parameters, this one by its string ids and dto.
        httpRequestMessage.Method = new global::System.Net.Http.HttpMethod("POST");
        httpRequestMessage.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
        global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
        if (!string.IsNullOrEmpty(_baseUrl))
          stringBuilder.Append(_baseUrl);
        stringBuilder.Append("PT/job-schedule");
        // No query string is built here, so the URL is `_baseUrl` plus the path.
        string url = stringBuilder.ToString();
        httpRequestMessage.RequestUri = new global::System.Uri(url, global::System.UriKind.RelativeOrAbsolute);
        // The response is not wrapped in `using`; the inner finally disposes it through
        // `responseToDispose`.
        global::System.Net.Http.HttpResponseMessage response_ = await httpClient.SendAsync(httpRequestMessage, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
        global::System.Net.Http.HttpResponseMessage responseToDispose = response_;
        // `disposeResponse` is never cleared, so the response is disposed on every exit path,
        // including the thrown `ApiException`.
        bool disposeResponse = true;
        try
        {
          Dictionary<string, global::System.Collections.Generic.IEnumerable<string>> headers_ = new Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
          // The explicit enumerator with try/finally behaves like a foreach: the enumerator is
          // disposed even if copying a header throws.
          global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>> enumerator1 = response_.Headers.GetEnumerator();
          try
          {
            while (enumerator1.MoveNext())
            {
              global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>> current = enumerator1.Current;
              headers_[current.Key] = current.Value;
            }
          }
          finally
          {
            enumerator1?.Dispose();
          }
          // Content headers are merged only when both the content and its header collection are
          // non-null. A colliding key takes the content header's value.
          if (response_.Content != null && response_.Content.Headers != null)
          {
            global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>> enumerator2 = response_.Content.Headers.GetEnumerator();
            try
            {
              while (enumerator2.MoveNext())
              {
                global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>> current = enumerator2.Current;
                headers_[current.Key] = current.Value;
              }
            }
            finally
            {
              enumerator2?.Dispose();
            }
          }
          int status_ = (int) response_.StatusCode;
          // As with the GET overload, only status 200 is deserialized; everything else becomes an
          // `ApiException`.
          if (status_ == 200)
          {
            PtCloudClient.ObjectResponseResult<PTCreateOrEditJobScheduleDto> objectResponseResult = await ReadObjectResponseAsync<PTCreateOrEditJobScheduleDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
            if (objectResponseResult.Object == null)
              throw new ApiException("Response was null which was not expected.", status_, objectResponseResult.Text, headers_, null);
            return objectResponseResult.Object;
          }
          else
          {
            // The error body is read before the finally block disposes the response, which is why
            // the read happens inside the try.
            string? responseText = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
            throw new ApiException("The HTTP status code of the response was not expected (" + status_.ToString() + ").", status_, responseText, headers_, null);
          }
        }
        finally
        {
          if (disposeResponse)
            responseToDispose.Dispose();
        }
      }
      finally
      {
        if (disposeClient)
          httpClient.Dispose();
      }
    }

    /// <param name="PTCraneId">The PT crane ID to which the job will be assigned</param>
    /// <param name="dto"></param>
    /// <returns>Success</returns>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    public async Task<PTAssignGantryCraneDto>AssignApiAsync(string PTCraneId, PTAssignGantryCraneDto dto, System.Threading.CancellationToken cancellationToken)
    {
      // The null check runs before any request is built, so a null dto fails with
      // `ArgumentNullException` and no network call is made.
      if (dto == null)
        throw new global::System.ArgumentNullException("dto");
      global::System.Net.Http.HttpClient httpClient = _httpClient;
      bool disposeClient = false;
      try
      {
        using global::System.Net.Http.HttpRequestMessage httpRequestMessage = new global::System.Net.Http.HttpRequestMessage();
        httpRequestMessage.Method = new global::System.Net.Http.HttpMethod("POST");
        httpRequestMessage.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
        global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder();
        if (!string.IsNullOrEmpty(_baseUrl))
          stringBuilder.Append(_baseUrl);
        // No path segment or query is appended, so the request URI is exactly `_baseUrl`; when
        // `_baseUrl` is null or empty the URI is an empty relative one.
        string url = stringBuilder.ToString();
        httpRequestMessage.RequestUri = new global::System.Uri(url, global::System.UriKind.RelativeOrAbsolute);
        // Sending with `ResponseHeadersRead` means the body stays on the connection until
        // `ReadObjectResponseAsync` or `ReadAsStringAsync` consumes it below.
        global::System.Net.Http.HttpResponseMessage response_ = await httpClient.SendAsync(httpRequestMessage, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
        global::System.Net.Http.HttpResponseMessage responseToDispose = response_;
        bool disposeResponse = true;
        try
        {
          Dictionary<string, global::System.Collections.Generic.IEnumerable<string>> headers_ = new Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
          global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>> enumerator1 = response_.Headers.GetEnumerator();
          try
          {
            while (enumerator1.MoveNext())
            {
              global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>> current = enumerator1.Current;
              headers_[current.Key] = current.Value;
            }
          }
          finally
          {
            enumerator1?.Dispose();
          }
          if (response_.Content != null && response_.Content.Headers != null)
          {
            global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>>> enumerator2 = response_.Content.Headers.GetEnumerator();
            try
            {
              while (enumerator2.MoveNext())
              {
                global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IEnumerable<string>> current = enumerator2.Current;
                headers_[current.Key] = current.Value;
              }
            }
            finally
            {
              enumerator2?.Dispose();
            }
          }
          int status_ = (int) response_.StatusCode;
          // On 200 the body is deserialized as `PTAssignGantryCraneDto`; a null result throws with
          // the raw text attached.
          if (status_ == 200)
          {
            PtCloudClient.ObjectResponseResult<PTAssignGantryCraneDto> objectResponseResult = await ReadObjectResponseAsync<PTAssignGantryCraneDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
            if (objectResponseResult.Object == null)
              throw new ApiException("Response was null which was not expected.", status_, objectResponseResult.Text, headers_, null);
            return objectResponseResult.Object;
          }
          else
          {
            string? responseText = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
            throw new ApiException("The HTTP status code of the response was not expected (" + status_.ToString() + ").", status_, responseText, headers_, null);
          }
        }
        finally
        {
          // `disposeResponse` is still true here, so the response is released before the outer
          // finally runs, which leaves the client untouched.
          if (disposeResponse)
            responseToDispose.Dispose();
        }
      }
      finally
      {
        if (disposeClient)
          httpClient.Dispose();
      }
    }
  }
