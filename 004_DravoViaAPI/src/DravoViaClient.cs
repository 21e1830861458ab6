using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DateTime = System.DateTime;
using Enum = System.Enum;
using Nullable = System.Nullable;
using Type = System.Type;
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class DravoViaClient : XceleRAYtorClient
    {

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async Task<Company> GetCompanyAsync(string companyId, CancellationToken cancellationToken = default)
        {
            if (companyId == null)
                throw new ArgumentNullException(ar.ael("", 61351));

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                var json = JsonConvert.SerializeObject(companyId, DravoViaClient._settings.Value);
                var content = new StringContent(json);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse(ar.ael("", 61438));
                request.Content = content;
                request.Method = new HttpMethod(ar.ael("", 57566));
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse(ar.ael("", 61438)));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append(ar.ael("", 58798));

                var url_ = urlBuilder_.ToString();
                request.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                var response_ = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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

                    var status_ = (int)response_.StatusCode;
                    if (status_ == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<Company>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException(ar.ael("", 60635), status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException(ar.ael("", 61341) + status_ + ar.ael("", 63710), status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    if (response_ != null)
                        response_.Dispose();
                }
            }
            finally
            {
                if (disposeClient)
                    httpClient.Dispose();
            }
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async Task<ApiFile> GetFileAsync(System.Guid sha256, CancellationToken cancellationToken = default)
        {
            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                request.Method = new HttpMethod(ar.ael("", 57690));
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse(ar.ael("", 58846)));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append(ar.ael("", 59905));
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(sha256, System.Globalization.CultureInfo.InvariantCulture)));

                var url_ = urlBuilder_.ToString();
                request.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                var response_ = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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

                    var status_ = (int)response_.StatusCode;
                    if (status_ == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<ApiFile>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException(ar.ael("", 57853), status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException(ar.ael("", 57832) + status_ + ar.ael("", 62014), status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    if (response_ != null)
                        response_.Dispose();
                }
            }
            finally
            {
                if (disposeClient)
                    httpClient.Dispose();
            }
        }
    }
}
