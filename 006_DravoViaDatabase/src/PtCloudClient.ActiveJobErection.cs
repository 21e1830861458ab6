/*
 * Sends filtered query requests to three endpoints of a remote service through the shared
 * _httpClient and turns each reply into a typed result. Every method follows the same path: build
 * the URL from _baseUrl, a fixed path segment and a query string, send it, and copy the reply
 * headers into one dictionary. On status 200 it then deserializes the body with
 * ReadObjectResponseAsync; on any other status it throws ApiException. The required activeState is
 * always written first, and each nullable filter is added only when it has a value. Between calls
 * the methods share only the client and base URL held by the class.
 */
namespace DravoVia.Database
{
	using System = global::System;
	
	public partial class PtCloudClient
	{
		/// <summary>
		/// Returns one PTErectionLoadsSummaryByJobDto. The query pairs are written in the order
		/// activeState, isIgnored, projectId, jobNumber, savedJobId. For example, with only
		/// activeState and projectId set, the query holds exactly those two pairs joined by a
		/// single '&amp;'.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<global::DravoVia.Database.PTErectionLoadsSummaryByJobDto> ApiPTActiveJobErectionLoadSummaryGetAsync(global::DravoVia.Database.EPTActiveState activeState, bool? isIgnored, long? projectId, int? jobNumber, long? savedJobId, global::System.Threading.CancellationToken cancellationToken)
		{
			// Uses the client held by the class. disposeClient_ stays false in this method, so the
			// outer finally leaves that client open for later calls.
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				// The request is disposed when this using block ends, which is after the response
				// has been read and disposed.
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod(agd.anns("", 63041));
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 58176)));
					
					var urlBuilder_ = new global::System.Text.StringBuilder();
					// When _baseUrl is null or empty, only the path is written, which gives a
					// relative URI that HttpClient can resolve only against its BaseAddress.
					if (!string.IsNullOrEmpty(_baseUrl))
						urlBuilder_.Append(_baseUrl);
					urlBuilder_.Append(agd.anns("", 63699));
					// The '?' is added unconditionally and is never left dangling, because the
					// activeState pair always follows it.
					urlBuilder_.Append('?');
					// Every pair ends in '&', so the next pair can be appended without checking
					// whether it is the first. Names and values both pass through
					// Uri.EscapeDataString, so an '&', '=' or space inside a value is
					// percent-encoded and cannot split the pair.
					urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 62417))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					// A null filter is left out of the query entirely rather than sent with an
					// empty value.
					if (isIgnored != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 63314))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) isIgnored, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (projectId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 62919))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) projectId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (jobNumber != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 61584))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) jobNumber, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (savedJobId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 62477))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) savedJobId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					// Drops the trailing '&' of the last pair. Because activeState always writes
					// one pair, there is always an '&' to remove. For example, "...?x=1&y=2&"
					// becomes "...?x=1&y=2".
					urlBuilder_.Length--;
					
					var url_ = urlBuilder_.ToString();
					// RelativeOrAbsolute accepts both the full URL built from _baseUrl and the
					// bare path when _baseUrl is empty.
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
					
					// ResponseHeadersRead makes the call return as soon as the headers arrive, so
					// the body is streamed later by ReadObjectResponseAsync or ReadAsStringAsync.
					// The response therefore has to stay undisposed until that read ends, which
					// the finally below provides.
					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					try
					{
						// Merges the message headers and the content headers into one dictionary,
						// which is passed both to deserialization and to any ApiException. A key
						// present in both sets keeps the content value, because that value is
						// assigned second.
						var headers_ = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}
						
						var status_ = (int)response_.StatusCode;
						// Only exactly 200 counts as success. Any other status, including other
						// 2xx codes such as 204, goes to the error branch.
						if (status_ == 200)
						{
							var objectResponse_ = await ReadObjectResponseAsync<global::DravoVia.Database.PTErectionLoadsSummaryByJobDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
							// A 200 reply whose body deserializes to null is still treated as a
							// failure, and the raw text goes into the exception.
							if (objectResponse_.Object == null)
							{
								throw new ApiException(agd.anns("", 62792), status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// The body text is read when content exists, so the ApiException
							// carries the server's reply alongside the status code and headers.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException(agd.anns("", 57640) + status_.ToString() + agd.anns("", 60042), status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// Runs after the return value or exception has been produced and releases
						// the connection that ResponseHeadersRead kept open.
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
		/// Returns a collection of PTErectionPieceAuditDto. The query pairs are written in the
		/// order activeState, projectId, isIgnored, isFinalized, isAdjustmentOrSubPiece, workDayId,
		/// jobId. An empty collection from the server is returned as is, while a null body throws
		/// ApiException.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<global::DravoVia.Database.PTErectionPieceAuditDto>> ApiPTActiveJobErectionPieceAuditGetAsync(global::DravoVia.Database.EPTActiveState activeState, long? projectId, bool? isIgnored, bool? isFinalized, bool? isAdjustmentOrSubPiece, int? workDayId, long? jobId, global::System.Threading.CancellationToken cancellationToken)
		{
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod(agd.anns("", 60382));
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 57567)));
					
					var urlBuilder_ = new global::System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(_baseUrl))
						urlBuilder_.Append(_baseUrl);
					urlBuilder_.Append(agd.anns("", 61299));
					urlBuilder_.Append('?');
					// activeState has no null check and is always the first pair, which guarantees
					// the '&' that the trimming step below removes.
					urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 57993))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					if (projectId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 59973))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) projectId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (isIgnored != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 62281))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) isIgnored, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					// Boolean filters have three states: null omits the pair, while true and false
					// are both sent.
					if (isFinalized != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 61706))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) isFinalized, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (isAdjustmentOrSubPiece != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 61255))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) isAdjustmentOrSubPiece, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (workDayId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 63705))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) workDayId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (jobId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 61201))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) jobId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					// Removes the final '&'. For example, with all six optional filters null, the
					// query ends up holding only the activeState pair and no separator.
					urlBuilder_.Length--;
					
					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
					
					// The cancellation token is honoured while waiting for the headers and is
					// passed on to ReadObjectResponseAsync for the body.
					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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
						// The collection is deserialized only on exactly 200; every other status
						// throws with the body text attached.
						if (status_ == 200)
						{
							var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<global::DravoVia.Database.PTErectionPieceAuditDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException(agd.anns("", 60223), status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException(agd.anns("", 63406) + status_.ToString() + agd.anns("", 59790), status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// Disposing here also covers the case where deserialization throws, so no
						// path leaves the response open.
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
		/// Returns one PTErectionPieceDateIssuedDetailDto. The query pairs are written in the order
		/// activeState, projectId, isIgnored, workDayId, jobId. The request, header merging and
		/// error handling follow the same steps as the other two calls.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<global::DravoVia.Database.PTErectionPieceDateIssuedDetailDto> ApiPTActiveJobErectionMaterialIssuedDateDetailGetAsync(global::DravoVia.Database.EPTActiveState activeState, long? projectId, bool? isIgnored, int? workDayId, long? jobId, global::System.Threading.CancellationToken cancellationToken)
		{
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new global::System.Net.Http.HttpRequestMessage())
				{
					request_.Method = new global::System.Net.Http.HttpMethod(agd.anns("", 61981));
					request_.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 60293)));
					
					var urlBuilder_ = new global::System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(_baseUrl))
						urlBuilder_.Append(_baseUrl);
					urlBuilder_.Append(agd.anns("", 59455));
					urlBuilder_.Append('?');
					// Written before any optional filter, so the '?' always has a pair after it
					// and a trailing '&' exists to trim.
					urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 60575))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					if (projectId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 61419))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) projectId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (isIgnored != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 59499))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) isIgnored, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (workDayId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 57093))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) workDayId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					if (jobId != null)
					{
						urlBuilder_.Append(global::System.Uri.EscapeDataString(agd.anns("", 58688))).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString((object) jobId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
					// Trims the trailing '&' left by the last appended pair, whichever filter that
					// was.
					urlBuilder_.Length--;
					
					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new global::System.Uri(url_, global::System.UriKind.RelativeOrAbsolute);
					
					// The task completes once headers are received; the body is still unread at
					// this point.
					var response_ = await client_.SendAsync(request_, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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
						// Any status other than 200 falls to the else branch and throws
						// ApiException with the status, body and headers.
						if (status_ == 200)
						{
							var objectResponse_ = await ReadObjectResponseAsync<global::DravoVia.Database.PTErectionPieceDateIssuedDetailDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException(agd.anns("", 60893), status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							// The message is formed by placing the numeric status between two
							// agd.anns values.
							throw new ApiException(agd.anns("", 58021) + status_.ToString() + agd.anns("", 63403), status_, responseData_, headers_, null);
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
				// disposeClient_ is never set to true here, so the shared client survives the call
				// even when an exception is thrown.
				if (disposeClient_)
					client_.Dispose();
			}
		}
	}
}
