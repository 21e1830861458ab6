/*
 * Wraps three GET endpoints for concrete pour and test data as async methods on the PtCloudClient
 * partial class, each returning a collection of DTOs. Every method follows the same path. It
 * builds a query string from whichever optional arguments are non-null, sends the request through
 * the shared _httpClient, and collects the response and content headers into one dictionary. A 200
 * response is deserialized through ReadObjectResponseAsync. Any other status, or a 200 whose body
 * deserializes to null, raises ApiException carrying the status, the body text and the headers.
 */
namespace DravoVia.Database
{
	using System = global::System;

	public partial class PtCloudClient
	{
		#pragma warning disable 8603 // Possible null reference return.

		/// <returns>Detailed information about Pour Link</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTConcreteTestingDto>> GetPourLinkDetailsAsync(global::System.DateTimeOffset? testsSince, long? orgId, int? id, long? project, long? lab, int? lokfastwid, global::System.DateTimeOffset? labSampleCounter, global::System.Threading.CancellationToken cancellationToken)
		{
		
			// The client comes from the instance field, so all calls on this object share one
			// HttpClient; disposeClient_ stays false here, so the finally block below leaves it
			// open for later calls.
			var client_ = this._httpClient;
			var disposeClient_ = false;
			try
			{
				// The using block disposes the request message once the response has been handled
				// or an exception has left this scope.
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod("GET");
					// The server is asked for text/plain, but a 200 body is still passed to
					// ReadObjectResponseAsync for deserialization into the DTO collection.
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("text/plain"));
					
					var urlBuilder_ = new global::System.Text.StringBuilder();
					// With an empty or null _baseUrl the URL starts with the bare route, so it
					// becomes a relative URI further down.
					if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					urlBuilder_.Append("PTCloud/GetPourData");
					// The '?' is always appended, even if no parameter follows; the final trim
					// removes it in that case.
					urlBuilder_.Append('?');
					if (testsSince != null)
					{
						// Dates use the "o" round-trip format with invariant culture, which keeps
						// the offset and fractional seconds. EscapeDataString then percent-encodes
						// the ':' and '+' characters so they survive in the query string.
						urlBuilder_.Append(global::System.Uri.EscapeDataString("testsSince")).Append('=').Append(global::System.Uri.EscapeDataString(testsSince.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (orgId != null)
					{
						// Each present parameter is written as name=value followed by '&', and a
						// null argument leaves its key out of the URL entirely rather than sending
						// an empty value.
						urlBuilder_.Append(global::System.Uri.EscapeDataString("orgId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orgId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (id != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("id")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(id, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (project != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("project")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(project, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (lab != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("lab")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(lab, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (lokfastwid != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("lokfastwid")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(lokfastwid, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (labSampleCounter != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("labSampleCounter")).Append('=').Append(global::System.Uri.EscapeDataString(labSampleCounter.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					// Dropping the last character removes either the trailing '&' or the lone '?'.
					// For example, orgId=5 alone gives "PTCloud/GetPourData?orgId=5&", which
					// becomes "...?orgId=5", and with every argument null the result is
					// "PTCloud/GetPourData".
					urlBuilder_.Length--;
					
					var url_ = urlBuilder_.ToString();
					// RelativeOrAbsolute accepts both a full URL built from _baseUrl and a bare
					// relative route. HttpClient resolves a relative route against its
					// BaseAddress.
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
					
					// ResponseHeadersRead makes SendAsync return as soon as the headers arrive, so
					// the body is still unread. That is why the response is disposed in the
					// finally block below instead of right after this call.
					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try
					{
						// Content headers are copied after response headers, and the indexer
						// overwrites any key present in both sets, so a content header wins on a
						// duplicate name.
						var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						// Only exactly 200 counts as success; any other code, including other 2xx
						// codes, falls through to the error branch.
						var status_ = (int)response_.StatusCode;
						if (status_ == 200)
						{
							// The result exposes both the deserialized Object and the raw Text, so
							// a failed parse can still be reported with the body that caused it.
							var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<PTConcreteTestingDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
							// A null Object on a 200 response (for example a body of "null") is
							// treated as an error instead of being returned to callers.
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// The body is read as a string only on the error path, and only when
							// content exists, so the exception can carry the server's message.
							var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
						}
					}
					finally
					{
						// disposeResponse_ is set true right after SendAsync and never changes, so
						// the response is disposed on every path: the return, both throws, and
						// cancellation while reading the body.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				// The flag is false, so the shared HttpClient outlives this call.
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <returns>Success</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTConcreteTestingPourDetailDto>> GetPourLinkPourDetailAsync(global::System.Collections.Generic.IEnumerable<long> testIds, global::System.DateTimeOffset? testsSince, long? orgId, int? id, long? lab, int? lokfastwid, global::System.DateTimeOffset? labSampleCounter, global::System.Threading.CancellationToken cancellationToken)
		{
			// This method follows the same flow as GetPourLinkDetailsAsync but calls a different
			// route, takes a testIds list, and has no project argument; the response deserializes
			// to PTConcreteTestingPourDetailDto.
			var client_ = this._httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("text/plain"));
					
					var urlBuilder_ = new global::System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					// The route is PTCloud/GetPourLinkPourData.
					urlBuilder_.Append("PTCloud/GetPourLinkPourData");
					urlBuilder_.Append('?');
					// A null testIds adds nothing, and an empty sequence also adds nothing,
					// because the loop body never runs.
					if (testIds != null)
					{
						foreach (var item_ in testIds)
						{ 
							// Each id repeats the same key, so ids 7 and 9 produce
							// "testIds=7&testIds=9&" before the next parameter; the order follows
							// the enumeration order of testIds.
							urlBuilder_.Append(global::System.Uri.EscapeDataString("testIds")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(item_, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
						}
					}
					if (testsSince != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("testsSince")).Append('=').Append(global::System.Uri.EscapeDataString(testsSince.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (orgId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("orgId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orgId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (id != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("id")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(id, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (lab != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("lab")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(lab, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (lokfastwid != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("lokfastwid")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(lokfastwid, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (labSampleCounter != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("labSampleCounter")).Append('=').Append(global::System.Uri.EscapeDataString(labSampleCounter.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					// As above, this trims the last '&', or the '?' when no argument was present.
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
							// Deserialization targets PTConcreteTestingPourDetailDto here; the
							// null and status checks match the first method.
							var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<PTConcreteTestingPourDetailDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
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
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <returns>Success</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTConcreteTestingTestDto>> PtCloudGetPourDataAsync(long? id, global::System.Collections.Generic.IEnumerable<long> testIds, global::System.DateTimeOffset? sampleDate, long? deviceId, int? deviceType, long? lab, int? lokfastwid, long? orgId, global::System.DateTimeOffset? labSampleCounter, global::System.Threading.CancellationToken cancellationToken)
		{
			// This third method sends device filters and a sampleDate instead of testsSince; the
			// result deserializes to PTConcreteTestingTestDto.
			var client_ = this._httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("text/plain"));
					
					var urlBuilder_ = new global::System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
					// The route here is spelled PtCloud/PtCloudGetPourData, unlike the PTCloud
					// prefix used by the two methods above.
					urlBuilder_.Append("PtCloud/PtCloudGetPourData");
					urlBuilder_.Append('?');
					// The id parameter is a long? here, where the other two methods take an int?;
					// either way it is written through ConvertToString with invariant culture.
					if (id != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("id")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(id, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					// The repeated testIds keys are placed right after id, so parameters appear in
					// the URL in argument order.
					if (testIds != null)
					{
						foreach (var item_ in testIds)
						{ 
							urlBuilder_.Append(global::System.Uri.EscapeDataString("testIds")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(item_, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
						}
					}
					// sampleDate uses the same "o" format and escaping as the other date
					// parameters.
					if (sampleDate != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("sampleDate")).Append('=').Append(global::System.Uri.EscapeDataString(sampleDate.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (deviceId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("deviceId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(deviceId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (deviceType != null)
					{
						// The nullable int deviceType goes through ConvertToString with invariant
						// culture like the other numeric filters.
						urlBuilder_.Append(global::System.Uri.EscapeDataString("deviceType")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(deviceType, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (lab != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("lab")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(lab, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (lokfastwid != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("lokfastwid")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(lokfastwid, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (orgId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("orgId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(orgId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (labSampleCounter != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString("labSampleCounter")).Append('=').Append(global::System.Uri.EscapeDataString(labSampleCounter.Value.ToString("o", global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					// This trim again turns "...&" into a clean query, or strips the bare '?' when
					// all arguments are null and testIds is null or empty.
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
							// A 200 response must deserialize to a non-null
							// PTConcreteTestingTestDto collection, or an ApiException is thrown.
							var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<PTConcreteTestingTestDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// Errors carry the status code, the raw body text (or null when there
							// is no content) and the merged headers.
							var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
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
				// The client is left undisposed so later calls on this instance can reuse it.
				if (disposeClient_)
					client_.Dispose();
			}
		}

		#pragma warning restore 8603
	}
}
