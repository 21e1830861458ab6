/*
 * Wraps three PT cloud drawing endpoints as async HTTP calls on the HttpClient held in the
 * _httpClient field. Each method builds a URL from _baseUrl, the operation path and a query string
 * of its non-null arguments, then sends the request. It collects the response and content headers,
 * and either deserializes a 200 body through ReadObjectResponseAsync or throws ApiException with
 * the status, body text and headers. The two GET methods read a collection of drawing revisions or
 * audit entries. The POST method asks the server to open a revision and returns an int.
 */
namespace DravoVia.Database;

using System = global::System;

public partial class PtCloudClient
{
    /// <returns>OK</returns>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTDrawingRevisionDto>> GetDrawingRevisionAndReferencesAsync(EPTActiveState activeState, long? drawingId, bool? withRevisions, long? revisionId, string searchContent, int? skip, long? take, global::System.Threading.CancellationToken cancellationToken)
    {
        // Lists a drawing's revisions and references. Every argument except the token goes in the
        // query string; activeState is always sent, the rest only when non-null.
        var _httpClient = this._httpClient;
        // Stays false on this path, so the outer finally block never disposes the client; the
        // client's lifetime belongs to whoever supplied the field.
        bool _disposeHttpClient = false;
        try
        {
            // The request is disposed when this block ends, after the response has been read or
            // the exception thrown.
            using (var _request = new global::System.Net.Http.HttpRequestMessage())
            {
                _request.Method = new global::System.Net.Http.HttpMethod("GET");
                // Asks for JSON, which ReadObjectResponseAsync then turns into the return type.
                _request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var _urlBuilder_ = new global::System.Text.StringBuilder();
                // Operation Path: "api/ptcloud/drawings/information"
                _urlBuilder_.Append(_baseUrl).Append("api/ptcloud/drawings/information");
                // Construct query string
                _urlBuilder_.Append('?');
                // ActiveState is written unconditionally because the enum parameter cannot be
                // null. Each pair ends with '&' so the next can be appended without checking what
                // came before. Names and values are percent-escaped, so a searchContent such as
                // "a&b" cannot split into extra parameters.
                _urlBuilder_.Append(global::System.Uri.EscapeDataString("ActiveState")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(activeState, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // A null argument is left out entirely rather than sent as an empty value, leaving
                // its handling to the server.
                if (drawingId != null)
                    _urlBuilder_.Append(global::System.Uri.EscapeDataString("DrawingId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(drawingId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (withRevisions != null)
                    _urlBuilder_.Append(global::System.Uri.EscapeDataString("WithRevisions")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(withRevisions, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (revisionId != null)
                    _urlBuilder_.Append(global::System.Uri.EscapeDataString("RevisionId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(revisionId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (searchContent != null)
                    _urlBuilder_.Append(global::System.Uri.EscapeDataString("SearchContent")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(searchContent, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (skip != null)
                    _urlBuilder_.Append(global::System.Uri.EscapeDataString("Skip")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(skip, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                if (take != null)
                    _urlBuilder_.Append(global::System.Uri.EscapeDataString("Take")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(take, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Drops the last character, which here is always a trailing '&' because
                // ActiveState was written. For example, drawingId 5 and take 10 give
                // "...information?ActiveState=...&DrawingId=5&Take=10" after the trim.
                _urlBuilder_.Length--;

                var _url = _urlBuilder_.ToString();
                // RelativeOrAbsolute accepts both a full URL and a relative one, which HttpClient
                // resolves against its BaseAddress.
                _request.RequestUri = new global::System.Uri(_url, global::System.UriKind.RelativeOrAbsolute);

                // ResponseHeadersRead returns as soon as the headers arrive and leaves the body
                // unread, which is why the response must be disposed in the finally block below.
                var _response = await _httpClient.SendAsync(_request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    // Merges message headers and content headers into one map for the deserializer
                    // and ApiException. Content headers are copied second, so a key present in
                    // both keeps the content value.
                    var _headers = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var _header in _response.Headers)
                        _headers[_header.Key] = _header.Value;
                    if (_response.Content != null && _response.Content.Headers != null)
                    {
                        foreach (var _header in _response.Content.Headers)
                            _headers[_header.Key] = _header.Value;
                    }

                    var _status = (int)_response.StatusCode;
                    // Only 200 counts as success; any other code, including other 2xx codes, falls
                    // into the throwing branch.
                    if (_status == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<PTDrawingRevisionDto>>(_response, _headers, cancellationToken).ConfigureAwait(false);
                        // A body that yields a null object is rejected rather than returned, so
                        // callers do not receive a null collection from this path.
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", _status, objectResponse_.Text, _headers, null);
                        }

                        return objectResponse_.Object;
                    }
                    else
                    {
                        // The raw body text is kept for diagnosis; this read is not given the
                        // cancellation token.
                        var responseData_ = _response.Content == null ? null : await _response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + _status + ").", _status, responseData_, _headers, null);
                    }
                }
                finally
                {
                    // Runs on both the return and the throw paths, releasing the connection that
                    // ResponseHeadersRead left open.
                    if (_response != null)
                        _response.Dispose();
                }
            }
        }
        finally
        {
            if (_disposeHttpClient)
                _httpClient.Dispose();
        }
    }

    /// <summary>
    /// Retrieves the audit history of a drawing revision.
    /// </summary>
    /// <returns>OK</returns>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    public virtual async global::System.Threading.Tasks.Task<global::System.Collections.Generic.ICollection<PTGetDrawingRevisionAuditDto>> GetDrawingRevisionAuditAsync(long? revisionId, global::System.Threading.CancellationToken cancellationToken)
    {
        // Fetches the audit entries for one revision through the same request and response steps
        // as the list call above.
        var _httpClient = this._httpClient;
        bool _disposeHttpClient = false;
        try
        {
            using (var _request = new global::System.Net.Http.HttpRequestMessage())
            {
                _request.Method = new global::System.Net.Http.HttpMethod("GET");
                _request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var _urlBuilder_ = new global::System.Text.StringBuilder();
                // Operation Path: "api/ptcloud/drawings/history"
                _urlBuilder_.Append(_baseUrl).Append("api/ptcloud/drawings/history");
                // Construct query string
                _urlBuilder_.Append('?');
                // The parameter name goes out as lower-case "revisionId" here, unlike "RevisionId"
                // in the other two calls; the exact casing is what the server receives.
                if (revisionId != null)
                    _urlBuilder_.Append(global::System.Uri.EscapeDataString("revisionId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(revisionId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // With revisionId null the only character left to trim is the '?', so the URL
                // becomes ".../drawings/history" with no query string. With revisionId 42 it
                // becomes ".../drawings/history?revisionId=42".
                _urlBuilder_.Length--;

                var _url = _urlBuilder_.ToString();
                _request.RequestUri = new global::System.Uri(_url, global::System.UriKind.RelativeOrAbsolute);

                var _response = await _httpClient.SendAsync(_request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    var _headers = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var _header in _response.Headers)
                        _headers[_header.Key] = _header.Value;
                    if (_response.Content != null && _response.Content.Headers != null)
                    {
                        foreach (var _header in _response.Content.Headers)
                            _headers[_header.Key] = _header.Value;
                    }

                    var _status = (int)_response.StatusCode;
                    // A non-200 status throws ApiException with the body text attached, as in the
                    // list call.
                    if (_status == 200)
                    {
                        var objectResponse_ = await ReadObjectResponseAsync<global::System.Collections.Generic.ICollection<PTGetDrawingRevisionAuditDto>>(_response, _headers, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", _status, objectResponse_.Text, _headers, null);
                        }

                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseData_ = _response.Content == null ? null : await _response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + _status + ").", _status, responseData_, _headers, null);
                    }
                }
                finally
                {
                    if (_response != null)
                        _response.Dispose();
                }
            }
        }
        finally
        {
            if (_disposeHttpClient)
                _httpClient.Dispose();
        }
    }

    /// <summary>
    /// Export a PT Database drawing to an open PTC Tool.
    /// </summary>
    /// <returns>OK</returns>
    /// <exception cref="ApiException">A server side error occurred.</exception>
    public virtual async global::System.Threading.Tasks.Task<int> OpenDatabaseDrawingInPTCToolAsync(long? revisionId, string copyFilesTo, global::System.Threading.CancellationToken cancellationToken)
    {
        // Sends a POST whose inputs travel only in the query string. No request content is set, so
        // the body is empty.
        var _httpClient = this._httpClient;
        bool _disposeHttpClient = false;
        try
        {
            using (var _request = new global::System.Net.Http.HttpRequestMessage())
            {
                _request.Method = new global::System.Net.Http.HttpMethod("POST");
                _request.Headers.Accept.Add(global::System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
                var _urlBuilder_ = new global::System.Text.StringBuilder();
                // Operation Path: "api/ptcloud/drawings/open"
                _urlBuilder_.Append(_baseUrl).Append("api/ptcloud/drawings/open");
                // Construct query string
                _urlBuilder_.Append('?');
                if (revisionId != null)
                    _urlBuilder_.Append(global::System.Uri.EscapeDataString("RevisionId")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(revisionId, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // copyFilesTo is escaped like any other value, so a path with slashes or spaces
                // arrives as one percent-encoded parameter.
                if (copyFilesTo != null)
                    _urlBuilder_.Append(global::System.Uri.EscapeDataString("copyFilesTo")).Append('=').Append(global::System.Uri.EscapeDataString(ConvertToString(copyFilesTo, global::System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                // Trims the trailing '&', or only the '?' when both arguments are null.
                _urlBuilder_.Length--;

                var _url = _urlBuilder_.ToString();
                _request.RequestUri = new global::System.Uri(_url, global::System.UriKind.RelativeOrAbsolute);

                // The cancellation token reaches both the send and the deserialization, so
                // cancelling can stop either stage.
                var _response = await _httpClient.SendAsync(_request, global::System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    var _headers = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.IEnumerable<string>>();
                    foreach (var _header in _response.Headers)
                        _headers[_header.Key] = _header.Value;
                    if (_response.Content != null && _response.Content.Headers != null)
                    {
                        foreach (var _header in _response.Content.Headers)
                            _headers[_header.Key] = _header.Value;
                    }

                    var _status = (int)_response.StatusCode;
                    if (_status == 200)
                    {
                        // The 200 body is read as a single integer, which becomes the method's
                        // result.
                        var objectResponse_ = await ReadObjectResponseAsync<int>(_response, _headers, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", _status, objectResponse_.Text, _headers, null);
                        }

                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseData_ = _response.Content == null ? null : await _response.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException("The HTTP status code of the response was not expected (" + _status + ").", _status, responseData_, _headers, null);
                    }
                }
                finally
                {
                    // Disposes the response whether the call returns or throws.
                    if (_response != null)
                        _response.Dispose();
                }
            }
        }
        finally
        {
            // Not taken on this path, because the flag was set to false above.
            if (_disposeHttpClient)
                _httpClient.Dispose();
        }
    }
}
