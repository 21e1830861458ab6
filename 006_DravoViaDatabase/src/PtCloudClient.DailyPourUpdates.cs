/*
 * Sends three JSON requests through the class's shared HttpClient: a batch update that takes a
 * sequence of DTOs, a single schedule update and a document-object check. Each method serializes
 * its body with the class's Newtonsoft settings, appends a path to _baseUrl, sends with the
 * caller's cancellation token and merges response and content headers into one dictionary. A
 * deserialized object is returned only when the status is 200 and that object is not null. Every
 * other outcome throws ApiException carrying the status, body text and headers, and the request
 * and response are disposed either way.
 */
using System;

namespace DravoVia.Database
{
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Net.Http;

    public partial class PtCloudClient
    {
        /// <returns>Successfully updated.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<PTUpdateDailyPourBatchPourNumberDto> UpdateDailyPourBatchPourNumberAsync(System.Collections.Generic.IEnumerable<PTUpdateDailyPourBatchPourNumberDto> body, System.Threading.CancellationToken cancellationToken)
        {
            // The instance's shared _httpClient is used and disposeClientVza is false, so the
            // outer finally leaves the client open for later calls.
            var clientVza = _httpClient;
            var disposeClientVza = false;
            try
            {
                // Disposing the request at the end of the using block also disposes its content,
                // whether the method returns or throws.
                using (var requestVza = new System.Net.Http.HttpRequestMessage())
                {
                    // The whole sequence is serialized as one JSON value, so a list of two DTOs
                    // becomes a two-element JSON array, and a null body becomes the JSON text
                    // null; StringContent encodes the text as UTF-8.
                    var content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    // This replaces the default text/plain Content-Type that StringContent sets
                    // with the media type text from agd.anns; Parse throws FormatException if that
                    // text is not a valid media type.
                    content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(agd.anns("load", 59422));
                    requestVza.Content = content;
                    // The verb is built from a string rather than a static HttpMethod member, and
                    // the constructor throws if that string is null or empty.
                    requestVza.Method = new System.Net.Http.HttpMethod(agd.anns("updateDailyPourBatchPourNumber", 58496));
                    requestVza.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("ewModel", 59941)));
                    var urlVza = new System.Text.StringBuilder();
                    // With an empty _baseUrl only the path is appended, giving a relative URI that
                    // HttpClient resolves against its BaseAddress; if BaseAddress is unset,
                    // SendAsync throws InvalidOperationException.
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlVza.Append(_baseUrl);
                    urlVza.Append(agd.anns("updateDailyPourBatchPourNumber", 59648));
                    var urlStrVza = urlVza.ToString();
                    // RelativeOrAbsolute accepts both the absolute and the relative case above,
                    // but an unparsable combined string still throws UriFormatException here,
                    // before anything is sent.
                    requestVza.RequestUri = new System.Uri(urlStrVza, System.UriKind.RelativeOrAbsolute);

                    // With ResponseHeadersRead, SendAsync completes as soon as the headers arrive
                    // and leaves the body unread on the connection, which is why the finally below
                    // must dispose the response.
                    var responseVza = await clientVza.SendAsync(requestVza, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        // Response headers are copied first and content headers second, so a key
                        // present in both ends up with the content-header values because the
                        // indexer overwrites.
                        var headersVza = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item in responseVza.Headers)
                            headersVza[item.Key] = item.Value;
                        if (responseVza.Content != null && responseVza.Content.Headers != null)
                        {
                            foreach (var item in responseVza.Content.Headers)
                                headersVza[item.Key] = item.Value;
                        }

                        // Only exactly 200 counts as success; 201, 204 and every other status fall
                        // through to the else branch and throw.
                        var statusVza = (int)responseVza.StatusCode;
                        if (statusVza == 200)
                        {
                            // ReadObjectResponseAsync receives the headers and the token, and
                            // returns both the deserialized Object and the raw Text that the
                            // exception below reports.
                            var objectResponseVza = await ReadObjectResponseAsync<PTUpdateDailyPourBatchPourNumberDto>(responseVza, headersVza, cancellationToken).ConfigureAwait(false);
                            // A 200 response that yields a null object still fails, and the
                            // exception carries status 200 with the raw text.
                            if (objectResponseVza.Object == null)
                            {
                                throw new ApiException(agd.anns("ailyPourBatchPou", 62968), statusVza, objectResponseVza.Text, headersVza, null);
                            }
                            return objectResponseVza.Object;
                        }
                        else
                        {
                            // The error body is read only when content exists, so the exception
                            // can include it; the message places the status number between two
                            // agd.anns strings, so a 500 response puts 500 between them.
                            var responseDataVza = responseVza.Content == null ? null : await responseVza.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException(agd.anns("CurrentVersion", 62757) + statusVza.ToString() + agd.anns("BackColor", 61686), statusVza, responseDataVza, headersVza, null);
                        }
                    }
                    finally
                    {
                        // This runs on the return and on every throw after the send, releasing the
                        // connection the unread body holds.
                        if (responseVza != null)
                            responseVza.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClientVza)
                    clientVza.Dispose();
            }
        }

        /// <summary>
        /// This endpoint updates the daily pour plan schedule.
        /// </summary>
        /// <returns>Successfully updated.</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<PTUpdateDailyPourPlanScheduleDto> UpdateDailyPourPlanScheduleAsync(PTUpdateDailyPourPlanScheduleDto body, System.Threading.CancellationToken cancellationToken)
        {
            // The client handling matches the batch method: the flag stays false, so the shared
            // client outlives this call.
            var clientVza = _httpClient;
            var disposeClientVza = false;
            try
            {
                using (var requestVza = new System.Net.Http.HttpRequestMessage())
                {
                    // The body here is a single DTO, so it serializes as one JSON object rather
                    // than an array, using the same shared settings.
                    var content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    // The Content-Type, verb, Accept and path values come from agd.anns calls with
                    // arguments different from the batch method's; a malformed media type text
                    // makes Parse throw before the send.
                    content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(agd.anns("ails", 60747));
                    requestVza.Content = content;
                    requestVza.Method = new System.Net.Http.HttpMethod(agd.anns("requestUri", 59252));
                    requestVza.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("serverId", 59330)));
                    var urlVza = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlVza.Append(_baseUrl);
                    // The path is appended directly after _baseUrl with no separator, so any
                    // joining slash must already be in one of the two strings.
                    urlVza.Append(agd.anns("UpdateDaily", 62172));
                    var urlStrVza = urlVza.ToString();
                    requestVza.RequestUri = new System.Uri(urlStrVza, System.UriKind.RelativeOrAbsolute);

                    // The response again completes at the headers, so the body stays open until
                    // the finally disposes the response.
                    var responseVza = await clientVza.SendAsync(requestVza, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headersVza = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item in responseVza.Headers)
                            headersVza[item.Key] = item.Value;
                        if (responseVza.Content != null && responseVza.Content.Headers != null)
                        {
                            foreach (var item in responseVza.Content.Headers)
                                headersVza[item.Key] = item.Value;
                        }

                        var statusVza = (int)responseVza.StatusCode;
                        // Any status other than 200, including other success codes, ends in
                        // ApiException with the body text and the merged headers.
                        if (statusVza == 200)
                        {
                            var objectResponseVza = await ReadObjectResponseAsync<PTUpdateDailyPourPlanScheduleDto>(responseVza, headersVza, cancellationToken).ConfigureAwait(false);
                            // A 200 that yields a null schedule object is reported as an error
                            // instead of being returned as null.
                            if (objectResponseVza.Object == null)
                            {
                                throw new ApiException(agd.anns("urUserId", 57497), statusVza, objectResponseVza.Text, headersVza, null);
                            }
                            return objectResponseVza.Object;
                        }
                        else
                        {
                            var responseDataVza = responseVza.Content == null ? null : await responseVza.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // As in the other methods, the message places the numeric status
                            // between two agd.anns strings.
                            throw new ApiException(agd.anns("teStatement", 59817) + statusVza.ToString() + agd.anns("delete", 58960), statusVza, responseDataVza, headersVza, null);
                        }
                    }
                    finally
                    {
                        if (responseVza != null)
                            responseVza.Dispose();
                    }
                }
            }
            finally
            {
                if (disposeClientVza)
                    clientVza.Dispose();
            }
        }

        /// <returns>Success</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<PTCheckDocumentObjectInput> CheckDocumentObjectRequestAsync(PTCheckDocumentObjectInput body, System.Threading.CancellationToken cancellationToken)
        {
            // Like the other two methods, this one uses the shared client and never disposes it
            // here.
            var clientVza = _httpClient;
            var disposeClientVza = false;
            try
            {
                using (var requestVza = new System.Net.Http.HttpRequestMessage())
                {
                    // The same _settings.Value governs serialization in all three methods, so
                    // changing those settings changes every request body.
                    var content = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
                    content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse(agd.anns("umeWhere", 7949));
                    requestVza.Content = content;
                    requestVza.Method = new System.Net.Http.HttpMethod(agd.anns("headFocus", 6882));
                    requestVza.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(agd.anns("count", 7198)));
                    var urlVza = new System.Text.StringBuilder();
                    if (!string.IsNullOrEmpty(_baseUrl))
                        urlVza.Append(_baseUrl);
                    // The request URI is only this path when _baseUrl is empty; otherwise the path
                    // is appended to the base.
                    urlVza.Append(agd.anns("CreateProjectAsync", 9011));
                    var urlStrVza = urlVza.ToString();
                    requestVza.RequestUri = new System.Uri(urlStrVza, System.UriKind.RelativeOrAbsolute);

                    var responseVza = await clientVza.SendAsync(requestVza, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                    try
                    {
                        var headersVza = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                        foreach (var item in responseVza.Headers)
                            headersVza[item.Key] = item.Value;
                        if (responseVza.Content != null && responseVza.Content.Headers != null)
                        {
                            foreach (var item in responseVza.Content.Headers)
                                headersVza[item.Key] = item.Value;
                        }

                        var statusVza = (int)responseVza.StatusCode;
                        // Success requires exactly 200; the result type matches the body type, but
                        // the returned object is whatever ReadObjectResponseAsync builds from the
                        // response.
                        if (statusVza == 200)
                        {
                            var objectResponseVza = await ReadObjectResponseAsync<PTCheckDocumentObjectInput>(responseVza, headersVza, cancellationToken).ConfigureAwait(false);
                            if (objectResponseVza.Object == null)
                            {
                                // An empty result after a 200 raises ApiException rather than
                                // handing the caller a null.
                                throw new ApiException(agd.anns("eMainScope", 11360), statusVza, objectResponseVza.Text, headersVza, null);
                            }
                            return objectResponseVza.Object;
                        }
                        else
                        {
                            var responseDataVza = responseVza.Content == null ? null : await responseVza.Content.ReadAsStringAsync().ConfigureAwait(false);
                            // For non-200 statuses, the body text read above becomes the
                            // exception's response data alongside the merged headers.
                            throw new ApiException(agd.anns("deletedCount", 19831) + statusVza.ToString() + agd.anns("KeyEventArgs", 16619), statusVza, responseDataVza, headersVza, null);
                        }
                    }
                    finally
                    {
                        // Disposing here releases the connection that ResponseHeadersRead kept
                        // open for the unread body.
                        if (responseVza != null)
                            responseVza.Dispose();
                    }
                }
            }
            finally
            {
                // disposeClientVza is still false here, so the shared client stays available to
                // this class's other methods.
                if (disposeClientVza)
                    clientVza.Dispose();
            }
        }
    }
}
