/*
 * Sends license requests over the class's HTTP client and turns each response into a License or an
 * ApiException. Each method gets a request from CreateHttpRequestMessageAsync, sets its method,
 * Accept header and URL, sends it, and copies the response and content headers into one
 * dictionary. A 200 status is deserialized through ReadObjectResponseAsync. A null result or any
 * other status raises ApiException carrying the status, body text and headers. Beyond the HTTP
 * client and the shared serializer settings, the two methods keep no state between calls.
 */
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
	using System =
		global::System;

	public partial class XceleRAYtorClient : APIClientBase
	{
		public async System.Threading.Tasks.Task<License> UpdateLicenseAsync(License License, System.Threading.CancellationToken cancellationToken)
		{
			// A null license is rejected before any request is built, so no network call is made.
			if (License == null)
				throw new System.ArgumentNullException(ar.ael("", 59073));

			var httpClient_ = this._httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = await this.CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false))
				{
					// The body is the license serialized with the class's shared settings, and the
					// same media type string is used for both Content-Type and Accept.
					System.Net.Http.StringContent content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(License, XceleRAYtorClient._settings.Value));
					content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(ar.ael("", 58701));
					request_.Content = content_;
					request_.Method = new System.Net.Http.HttpMethod(ar.ael("", 61518));
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(ar.ael("", 58701)));

					var urlBuilder_ = new System.Text.StringBuilder();
					urlBuilder_.Append(ar.ael("", 58613));

					// RelativeOrAbsolute lets the built string be either a relative path or a full
					// URL.
					request_.RequestUri = new System.Uri(urlBuilder_.ToString(), System.UriKind.RelativeOrAbsolute);

					// ResponseHeadersRead returns as soon as headers arrive, so the body is still
					// unread here. The response must stay open until ReadObjectResponseAsync or
					// ReadAsStringAsync has read it, and the finally block disposes it only
					// afterwards.
					var response_ = await httpClient_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					try
					{
						var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
						foreach (var item_ in response_.Headers)
							headers_[item_.Key] = item_.Value;
						// Content headers are copied after response headers, so if both sets share
						// a key, the content header's value is kept.
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						if (status_ == 200)
						{
							var objectResponse_ = await this.ReadObjectResponseAsync<License>(response_, headers_, cancellationToken).ConfigureAwait(false);
							// A 200 response whose body deserializes to null is still treated as
							// an error, so callers never receive a null License.
							if (objectResponse_.Object == null)
							{
								throw new ApiException(ar.ael("", 58338), status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							// The numeric status is placed between two fixed message parts; for
							// example, a 404 response produces a message containing 404, with the
							// raw body text kept in the exception.
							throw new ApiException(ar.ael("", 62432) + status_ + ar.ael("", 57642), status_, responseText_, headers_, null);
						}
					}
					finally
					{
						if (response_ != null)
							response_.Dispose();
					}
				}
			}
			finally
			{
				if (disposeClient_)
					httpClient_.Dispose();
			}
		}

		public async System.Threading.Tasks.Task<License> GetLicenseAsync(System.Guid LicenseId, System.Threading.CancellationToken cancellationToken)
		{
			var httpClient_ = this._httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = await this.CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false))
				{
					request_.Method = new System.Net.Http.HttpMethod(ar.ael("", 57431));
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(ar.ael("", 57344)));

					var urlBuilder_ = new System.Text.StringBuilder();
					urlBuilder_.Append(ar.ael("", 62973));
					// The Guid is formatted with the invariant culture and URL-escaped, then
					// appended directly after the base path, so it forms the final part of the
					// URL.
					urlBuilder_.Append(System.Uri.EscapeDataString(this.ConvertToString(LicenseId, System.Globalization.CultureInfo.InvariantCulture)));

					request_.RequestUri = new System.Uri(urlBuilder_.ToString(), System.UriKind.RelativeOrAbsolute);

					var response_ = await httpClient_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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

						var status_ = (int)response_.StatusCode;
						// Status handling matches UpdateLicenseAsync: only 200 yields a License,
						// and any other status throws with the response body attached.
						if (status_ == 200)
						{
							var objectResponse_ = await this.ReadObjectResponseAsync<License>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException(ar.ael("", 58595), status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException(ar.ael("", 62033) + status_ + ar.ael("", 61315), status_, responseText_, headers_, null);
						}
					}
					finally
					{
						if (response_ != null)
							response_.Dispose();
					}
				}
			}
			finally
			{
				if (disposeClient_)
					httpClient_.Dispose();
			}
		}
	}
}
