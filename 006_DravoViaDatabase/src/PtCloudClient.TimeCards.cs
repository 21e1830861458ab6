/*
 * Calls a remote time-card service over HTTP using one shared HttpClient. SetAccessToken stores
 * the token and builds that client with default headers, so it must run before any request method.
 * SetBaseUrl changes the root that every request URL starts with. Each request method builds its
 * URL from baseUrl plus a path and optional query pairs, then sends the request. It gathers the
 * response headers and succeeds only on status 200, either deserializing the body or simply
 * returning. Any other status, or a 200 whose body yields no object, ends in an ApiException that
 * carries the status, the body text and the headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DravoVia.Database
{
#pragma warning disable 1591

	public partial class PtCloudClient
	{
		/// <summary>
		/// Default root for every request URL; SetBaseUrl replaces it. When it is null or empty,
		/// only the relative path is used, and the Uri is built with RelativeOrAbsolute so that
		/// case still parses.
		/// </summary>
		private string baseUrl = "https://api.example/api/services/app/";
		public void SetBaseUrl(string value) { baseUrl = value; }

        /// <summary>
        /// Created only in SetAccessToken; every request method reads it without a null check, so
        /// calling one before SetAccessToken fails when SendAsync is invoked on a null client.
        /// </summary>
        private System.Net.Http.HttpClient httpClient;

		/// <summary>
		/// Stores the token for later use by PrepareRequest and replaces the shared client with a
		/// new one, so calling it again switches later requests to the new token and client.
		/// </summary>
		public void SetAccessToken(string value)
		{
			accessToken = value;
			httpClient = new HttpClient();
			// Looks up a property on HttpClient by the name returned from agd.anns and sets it to
			// true on this client; if the runtime's HttpClient has no such property, the lookup
			// returns null and the step is skipped.
			System.Reflection.PropertyInfo disposeProperty = typeof(HttpClient).GetProperty(agd.anns("", 32032));
			if ((object)disposeProperty != null)
				disposeProperty.SetValue(httpClient, true);
			// Sets a default Authorization header built from the token, so every request sent
			// through this client carries it, including requests that never call PrepareRequest.
			httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(
				agd.anns("", 28096), agd.anns("", 44445) + accessToken);
		}

		/// <returns>Success</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTCreateOrEditTimeCardDto>> CreateOrEditSharedTimeCardAsync(IEnumerable<PTCreateOrEditTimeCardDto> input)
	      {
	          // Overload without cancellation; it forwards CancellationToken.None, so the call
	          // can't be cancelled from outside.
	          return CreateOrEditSharedTimeCardAsync(input, System.Threading.CancellationToken.None);
	      }
	
		/// <returns>Success</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTCreateOrEditTimeCardDto>> CreateOrEditSharedTimeCardAsync(IEnumerable<PTCreateOrEditTimeCardDto> input, System.Threading.CancellationToken cancellationToken)
		{
			// Reads the field once so the whole call uses one client, even if SetAccessToken swaps
			// the field while the request is in flight.
			var client = httpClient;
			try 
            {
				using (var request = new System.Net.Http.HttpRequestMessage())
				{
					// The whole input sequence is serialized as one JSON body using
					// _settings.Value; a null input becomes the JSON literal null rather than an
					// error here.
					var content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(input, _settings.Value));
					content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(agd.anns("", 60222));
					request.Content = content;
					request.Method = new System.Net.Http.HttpMethod(agd.anns("", 57452));
					request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 59882)));
					
					// The URL is baseUrl followed by a fixed path, with no query string, because
					// all the data travels in the body.
					var urlBuilder_ = new System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(this.baseUrl)) urlBuilder_.Append(this.baseUrl);
					urlBuilder_.Append(agd.anns("", 57412));                    

					var url_ = urlBuilder_.ToString();
					request.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// ResponseHeadersRead returns as soon as the headers arrive and leaves the
					// body unread on the connection, which is why the response is disposed in the
					// finally below on every path.
					var response_ = await client.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					
					try 
					{
						// Response headers and content headers are merged into one dictionary; the
						// indexer assigns rather than adds, so a content header with the same name
						// as a response header replaces it instead of throwing.
						var headers_ = new Dictionary<string, IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;

						if (response_.Content != null && response_.Content.Headers != null) 
                        {
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						int status_ = (int)response_.StatusCode;
						// Only exactly 200 counts as success; other 2xx codes such as 201 or 204
						// fall into the error branch and throw.
						if (status_ == 200)
						{
							var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTCreateOrEditTimeCardDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
							// A 200 whose body deserializes to null, for example a body that is
							// the JSON literal null, is still treated as an error, and the raw
							// text is attached to the exception.
							if (objectResponse_.Object == null) 
                            {
								throw new ApiException(agd.anns("", 60187), status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;                        
						}
						else 
                        {
							// The body is read as text only to attach it to the exception; a
							// response with no content passes null instead.
							string responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException(agd.anns("", 63236) + status_ + agd.anns("", 59580), status_, responseData_, headers_, null);
						}
					}
					finally 
                    {
						// Disposing here releases the connection held open by ResponseHeadersRead,
						// whether the method returns or throws.
						response_.Dispose();
					}
				}
			}
			finally 
            {
			}
		}

		/// <returns>Success</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task SendTimeCardQueryAsync(System.Nullable<long> id, IEnumerable<long> ids, System.Nullable<bool> firstFlag, System.Nullable<long> secondId, System.Nullable<bool> secondFlag, System.Nullable<int> count, System.Nullable<long> thirdId, System.Threading.CancellationToken cancellationToken)
		{
			// This method does not call PrepareRequest, so the request carries only the client's
			// default headers.
			var client = httpClient;
			using (var request = new System.Net.Http.HttpRequestMessage())
			{
				request.Method = new System.Net.Http.HttpMethod(agd.anns("", 60935));

				var urlBuilder_ = new System.Text.StringBuilder();
				if (!string.IsNullOrEmpty(this.baseUrl)) urlBuilder_.Append(this.baseUrl);
				urlBuilder_.Append(agd.anns("", 63541));

				// The '?' is always appended, and each present parameter adds "key=value&"; the
				// Length-- below then removes the last character. With id = 5 and count = 3, the
				// query becomes "?k1=5&k2=3&" and the final '&' is dropped. When every argument is
				// null, the '?' itself is removed, leaving the bare path.
				urlBuilder_.Append('?');
				if (id != null) 
                {
					// Both key and value go through Uri.EscapeDataString, so characters such as
					// '&', '=' or spaces in a value can't break the query into extra pairs.
					urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 63067))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
				// Each element of ids adds its own pair under the same key, so ids {1, 2} yields
				// two repeated keys. An empty sequence adds nothing, and a null one is skipped.
				if (ids != null) 
                {
					foreach (var item_ in ids)
					{
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 61931))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
					}
                }
				if (firstFlag != null) 
                {
					urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 60046))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(firstFlag, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
				if (secondId != null) 
                {
					urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 63187))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(secondId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
				if (secondFlag != null) 
                {
					urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 57520))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(secondFlag, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
				if (count != null) 
                {
					urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 58222))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(count, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
				if (thirdId != null) 
                {
					urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 58069))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(thirdId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
				urlBuilder_.Length--;

				var url_ = urlBuilder_.ToString();
				request.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

				var response_ = await client.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);

				try 
				{
					var headers_ = new Dictionary<string, IEnumerable<string>>();
					foreach (var item_ in response_.Headers)
						headers_[item_.Key] = item_.Value;

					if (response_.Content != null && response_.Content.Headers != null) 
                    {
						foreach (var item_ in response_.Content.Headers)
							headers_[item_.Key] = item_.Value;
					}

					int status_ = (int)response_.StatusCode;
					// Success returns without reading the body; the finally still disposes the
					// response, so the unread body is released.
					if (status_ == 200)
					{
						return;
					}
					else 
                    {
						string responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
						// The exception message joins a fixed prefix, the numeric status and a
						// fixed suffix; the body text and headers travel as separate arguments.
						throw new ApiException(agd.anns("", 60651) + status_ + agd.anns("", 62082), status_, responseData_, headers_, null);
					}
				}
				finally 
                {
					response_.Dispose();
				}
			}
		}

		/// <returns>Success</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTTimeCardDto>> GetTimeCardByParamsAsync(EPTActiveState activeState, System.Nullable<long> masterId, string guid, System.Nullable<long> timeCardId, System.Nullable<System.DateTimeOffset> doDate, System.Nullable<long> lotId, System.Nullable<bool> userView, string name, string code, EPTTimeCardSelType selType, System.Nullable<long> nLot_lineId, System.Nullable<int> skipCount, System.Nullable<System.DateTimeOffset> endDate, System.Nullable<long> userId)
	      {
	          // Overload without cancellation; it forwards CancellationToken.None and passes every
	          // filter through unchanged.
	          return GetTimeCardByParamsAsync(activeState, masterId, guid, timeCardId, doDate, lotId, userView, name, code, selType, nLot_lineId, skipCount, endDate, userId, System.Threading.CancellationToken.None);
	      }
	
		/// <returns>Success</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PTTimeCardDto>> GetTimeCardByParamsAsync(EPTActiveState activeState, System.Nullable<long> masterId, string guid, System.Nullable<long> timeCardId, System.Nullable<System.DateTimeOffset> doDate, System.Nullable<long> lotId, System.Nullable<bool> userView, string name, string code, EPTTimeCardSelType selType, System.Nullable<long> nLot_lineId, System.Nullable<int> skipCount, System.Nullable<System.DateTimeOffset> endDate, System.Nullable<long> userId, System.Threading.CancellationToken cancellationToken)
		{
			// The field is read once so the URL building, PrepareRequest and SendAsync all use the
			// same client instance.
			var client = httpClient;
			try 
            {
				using (var request = new System.Net.Http.HttpRequestMessage())
				{
					request.Method = new System.Net.Http.HttpMethod(agd.anns("", 29158));
					
					var urlBuilder_ = new System.Text.StringBuilder();
					if (!string.IsNullOrEmpty(this.baseUrl)) urlBuilder_.Append(this.baseUrl);
					urlBuilder_.Append(agd.anns("", 25423));
                    
					urlBuilder_.Append('?');
					if (activeState != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 25857))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(activeState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                        
                    }
                    if (masterId != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 23433))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(masterId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // For the string filters guid, name and code, only null is skipped; an empty
                    // string still takes the branch and adds a pair to the query.
                    if (guid != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 25333))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(guid, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (timeCardId != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 23815))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(timeCardId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (doDate != null) 
                    {
						// doDate and endDate are turned into query text by ConvertToString, with
						// the invariant culture passed in, and then escaped like every other
						// value.
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 29362))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(doDate, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (lotId != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 28390))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(lotId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (userView != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 28598))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userView, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (name != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 22875))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(name, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (code != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 28885))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(code, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (selType != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 25752))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(selType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (nLot_lineId != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 23692))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(nLot_lineId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (skipCount != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 31644))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(skipCount, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (endDate != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 30656))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(endDate, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // The order of these checks fixes the order of the pairs in the query; the
                    // server sees the same keys no matter what order the caller passes them in.
                    if (userId != null) 
                    {
						urlBuilder_.Append(System.Uri.EscapeDataString(agd.anns("", 32033))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(userId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
					// This trims the trailing '&' after the last pair, or the '?' when no pair was
					// written.
					urlBuilder_.Length--;

					var url_ = urlBuilder_.ToString();
					request.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// Adds a per-request header on top of the client's default Authorization
					// header; among the methods shown, only this one calls it, and it must run
					// before SendAsync to affect the request.
					PrepareRequest(client, request, url_);
					var response_ = await client.SendAsync(request, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					
					try 
					{
						var headers_ = new Dictionary<string, IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;

						if (response_.Content != null && response_.Content.Headers != null) 
                        {
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						int status_ = (int)response_.StatusCode;
						if (status_ == 200)
						{
							// The body is deserialized into a collection of PTTimeCardDto only on
							// status 200; the headers are passed along so the deserializer has
							// them.
							var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<PTTimeCardDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null) 
                            {
								// A 200 whose body deserializes to null throws with the raw text
								// rather than returning null, so callers on the success path
								// always receive a collection.
								throw new ApiException(agd.anns("", 30777), status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else 
                        {
							string responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							// Non-200 status: the body text, the status and the merged headers are
							// put into the exception before the finally disposes the response.
							throw new ApiException(agd.anns("", 29084) + status_ + agd.anns("", 27169), status_, responseData_, headers_, null);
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
			}
		}
	}

#pragma warning restore 1591


}
