/*
 * Two async methods on the partial PtCloudClient each send one HTTP request through _httpClient
 * and turn the reply into a result or an ApiException. Each builds the request URI from _baseUrl,
 * a fixed path and percent-encoded query parameters, then sends it and merges the response and
 * content headers into one dictionary. On status 200 it hands the response to
 * ReadObjectResponseAsync. GetDashBoardAsync sends tenantId and loginId and yields a
 * DashboardOutput; GetDashBoardV2Async sends only tenantId and yields a string. Any other status,
 * or a 200 whose body deserializes to null, ends in an ApiException carrying the status, body text
 * and headers.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<DashboardOutput> GetDashBoardAsync(string tenantId, string loginId, System.Threading.CancellationToken cancellationToken)
        {
            System.Net.Http.HttpClient httpClient = _httpClient;
            bool disposeClient = false;
            try
            {
                using (System.Net.Http.HttpRequestMessage httpRequestMessage = new System.Net.Http.HttpRequestMessage())
                {
                    httpRequestMessage.Method = new System.Net.Http.HttpMethod(agd.anns("\0\0\0\0砸㌨頴餶牉", 57859u));
                    httpRequestMessage.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("\0\0\0ᄐť볜븈Ⱆᑐ䴒㬔劖郘㘚䬜ᔞ瘠㈢╤ﰦ庨멪", 59898u)));
                    StringBuilder stringBuilder = new StringBuilder();
                    // When _baseUrl is null or empty the URI stays relative, and HttpClient then
                    // resolves it against its BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl))
                    {
                        stringBuilder.Append(_baseUrl);
                    }

                    stringBuilder.Append(agd.anns("\0\0\0\0\0ᰀ楂㄄腆@㈈萊 ㈌コ捐鰒炔㄄舖鐘荜癠", 57557u));
                    // The '?' is appended unconditionally. Each present parameter adds
                    // "name=value&", and the later Length-- removes exactly one trailing
                    // character.
                    stringBuilder.Append('?');
                    // A null tenantId leaves the parameter out entirely, while an empty string
                    // still sends it with an empty value. The value passes through
                    // Uri.EscapeDataString, so an id such as "a&b" is sent as "a%26b" and cannot
                    // split the query.
                    if (tenantId != null)
                    {
                        stringBuilder.Append(Uri.EscapeDataString(agd.anns("\0", 61054u))).Append('=').Append(Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)))
                            .Append('&');
                    }

                    if (loginId != null)
                    {
                        stringBuilder.Append(Uri.EscapeDataString(agd.anns("\0\0", 61606u))).Append('=').Append(Uri.EscapeDataString(ConvertToString(loginId, System.Globalization.CultureInfo.InvariantCulture)))
                            .Append('&');
                    }

                    // With tenantId "t1" and loginId null the builder ends in "?k=t1&", which
                    // becomes "?k=t1". With both null it ends in "?", which is removed, leaving
                    // only base and path.
                    stringBuilder.Length--;
                    string requestUri = stringBuilder.ToString();
                    // The send below uses ResponseHeadersRead, so it returns once the headers
                    // arrive and the body is read afterwards from the open response, which the
                    // using declaration disposes when the method exits.
                    httpRequestMessage.RequestUri = new Uri(requestUri, UriKind.RelativeOrAbsolute);
                    using HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

                    Dictionary<string, IEnumerable<string>> responseHeaders = new Dictionary<string, IEnumerable<string>>();
                    foreach (KeyValuePair<string, IEnumerable<string>> header in httpResponseMessage.Headers)
                    {
                        responseHeaders[header.Key] = header.Value;
                    }

                    // Content headers are copied after the message headers, so a key present in
                    // both ends up with the content value.
                    if (httpResponseMessage.Content != null && httpResponseMessage.Content.Headers != null)
                    {
                        foreach (KeyValuePair<string, IEnumerable<string>> header2 in httpResponseMessage.Content.Headers)
                        {
                            responseHeaders[header2.Key] = header2.Value;
                        }
                    }

                    int statusCode = (int)httpResponseMessage.StatusCode;
                    // Only exactly 200 counts as success; 201, 204 and the other 2xx codes fall
                    // into the error branch.
                    if (statusCode == 200)
                    {
                        ObjectResponseResult<DashboardOutput> obj = await ReadObjectResponseAsync<DashboardOutput>(httpResponseMessage, responseHeaders, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
                        // A body that deserializes to null, such as the JSON literal null, is
                        // raised as an error instead of being returned.
                        if (obj.Object == null)
                        {
                            throw new ApiException(agd.anns("\0\0\0\0偸㐺㉼吾刀䙂偄儆ⴈᤊᐌ", 60380u), statusCode, obj.Text, responseHeaders, null);
                        }

                        return obj.Object;
                    }
                    else
                    {
                        // The body is read as plain text only to fill the exception, and this read
                        // is not given cancellationToken.
                        string responseText = ((httpResponseMessage.Content != null) ? (await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false)) : null);
                        throw new ApiException(agd.anns("\0\0\0\0\0畀ᔂ睄Ɔ᱈半뵌わ矎←䉒答⭖⬘䭚䤜朞ᠠ", 62570u) + statusCode.ToString() + agd.anns("", 63610u), statusCode, responseText, responseHeaders, null);
                    }
                }
            }
            finally
            {
                if (disposeClient && httpClient != null)
                {
                    ((IDisposable)httpClient).Dispose();
                }
            }
        }

        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<string> GetDashBoardV2Async(string tenantId, System.Threading.CancellationToken cancellationToken)
        {
            System.Net.Http.HttpClient httpClient = _httpClient;
            bool disposeClient = false;
            try
            {
                using (System.Net.Http.HttpRequestMessage httpRequestMessage = new System.Net.Http.HttpRequestMessage())
                {
                    httpRequestMessage.Method = new System.Net.Http.HttpMethod(agd.anns("\0\0\0ᘀᔄ楆效摊䅌ᙎ慐ᅒ", 61961u));
                    httpRequestMessage.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("\0\0\0ᄐť볜븈Ⱆᑐ䴒㬔劖郘㘚䬜ᔞ瘠㈢╤ﰦ庨멪", 59658u)));
                    StringBuilder stringBuilder = new StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl))
                    {
                        stringBuilder.Append(_baseUrl);
                    }

                    // The same pattern is used with a different path, and tenantId is the only
                    // query parameter.
                    stringBuilder.Append(agd.anns("\0\0\0\0搀ﱂ敄䵆缈熊敌踎預悒睔敖䵘ᱚ砜㵞啠跢䖤鹦㩨慪欬桮℠◲⩴⹶⅘嵚晜", 61265u));
                    stringBuilder.Append('?');
                    if (tenantId != null)
                    {
                        stringBuilder.Append(Uri.EscapeDataString(agd.anns("", 63294u))).Append('=').Append(Uri.EscapeDataString(ConvertToString(tenantId, System.Globalization.CultureInfo.InvariantCulture)))
                            .Append('&');
                    }

                    // If tenantId is null, only the '?' was appended, so trimming it leaves just
                    // base and path. Otherwise the trailing '&' after the tenant value is dropped.
                    stringBuilder.Length--;
                    string requestUri = stringBuilder.ToString();
                    httpRequestMessage.RequestUri = new Uri(requestUri, UriKind.RelativeOrAbsolute);
                    using HttpResponseMessage httpResponseMessage = await httpClient.SendAsync(httpRequestMessage, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);

                    // The headers are gathered exactly as in GetDashBoardAsync, so on a duplicate
                    // key the content header value replaces the message header value.
                    Dictionary<string, IEnumerable<string>> responseHeaders = new Dictionary<string, IEnumerable<string>>();
                    foreach (KeyValuePair<string, IEnumerable<string>> header in httpResponseMessage.Headers)
                    {
                        responseHeaders[header.Key] = header.Value;
                    }

                    if (httpResponseMessage.Content != null && httpResponseMessage.Content.Headers != null)
                    {
                        foreach (KeyValuePair<string, IEnumerable<string>> header2 in httpResponseMessage.Content.Headers)
                        {
                            responseHeaders[header2.Key] = header2.Value;
                        }
                    }

                    int statusCode = (int)httpResponseMessage.StatusCode;
                    if (statusCode == 200)
                    {
                        // Even the string result is produced by ReadObjectResponseAsync, so the
                        // body is deserialized rather than returned as raw text.
                        ObjectResponseResult<string> obj = await ReadObjectResponseAsync<string>(httpResponseMessage, responseHeaders, cancellationToken).ConfigureAwait(continueOnCapturedContext: false);
                        // A null deserialized string is rejected with an ApiException that carries
                        // the raw body text, not returned to the caller.
                        if (obj.Object == null)
                        {
                            throw new ApiException(agd.anns("\0\0ဎ䰐渒特㕔㜖りㄘ☚呜᨞", 61427u), statusCode, obj.Text, responseHeaders, null);
                        }

                        return obj.Object;
                    }
                    else
                    {
                        // Any non-200 status reads the body as text, when content exists, and
                        // throws with the status code embedded in the message.
                        string responseText = ((httpResponseMessage.Content != null) ? (await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(continueOnCapturedContext: false)) : null);
                        throw new ApiException(agd.anns("\0⨀㘂ᚄ昆ಈᜊ䘌㔎㘐⸒Ᏼ㡔㔖缘晚㌜㠞㕠㤢搤㸦驨㈪愬樮捰ᤲ⸴⼶㸸㜺㠼㸾㤀斂硄砆", 60274u) + statusCode.ToString() + agd.anns("ן܈㐊䌌䀎䈐ᬒₔ渖ၘ㤚񜜞峠ӢҤټ", 57674u), statusCode, responseText, responseHeaders, null);
                    }
                }
            }
            finally
            {
                if (disposeClient && httpClient != null)
                {
                    ((IDisposable)httpClient).Dispose();
                }
            }
        }
    }
}
