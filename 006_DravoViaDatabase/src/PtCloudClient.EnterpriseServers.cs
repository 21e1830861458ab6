/*
 * Sends enterprise-server records to an HTTP API, with every field carried in the query string and
 * no request body. Both methods follow the same path. Each builds the URL from the _baseUrl field
 * plus a fixed route and appends each non-null argument as an escaped name=value pair. It then
 * sends the request through the shared _httpClient and turns the reply into a PTTestingDto or an
 * ApiException. The methods differ only in the HTTP verb, the route and the order of some
 * parameters.
 */
namespace DravoVia.Database
{
    public partial class PtCloudClient
    {
        /// <summary>
        /// Posts a new record to the Add route and returns the PTTestingDto the server sends back.
        /// Any argument may be null; a null argument is left out of the URL entirely rather than
        /// sent as an empty value. The call throws ApiException for any status other than 200 and
        /// for a 200 whose body yields no object. The cancellation token is passed to the send and
        /// to the body reader.
        /// </summary>
        public async System.Threading.Tasks.Task<PTTestingDto> AddAsync(System.Nullable<long> Id, string PTEntLogin, System.Nullable<long> PTEntId, System.Nullable<long> CorporateId, string EntSecretKey, System.Nullable<long> BlobDatabaseId, System.Nullable<int> DataBaseType, string DatabaseName, System.Nullable<long> ServerId, string ServerName, string ServerAddress, System.Nullable<long> ServerPort, System.Nullable<int> ServerType, string ServerAdmin, System.Nullable<long> RegistrationId, string RegistrationAddress, System.Threading.CancellationToken cancellationToken)
        {
            // Uses the instance's client; disposeClient_ stays false, so the outer finally leaves
            // the shared client open for later calls.
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                // The request message is disposed when this block ends, which is after the
                // response has been fully handled or an exception has left the block.
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("POST");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    var urlBuilder_ = new System.Text.StringBuilder();
                    // A null or empty _baseUrl leaves the URL relative, such as
                    // "/api/PtCloud/Add?Id=5", which HttpClient resolves against its BaseAddress.
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("/api/PtCloud/Add");
                    // The '?' is written up front and every pair ends with '&', so exactly one
                    // trailing character always has to be trimmed afterwards.
                    urlBuilder_.Append('?');
                    if (Id != null) {
                        // Each pair is written as the escaped name, '=', the escaped value and
                        // '&'. The value is converted by ConvertToString with the invariant
                        // culture rather than the current one.
                        urlBuilder_.Append(System.Uri.EscapeDataString("Id")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(Id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (PTEntLogin != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PTEntLogin")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(PTEntLogin, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (PTEntId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PTEntId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(PTEntId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (CorporateId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("CorporateId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(CorporateId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (EntSecretKey != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("EntSecretKey")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(EntSecretKey, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (BlobDatabaseId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("BlobDatabaseId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(BlobDatabaseId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (DataBaseType != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("DataBaseType")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(DataBaseType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (DatabaseName != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("DatabaseName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(DatabaseName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerName != null) {
                        // Escaping keeps reserved characters in string values from breaking the
                        // query; for example, a ServerName of "a b&c" is written as "a%20b%26c".
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerAddress != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerAddress")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerAddress, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerPort != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerPort")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerPort, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerType != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerType")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerAdmin != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerAdmin")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerAdmin, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (RegistrationId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("RegistrationId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(RegistrationId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (RegistrationAddress != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("RegistrationAddress")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(RegistrationAddress, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Drops the final character. With only Id=5 and ServerPort=1433 set, the text
                    // ends "Add?Id=5&ServerPort=1433&" and loses the '&'. With every argument null
                    // it ends "Add?" and loses the '?', giving a bare "/api/PtCloud/Add".
                    urlBuilder_.Length--;
                    
                    var url_ = urlBuilder_.ToString();
                    // RelativeOrAbsolute accepts both a full URL built from _baseUrl and a
                    // relative one when the base is empty.
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    
                    // ResponseHeadersRead returns as soon as the headers arrive and leaves the
                    // body unread. That is why the response is disposed in the finally block on
                    // every path, including when reading the body throws.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Merges response headers and content headers into one dictionary that is
                        // handed to the reader and to ApiException. A content header with the same
                        // name as a response header overwrites it.
                        var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
                        
                        // Only the exact code 200 counts as success; other 2xx codes such as 201
                        // or 204 fall into the error branch and throw.
                        var status_ = ((int)response_.StatusCode).ToString();
                        if (status_ == "200") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTTestingDto>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            // A 200 whose body produces no object is treated as an error rather
                            // than returned as null.
                            if (objectResponse_.Object == null)
                            {
                                // The exception carries the raw body text so callers can see what
                                // the server actually sent along with the 200.
                                throw new ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // The body is read as text only to attach it to the exception; when
                            // there is no content the exception carries null instead.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // Releases the response and the connection its body was streamed from, on
                        // both the return path and the throw path.
                        response_.Dispose();
                    }
                }
            }
            finally
            {
                // The flag is set to false above and never changed, so this method disposes only
                // its own request and response.
                if (disposeClient_)
                    client_.Dispose();
            }
        }
        
        /// <summary>
        /// Sends the same sixteen fields as AddAsync, but with PUT to the Edit route, and returns
        /// the updated PTTestingDto. It throws ApiException in the same cases. Nothing here
        /// requires Id to be set; a null Id is simply omitted like any other null argument.
        /// </summary>
        public async System.Threading.Tasks.Task<PTTestingDto> EditAsync(System.Nullable<long> Id, string PTEntLogin, System.Nullable<long> PTEntId, System.Nullable<long> CorporateId, string EntSecretKey, System.Nullable<long> BlobDatabaseId, System.Nullable<int> DataBaseType, string DatabaseName, System.Nullable<long> ServerId, string ServerName, string ServerAddress, System.Nullable<long> ServerPort, System.Nullable<int> ServerType, string ServerAdmin, System.Nullable<long> RegistrationId, string RegistrationAddress, System.Threading.CancellationToken cancellationToken)
        {
            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    // The verb and the route are the only request-line differences from AddAsync;
                    // again no content is attached, so every value travels in the URL.
                    request_.Method = new System.Net.Http.HttpMethod("PUT");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                    
                    // The builder starts from _baseUrl on each call, so a change to that field
                    // takes effect on the next request.
                    var urlBuilder_ = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                    urlBuilder_.Append("/api/PtCloud/Edit");
                    urlBuilder_.Append('?');
                    if (Id != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("Id")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(Id, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (PTEntLogin != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PTEntLogin")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(PTEntLogin, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (PTEntId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("PTEntId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(PTEntId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (CorporateId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("CorporateId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(CorporateId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (EntSecretKey != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("EntSecretKey")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(EntSecretKey, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (BlobDatabaseId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("BlobDatabaseId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(BlobDatabaseId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // DatabaseName comes before DataBaseType here, and further down ServerAdmin,
                    // ServerType and ServerPort run in the reverse of AddAsync's order. The pairs
                    // themselves are the same; only their position in the query string differs.
                    if (DatabaseName != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("DatabaseName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(DatabaseName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (DataBaseType != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("DataBaseType")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(DataBaseType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerName != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerName")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerName, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerAddress != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerAddress")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerAddress, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerAdmin != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerAdmin")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerAdmin, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerType != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerType")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerType, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (ServerPort != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("ServerPort")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(ServerPort, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (RegistrationId != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("RegistrationId")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(RegistrationId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    if (RegistrationAddress != null) {
                        urlBuilder_.Append(System.Uri.EscapeDataString("RegistrationAddress")).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(RegistrationAddress, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                    // Same trimming as in AddAsync. With only Id=7 set, the URL ends
                    // "/api/PtCloud/Edit?Id=7", and with nothing set the '?' itself is removed.
                    urlBuilder_.Length--;
                    
                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);
                    
                    // The cancellation token covers the send and the object read, but the
                    // error-branch ReadAsStringAsync below is called without it.
                    var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
                        if (response_.Content != null && response_.Content.Headers != null)
                        {
                            foreach (var item_ in response_.Content.Headers)
                                headers_[item_.Key] = item_.Value;
                        }
                        
                        var status_ = ((int)response_.StatusCode).ToString();
                        // A 200 is the only success case for an edit too, so a server answering
                        // 204 No Content surfaces as ApiException rather than as a null result.
                        if (status_ == "200") 
                        {
                            var objectResponse_ = await ReadObjectResponseAsync<PTTestingDto>(response_, headers_, cancellationToken).ConfigureAwait(false); 
                            if (objectResponse_.Object == null)
                            {
                                throw new ApiException("Response was null which was not expected.", (int)response_.StatusCode, objectResponse_.Text, headers_, null);
                            }
                            return objectResponse_.Object;
                        }
                        else
                        {
                            // On the error path the exception keeps the status code, the body text
                            // and the merged headers, so callers can inspect why the edit was
                            // refused.
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + (int)response_.StatusCode + ").", (int)response_.StatusCode, responseData_, headers_, null);
                        }
                    }
                    finally
                    {
                        // The response is also disposed if reading or parsing the body throws, so
                        // an aborted edit does not hold the connection open.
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
    }
}
