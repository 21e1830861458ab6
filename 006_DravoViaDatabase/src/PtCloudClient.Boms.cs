/*
 * Sends three HTTP calls for BOM records to a remote service: one posts a JSON-serialized body,
 * and the other two build a query string from optional arguments. Each method follows the same
 * path: it starts from _baseUrl when that is set, appends a fixed path and any query pairs, sends
 * the request through the shared _httpClient, gathers the response and content headers into one
 * dictionary, and then branches on the status code. Only status 200 produces a result, which
 * ReadObjectResponseAsync deserializes. A missing object or any other status raises ApiException
 * with the status, the body text and the headers. The methods share _httpClient, _baseUrl and
 * _settings, and they need no order of calls between them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DravoVia.Database;
public partial class PtCloudClient
{
	/// <summary>
	/// Sends body as the request content and returns the object that the service sends back.
	/// cancellationToken is passed to the send and to the read of a successful body.
	/// </summary>
	public async Task<PTCreateOrEditBOMDto> CreateOrEditBOMAsync(PTCreateOrEditBOMDto body, CancellationToken cancellationToken)
	{
		HttpClient httpClient = this._httpClient;
		bool disposeClient = false;
		try
		{
			using HttpRequestMessage request = new HttpRequestMessage();
			// The body is serialized with Json.NET using the client-wide settings from _settings,
			// so the JSON shape follows those shared settings.
			StringContent content = new StringContent(JsonConvert.SerializeObject(body, _settings.Value));
			content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(agd.anns("", 57548));
			request.Content = content;
			request.Method = new HttpMethod(agd.anns("", 61734));
			request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 58035)));
			StringBuilder urlBuilder_ = new StringBuilder();
			// When _baseUrl is null or empty, only the fixed path is used. The URI is then
			// relative, and HttpClient resolves it against its BaseAddress; if no BaseAddress is
			// set, the send fails.
			if (!string.IsNullOrEmpty(this._baseUrl))
			{
				urlBuilder_.Append(this._baseUrl);
			}
			urlBuilder_.Append(agd.anns("", 61927));
			string url = urlBuilder_.ToString();
			request.RequestUri = new Uri(url, UriKind.RelativeOrAbsolute);
			// ResponseHeadersRead makes the call return once the headers arrive, so the body is
			// still unread and is read later on either branch. The using that follows ties the
			// response's lifetime to this method.
			HttpResponseMessage response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
			using HttpResponseMessage httpResponseMessage = response;
			// Response headers go in first and content headers second, and both are assigned by
			// key. A key present in both sets keeps the content header's values.
			Dictionary<string, IEnumerable<string>> headers = new Dictionary<string, IEnumerable<string>>();
			foreach (KeyValuePair<string, IEnumerable<string>> header in httpResponseMessage.Headers)
			{
				headers[header.Key] = header.Value;
			}
			if (httpResponseMessage.Content != null && httpResponseMessage.Content.Headers != null)
			{
				foreach (KeyValuePair<string, IEnumerable<string>> contentHeader in httpResponseMessage.Content.Headers)
				{
					headers[contentHeader.Key] = contentHeader.Value;
				}
			}
			int status_ = (int)httpResponseMessage.StatusCode;
			// Only exactly 200 counts as success. Other 2xx codes, such as 201 or 204, fall
			// through to the error path and throw.
			if (status_ == 200)
			{
				ObjectResponseResult<PTCreateOrEditBOMDto> result_ = await this.ReadObjectResponseAsync<PTCreateOrEditBOMDto>(httpResponseMessage, headers, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
				// A 200 response whose body deserializes to null is still an error. The exception
				// carries the raw text that ReadObjectResponseAsync returned, so the caller can
				// see what came back.
				if (result_.Object == null)
				{
					throw new ApiException(agd.anns("", 58263), status_, result_.Text, headers, null);
				}
				return result_.Object;
			}
			string responseData;
			// If the response has no content, the exception is built with null response data
			// instead of a body string.
			if (httpResponseMessage.Content != null)
			{
				responseData = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				responseData = null;
			}
			// The message places the numeric status between two fixed strings, and the same status
			// is also passed on as its own argument.
			throw new ApiException(agd.anns("", 60516) + status_ + agd.anns("", 62451), status_, responseData, headers, null);
		}
		finally
		{
			if (disposeClient)
			{
				httpClient.Dispose();
			}
		}
	}

	/// <summary>
	/// Sends no body. Every argument except cancellationToken is optional and becomes a query pair
	/// only when it has a value, or, for the reference types, when it is not null.
	/// </summary>
	public async Task<PTDelBOMInput> DeleteBOMAsync(long? bOMId, IEnumerable<long>? pTStandardMetaDataId, bool? isExternalStandardPTMetadataIds, long? standardPartId, string? sourceBomNumber, bool? getEffectivePartBomVersion, int? projectId, long? userIds, CancellationToken cancellationToken)
	{
		HttpClient httpClient = this._httpClient;
		bool disposeClient = false;
		try
		{
			using HttpRequestMessage request = new HttpRequestMessage();
			request.Method = new HttpMethod(agd.anns("", 60134));
			request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 58783)));
			StringBuilder urlBuilder_ = new StringBuilder();
			if (!string.IsNullOrEmpty(this._baseUrl))
			{
				urlBuilder_.Append(this._baseUrl);
			}
			urlBuilder_.Append(agd.anns("", 57912));
			// The '?' is always appended, even when no pair follows. The trim before the send
			// removes it in that case.
			urlBuilder_.Append('?');
			if (bOMId.HasValue)
			{
				// Each pair is written as escaped key, '=', escaped value, '&'. The value is first
				// turned into a string by ConvertToString with the invariant culture, so number
				// and boolean formats do not depend on the machine's culture.
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 62187))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(bOMId, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (pTStandardMetaDataId != null)
			{
				// A collection produces one pair per element under the same key. For example, ids
				// 3 and 7 give two pairs with that key, one with 3 and one with 7. An empty
				// collection adds nothing.
				foreach (long item in pTStandardMetaDataId)
				{
					urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 63645))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(item, CultureInfo.InvariantCulture)))
						.Append('&');
				}
			}
			if (isExternalStandardPTMetadataIds.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 63667))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(isExternalStandardPTMetadataIds, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (standardPartId.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 61182))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(standardPartId, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			// Only null is skipped here. An empty string still produces a pair with an empty
			// value.
			if (sourceBomNumber != null)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 58276))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(sourceBomNumber, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (getEffectivePartBomVersion.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 63623))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(getEffectivePartBomVersion, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (projectId.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 57953))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(projectId, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (userIds.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 58212))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(userIds, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			// Dropping the last character removes the trailing '&' after the final pair. For
			// example, with only bOMId = 5 the URL ends "...?key=5&" and becomes "...?key=5". With
			// no values at all, the lone '?' is removed instead.
			urlBuilder_.Length--;
			string url = urlBuilder_.ToString();
			request.RequestUri = new Uri(url, UriKind.RelativeOrAbsolute);
			HttpResponseMessage response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
			using HttpResponseMessage httpResponseMessage = response;
			Dictionary<string, IEnumerable<string>> headers = new Dictionary<string, IEnumerable<string>>();
			foreach (KeyValuePair<string, IEnumerable<string>> header in httpResponseMessage.Headers)
			{
				headers[header.Key] = header.Value;
			}
			if (httpResponseMessage.Content != null && httpResponseMessage.Content.Headers != null)
			{
				foreach (KeyValuePair<string, IEnumerable<string>> contentHeader in httpResponseMessage.Content.Headers)
				{
					headers[contentHeader.Key] = contentHeader.Value;
				}
			}
			int status_ = (int)httpResponseMessage.StatusCode;
			if (status_ == 200)
			{
				// The same 200-and-non-null rule applies here. A null result throws even though
				// the status was success.
				ObjectResponseResult<PTDelBOMInput> result_ = await this.ReadObjectResponseAsync<PTDelBOMInput>(httpResponseMessage, headers, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
				if (result_.Object == null)
				{
					throw new ApiException(agd.anns("", 61904), status_, result_.Text, headers, null);
				}
				return result_.Object;
			}
			string responseData;
			if (httpResponseMessage.Content != null)
			{
				responseData = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				responseData = null;
			}
			throw new ApiException(agd.anns("", 58458) + status_ + agd.anns("", 59525), status_, responseData, headers, null);
		}
		finally
		{
			if (disposeClient)
			{
				httpClient.Dispose();
			}
		}
	}

	/// <summary>
	/// Returns the collection the service sends for the given filters. state is a required,
	/// non-nullable value, and the other filters are optional.
	/// </summary>
	public async Task<ICollection<PTGetBOMDto>> GetAllBOMsAsync(EPTActiveState state, string? search, long? projectID, bool? extToKicadBom, int? numBomVersions, int? numPartRevisions, long? pTStandardMetaDataId, long? standardPartId, string? sourceBomNumber, DateTimeOffset? maxModificationTimeMetaDataId, int? numPartBomLevels, long? requestingUserId, CancellationToken cancellationToken)
	{
		HttpClient httpClient = this._httpClient;
		bool disposeClient = false;
		try
		{
			using HttpRequestMessage request = new HttpRequestMessage();
			request.Method = new HttpMethod(agd.anns("", 62838));
			request.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("", 58035)));
			StringBuilder urlBuilder_ = new StringBuilder();
			if (!string.IsNullOrEmpty(this._baseUrl))
			{
				urlBuilder_.Append(this._baseUrl);
			}
			urlBuilder_.Append(agd.anns("", 60669));
			urlBuilder_.Append('?');
			// state is appended with no check, so this query always has at least one pair. The
			// trim below therefore always removes an '&', never the '?'.
			urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 58838))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(state, CultureInfo.InvariantCulture)))
				.Append('&');
			if (search != null)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 58726))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(search, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (projectID.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 57590))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(projectID, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (extToKicadBom.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 62929))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(extToKicadBom, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (numBomVersions.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 62100))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(numBomVersions, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (numPartRevisions.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 63629))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(numPartRevisions, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			// Here this id is a single nullable value, so it adds at most one pair. That is unlike
			// the delete call, where the same name takes a collection.
			if (pTStandardMetaDataId.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 63645))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(pTStandardMetaDataId, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			// The date-time value goes through the same ConvertToString call with the invariant
			// culture before it is escaped, so any '+' or ':' in its text is percent-encoded.
			if (maxModificationTimeMetaDataId.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 61565))).Append('=')
					.Append(Uri.EscapeDataString(this.ConvertToString(maxModificationTimeMetaDataId, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (numPartBomLevels.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 61042))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(numPartBomLevels, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			if (requestingUserId.HasValue)
			{
				urlBuilder_.Append(Uri.EscapeDataString(agd.anns("", 57999))).Append('=').Append(Uri.EscapeDataString(this.ConvertToString(requestingUserId, CultureInfo.InvariantCulture)))
					.Append('&');
			}
			// This removes the '&' left after the last appended pair. That pair is state's when no
			// optional filter is set.
			urlBuilder_.Length--;
			string url = urlBuilder_.ToString();
			request.RequestUri = new Uri(url, UriKind.RelativeOrAbsolute);
			HttpResponseMessage response = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
			using HttpResponseMessage httpResponseMessage = response;
			Dictionary<string, IEnumerable<string>> headers = new Dictionary<string, IEnumerable<string>>();
			foreach (KeyValuePair<string, IEnumerable<string>> header in httpResponseMessage.Headers)
			{
				headers[header.Key] = header.Value;
			}
			if (httpResponseMessage.Content != null && httpResponseMessage.Content.Headers != null)
			{
				foreach (KeyValuePair<string, IEnumerable<string>> contentHeader in httpResponseMessage.Content.Headers)
				{
					headers[contentHeader.Key] = contentHeader.Value;
				}
			}
			int status_ = (int)httpResponseMessage.StatusCode;
			if (status_ == 200)
			{
				// The body is read as a collection. A JSON null body throws below, and an empty
				// collection is returned as it is.
				ObjectResponseResult<ICollection<PTGetBOMDto>> result_ = await this.ReadObjectResponseAsync<ICollection<PTGetBOMDto>>(httpResponseMessage, headers, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
				if (result_.Object == null)
				{
					throw new ApiException(agd.anns("", 57456), status_, result_.Text, headers, null);
				}
				return result_.Object;
			}
			string responseData;
			if (httpResponseMessage.Content != null)
			{
				responseData = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
			else
			{
				responseData = null;
			}
			// Any status other than 200, including other successes, ends here with the body text,
			// when there is content, and the merged headers.
			throw new ApiException(agd.anns("", 58213) + status_ + agd.anns("", 63964), status_, responseData, headers, null);
		}
		finally
		{
			if (disposeClient)
			{
				httpClient.Dispose();
			}
		}
	}
}
