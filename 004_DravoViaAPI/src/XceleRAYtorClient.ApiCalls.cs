using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using DravoVia.API.Common.Models;

namespace DravoVia.API
{
    public partial class XceleRAYtorClient
    {
        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual async Task<ICollection<Activation>> ApiActivationsCompanyAsync(System.Guid companyGuid, CancellationToken cancellationToken = default)
        {
            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                request.Method = new HttpMethod("GET");
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Activations/Company/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(companyGuid, System.Globalization.CultureInfo.InvariantCulture)));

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
                        var objectResponse_ = await ReadObjectResponseAsync<ICollection<Activation>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task ApiActivationsDeleteAsync(System.Guid guid, CancellationToken cancellationToken = default)
        {
            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                request.Method = new HttpMethod("DELETE");

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Activations/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(guid, System.Globalization.CultureInfo.InvariantCulture)));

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
                        return;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task ApiActivationsPostAsync(Activation body, CancellationToken cancellationToken = default)
        {
            if (body == null)
                throw new ArgumentNullException("body");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                var json = JsonConvert.SerializeObject(body, XceleRAYtorClient._settings.Value);
                var content = new StringContent(json);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                request.Content = content;
                request.Method = new HttpMethod("POST");

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Activations");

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
                        return;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task ApiActivationsPutAsync(System.Guid guid, Activation body, CancellationToken cancellationToken = default)
        {
            if (body == null)
                throw new ArgumentNullException("body");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                var json = JsonConvert.SerializeObject(body, XceleRAYtorClient._settings.Value);
                var content = new StringContent(json);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                request.Content = content;
                request.Method = new HttpMethod("PUT");

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Activations/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(guid, System.Globalization.CultureInfo.InvariantCulture)));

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
                        return;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task<ICollection<Activation>> ApiActivationsUserAsync(string userHash, CancellationToken cancellationToken = default)
        {
            if (userHash == null)
                throw new ArgumentNullException("userHash");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                request.Method = new HttpMethod("GET");
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Activations/User/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(userHash, System.Globalization.CultureInfo.InvariantCulture)));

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
                        var objectResponse_ = await ReadObjectResponseAsync<ICollection<Activation>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task<Company> ApiCompaniesValidateAsync(string body, CancellationToken cancellationToken = default)
        {
            if (body == null)
                throw new ArgumentNullException("body");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                var json = JsonConvert.SerializeObject(body, XceleRAYtorClient._settings.Value);
                var content = new StringContent(json);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                request.Content = content;
                request.Method = new HttpMethod("POST");
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Companies/Validate");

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
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task<System.Guid> ApiImagesAsync(TicketMessageImage body, CancellationToken cancellationToken = default)
        {
            if (body == null)
                throw new ArgumentNullException("body");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                var json = JsonConvert.SerializeObject(body, XceleRAYtorClient._settings.Value);
                var content = new StringContent(json);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                request.Content = content;
                request.Method = new HttpMethod("POST");
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Images");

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
                        var objectResponse_ = await ReadObjectResponseAsync<System.Guid>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task<ICollection<License>> ApiLicensesByCompanyAsync(System.Guid companyGuid, CancellationToken cancellationToken = default)
        {
            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                request.Method = new HttpMethod("GET");
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Licenses/ByCompany/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(companyGuid, System.Globalization.CultureInfo.InvariantCulture)));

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
                        var objectResponse_ = await ReadObjectResponseAsync<ICollection<License>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task<byte[]> ApiPtTenantGetAsync(string tenancyName, CancellationToken cancellationToken = default)
        {
            if (tenancyName == null)
                throw new ArgumentNullException("tenancyName");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                request.Method = new HttpMethod("GET");
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/PtTenant/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(tenancyName, System.Globalization.CultureInfo.InvariantCulture)));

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
                        var objectResponse_ = await ReadObjectResponseAsync<byte[]>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task ApiTicketsDeleteAsync(System.Guid guid, CancellationToken cancellationToken = default)
        {
            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                request.Method = new HttpMethod("DELETE");

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Tickets/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(guid, System.Globalization.CultureInfo.InvariantCulture)));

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
                        return;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task ApiTicketsPostAsync(Ticket body, CancellationToken cancellationToken = default)
        {
            if (body == null)
                throw new ArgumentNullException("body");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                var json = JsonConvert.SerializeObject(body, XceleRAYtorClient._settings.Value);
                var content = new StringContent(json);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                request.Content = content;
                request.Method = new HttpMethod("POST");

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Tickets");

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
                        return;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task ApiTicketsPutAsync(System.Guid guid, Ticket body, CancellationToken cancellationToken = default)
        {
            if (body == null)
                throw new ArgumentNullException("body");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                var json = JsonConvert.SerializeObject(body, XceleRAYtorClient._settings.Value);
                var content = new StringContent(json);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                request.Content = content;
                request.Method = new HttpMethod("PUT");

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Tickets/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(guid, System.Globalization.CultureInfo.InvariantCulture)));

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
                        return;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task<ICollection<Ticket>> ApiTicketsUserAsync(string username, CancellationToken cancellationToken = default)
        {
            if (username == null)
                throw new ArgumentNullException("username");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                request.Method = new HttpMethod("GET");
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Tickets/User/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(username, System.Globalization.CultureInfo.InvariantCulture)));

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
                        var objectResponse_ = await ReadObjectResponseAsync<ICollection<Ticket>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task<bool> ApiTimeAsync(System.Guid companyGuid, CancellationToken cancellationToken = default)
        {
            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                request.Method = new HttpMethod("GET");
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Time/");
                urlBuilder_.Append(System.Uri.EscapeDataString(ConvertToString(companyGuid, System.Globalization.CultureInfo.InvariantCulture)));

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
                        var objectResponse_ = await ReadObjectResponseAsync<bool>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
        public virtual async Task<FileResponse> ApiTokenAsync(string body, CancellationToken cancellationToken = default)
        {
            if (body == null)
                throw new ArgumentNullException("body");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                var json = JsonConvert.SerializeObject(body, XceleRAYtorClient._settings.Value);
                var content = new StringContent(json);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                request.Content = content;
                request.Method = new HttpMethod("POST");
                request.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/octet-stream"));

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/Token");

                var url_ = urlBuilder_.ToString();
                request.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                var response_ = await httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                var disposeResponse_ = true;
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
                    if (status_ == 200 || status_ == 206)
                    {
                        var responseStream_ = response_.Content == null ? System.IO.Stream.Null : await response_.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
                        var fileResponse_ = new FileResponse(status_, headers_, responseStream_, response_);
                        disposeResponse_ = false; // response and stream are disposed by FileResponse
                        return fileResponse_;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    if (disposeResponse_)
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
        public virtual async Task ApiUsageRecordsPostAsync(UsageRecord body, CancellationToken cancellationToken = default)
        {
            if (body == null)
                throw new ArgumentNullException("body");

            var httpClient = this._httpClient;
            var disposeClient = false;
            try
            {
                using var request = await CreateHttpRequestMessageAsync(cancellationToken).ConfigureAwait(false);
                var json = JsonConvert.SerializeObject(body, XceleRAYtorClient._settings.Value);
                var content = new StringContent(json);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse("application/json");
                request.Content = content;
                request.Method = new HttpMethod("POST");

                var urlBuilder_ = new System.Text.StringBuilder();
                urlBuilder_.Append("api/UsageRecords");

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
                        return;
                    }
                    else
                    {
                        var responseText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseText_, headers_, null);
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
