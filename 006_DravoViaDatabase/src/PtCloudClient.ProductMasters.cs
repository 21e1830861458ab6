/*
 * Three async methods on the partial PtCloudClient each build one HttpRequestMessage from
 * _baseUrl, a fixed path and optional query pairs, send it through the shared _httpClient and turn
 * the reply into a typed result or an ApiException. Each string the requests use, including the
 * HTTP method, the Accept media type, the path, the parameter names and the error messages, comes
 * from StringDecryptor.Decrypt at call time. The methods share the same steps in the same order:
 * build the URL, send with headers-only completion, merge the reply headers into one dictionary,
 * then branch on the status code. Only status 200 with a non-null deserialized object returns
 * normally; every other outcome throws. The request and the response are both disposed before each
 * method returns or throws.
 */
namespace DravoVia.Database
{

    #pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."

    public partial class PtCloudClient
    {

        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<DravoVia.Database.PTDelProductMasterInput> DeleteProductMasterAsync(long? archiveElementId, System.Collections.Generic.IEnumerable<long> productMasterIDs, bool? archived, long? keepForMinutes, bool? overrideDatabase, int? allowedRequestAge, long? requestId, System.Threading.CancellationToken cancellationToken)
        {
            // The shared _httpClient is copied to a local so the whole call uses the same client
            // instance, even if the field is reassigned meanwhile.
            var client_ = _httpClient;
            try
            {
                // The using declaration disposes the request when the method exits, on every
                // return and throw path.
                using var request_ = new System.Net.Http.HttpRequestMessage();
                // The HTTP method is built from a string at run time rather than taken from a
                // predefined HttpMethod value, so any method name the server accepts can be sent.
                request_.Method = new System.Net.Http.HttpMethod(StringDecryptor.Decrypt("\u0015SSV\u0011T", 58613));
                // A single Accept entry is added; the parsed media type tells the server which
                // response format the deserializer expects.
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(StringDecryptor.Decrypt("\u0007Im2YJ\u001c5W", 60143)));

                var urlBuilder_ = new System.Text.StringBuilder();
                // With an empty or null _baseUrl nothing is prepended, and the URL stays relative
                // to whatever base the client resolves it against.
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // The fixed resource path follows the base URL directly, so _baseUrl must not
                // leave a separator missing or doubled for the joined URL to be valid.
                urlBuilder_.Append(StringDecryptor.Decrypt("\u0003_YXTH\rjU#EVIw\\H~", 62598));

                // The '?' is appended unconditionally; if no parameter is added later, the final
                // trim removes it again.
                urlBuilder_.Append('?');
                // Each nullable argument adds a pair only when it has a value, so null means the
                // server never sees that parameter.
                if (archiveElementId != null)
                {
                    // Name and value are escaped separately with Uri.EscapeDataString, so
                    // characters such as '&' or '=' in a value cannot split the pair. Invariant
                    // culture keeps number formatting independent of the machine locale.
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("~Knu", 59189))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(archiveElementId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // A null collection adds nothing, and so does an empty one, since the loop runs
                // zero times.
                if (productMasterIDs != null)
                {
                    // Each ID becomes its own name=value pair under the same repeated name; for
                    // IDs 4 and 9 the query gets two pairs with identical names, one per ID.
                    foreach (var item_ in productMasterIDs)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("k]Zzu@", 63480))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (archived != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("\u001dNTXEk", 57633))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(archived, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (keepForMinutes != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("]Xgg{@I", 61551))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(keepForMinutes, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (overrideDatabase != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("\u001atVfoLE", 61010))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(overrideDatabase, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (allowedRequestAge != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("~IkzfEA", 63554))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(allowedRequestAge, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (requestId != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("Qy}iav", 58396))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(requestId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // Dropping the last character removes the trailing '&' left by the final pair.
                // With arguments archived and requestId set, the builder ends in "...=v1&...=v2&"
                // and becomes "...=v1&...=v2"; with no arguments set it removes the lone '?'.
                urlBuilder_.Length--;

                var url_ = urlBuilder_.ToString();
                // RelativeOrAbsolute accepts both forms, so the same code works whether or not
                // _baseUrl supplied a scheme and host. HttpClient resolves a relative URI against
                // its BaseAddress.
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                // With ResponseHeadersRead the call completes once headers arrive and the body is
                // still unread on the stream, so the response must stay undisposed until the body
                // has been read below. The cancellation token covers the send as well as the later
                // object read.
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
                try
                {
                    // Reply headers are collected into one dictionary that is handed to both the
                    // deserializer and any ApiException, so callers can inspect them on failure.
                    var headers_ = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IEnumerable<string>>();
                    foreach (var item_ in response_.Headers)
                        headers_[item_.Key] = item_.Value;
                    // Content headers are added after the message headers, so if a key appears in
                    // both, the content header's value replaces the earlier one.
                    if (response_.Content != null && response_.Content.Headers != null)
                    {
                        foreach (var item_ in response_.Content.Headers)
                            headers_[item_.Key] = item_.Value;
                    }

                    // The status enum is cast to int so it can be compared to 200 and passed to
                    // ApiException as a plain number.
                    var status_ = ((int)response_.StatusCode);
                    // Only exactly 200 counts as success; 201, 204 or any other 2xx code takes the
                    // error branch and throws.
                    if (status_ == 200)
                    {
                        // ReadObjectResponseAsync returns both the deserialized object and the raw
                        // text, which is reused in the exception if deserialization yields null.
                        var objectResponse_ = await ReadObjectResponseAsync<DravoVia.Database.PTDelProductMasterInput>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        // A 200 reply whose body deserializes to null, for example a literal null
                        // body, is treated as an error rather than returned to the caller.
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException(StringDecryptor.Decrypt("]Y|v\u0013B\u0007ds\u0006ZhmL", 62810), status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // The body is read as text only for the exception; ReadAsStringAsync here
                        // is not given the cancellation token, so this read cannot be cancelled
                        // through it.
                        var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // The status code is concatenated between two message fragments, and the
                        // raw body, status and headers go into the exception for the caller to
                        // examine.
                        throw new ApiException(StringDecryptor.Decrypt("&Dx{@X\u00071tvNS&F\u001c2<|eW\f?JJIWw Vp2™f™ªE¬©Ç™Ô]é`ª±4т°˧/„1´JïÐÐ\nĵ5˧>ΰP÷ã\u007fÂ¨=", 62392) + status_.ToString() + StringDecryptor.Decrypt("9m3EL\u0006¢z)¿¿§lÔñ-ºsn¨6©¦", 59407), status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    // The response is disposed in finally, after either the object read or the
                    // text read, because disposing earlier would close the body stream still
                    // needed by those reads.
                    if (response_ != null)
                        response_.Dispose();
                }
            }
            finally
            {
            }
        }

        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<DravoVia.Database.PTGetProductMasterDto> GetProductMasterAsync(System.Threading.CancellationToken cancellationToken)
        {
            // Same client snapshot as in DeleteProductMasterAsync; this method takes only a
            // cancellation token and no query arguments.
            var client_ = _httpClient;
            try
            {
                using var request_ = new System.Net.Http.HttpRequestMessage();
                // The method name is again built at run time and is not shared with the other two
                // methods.
                request_.Method = new System.Net.Http.HttpMethod(StringDecryptor.Decrypt("\u0017|xewqsv", 63146));
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(StringDecryptor.Decrypt("DF}-Ia\u007fx##W", 58944)));

                var urlBuilder_ = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // No '?' and no trailing trim follow the path, because this request carries no
                // query string at all.
                urlBuilder_.Append(StringDecryptor.Decrypt("\u0004%r>T=p!\u0016L4--UQ%%dfu(\u0015+.#.)*  .4jF7 )o\u0000hAW?|{se?;/}VKKG|f", 61000));

                var url_ = urlBuilder_.ToString();
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                // As in the other methods, only headers are awaited here and the body is read
                // later while the response is still open.
                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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

                    var status_ = ((int)response_.StatusCode);
                    // The same rule applies here: any status but 200 reaches the throwing branch,
                    // including success codes other than 200.
                    if (status_ == 200)
                    {
                        // A single PTGetProductMasterDto is expected, not a collection as in
                        // GetAvailableProductMastersAsync.
                        var objectResponse_ = await ReadObjectResponseAsync<DravoVia.Database.PTGetProductMasterDto>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException(StringDecryptor.Decrypt("#(7+\b!}Abo!\b>Ks7#\u0018<", 59056), status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        // A missing Content yields a null body text in the exception instead of a
                        // read attempt.
                        var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        throw new ApiException(StringDecryptor.Decrypt("\",\u000b)`%\"\b{/aV=?r&V04''hhp=k)U+/| g~ \b]bDg>n\u0012F}+z-nFY\"$l*V94-m\u000eXF8^O+=\u0014T@LM\n=k>=/-{\u000f__(\u001f+{z<q}-?ˆ¨ª-˜ÌÍÁ˜/ø2ß2/ùíçë¦", 57642) + status_.ToString() + StringDecryptor.Decrypt("Ļ¹öƪ¸Çª¾ùäÀ\feJɁ¨¨¡Ļ¦Ë¡¸ÅĤ·¼¢³¡ÁÁå·þåÁ®ÏÜäá°ãâù·»÷¶Ù۳ʳ±¶¨¸´÷װǶɲĖ¢ùũ®å¯¸®´ãì®æìøÿ°áĪ©¡ÀËÊ··üø°·àæĪ¢æ°Ù¡©ËÎȭí÷¾Ó²§ƲŲ̢̟ûå°»¸³ãí±¹±äù¦¿·ÆĖ¸¨µË¯²ÎòÔúüíÉåÇîÚ¶¤ÊĖúݪ±¹¥ëïúґԬÙĤîìٶ¬ĩºç÷í°+ëá\u0012N\u007fÄÑè\n÷þ̲õ”‡-çîèù¡Ò", 61168), status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    // Disposal waits until after any body read, for the reason given in
                    // DeleteProductMasterAsync.
                    if (response_ != null)
                        response_.Dispose();
                }
            }
            finally
            {
            }
        }

        /// <returns>OK</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DravoVia.Database.PTGetProductMasterDto>> GetAvailableProductMastersAsync(EPTActiveState pTActiveState, System.Collections.Generic.IEnumerable<long> productMasterIDs, long? CategoryId, bool? OnlyDescendants, System.Collections.Generic.IEnumerable<long> ardevId, System.Collections.Generic.IEnumerable<long> baleSize, int? allowedRequestAge, long? requestId, System.Threading.CancellationToken cancellationToken)
        {
            // The same snapshot of _httpClient is taken before the filter arguments are turned
            // into a query string.
            var client_ = _httpClient;
            try
            {
                using var request_ = new System.Net.Http.HttpRequestMessage();
                request_.Method = new System.Net.Http.HttpMethod(StringDecryptor.Decrypt("Fec?b", 59200));
                request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse(StringDecryptor.Decrypt("\u0002-/\"?8p3!*!\u0014V\u0002", 61081)));

                var urlBuilder_ = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_baseUrl)) urlBuilder_.Append(_baseUrl);
                // The path differs from the other two methods; all filter arguments below go into
                // the query string, none into the path.
                urlBuilder_.Append(StringDecryptor.Decrypt("3]Wmb[S6+\u007fp5:=)i5&ti dvpt-q+ i l\f!hpfZ}o|x9&|0/&&", 61000));

                // As in DeleteProductMasterAsync, this '?' survives only if some parameter is
                // added after it.
                urlBuilder_.Append('?');
                if (pTActiveState != null)
                {
                    // The state value is formatted through ConvertToString with invariant culture,
                    // like the numeric arguments.
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("RIQspA^d\rh}y", 64367))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(pTActiveState, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (productMasterIDs != null)
                {
                    foreach (var item_ in productMasterIDs)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("k]Zzu@", 63480))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (CategoryId != null)
                {
                    // The capitalized argument names CategoryId and OnlyDescendants are used only
                    // to pick the value; the query name sent comes from the decrypted string.
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("F@LUf^\u0002", 62052))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(CategoryId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (OnlyDescendants != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("El]ykUI\u001cKL\u0002bXWX", 59090))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(OnlyDescendants, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (ardevId != null)
                {
                    // Like productMasterIDs, each ardevId element produces its own repeated pair.
                    foreach (var item_ in ardevId)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("}R|\u0014n}~x\u001d\u007fv", 57557))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                if (baleSize != null)
                {
                    // Each baleSize element adds one pair, so three sizes add three pairs with the
                    // same name.
                    foreach (var item_ in baleSize)
                    {
                        urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt(",~~|s|d\u001fw~d\u001b~ukj", 56753))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                    }
                }
                // allowedRequestAge and requestId are appended last here, in the same order as in
                // DeleteProductMasterAsync, and use the same parameter-name strings.
                if (allowedRequestAge != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("~IkzfEA", 63554))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(allowedRequestAge, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                if (requestId != null)
                {
                    urlBuilder_.Append(System.Uri.EscapeDataString(StringDecryptor.Decrypt("Qy}iav", 58396))).Append('=').Append(System.Uri.EscapeDataString(ConvertToString(requestId, System.Globalization.CultureInfo.InvariantCulture))).Append('&');
                }
                // This trim relies on every pair ending in '&'; appending a pair without it would
                // make this line cut a real character from the URL.
                urlBuilder_.Length--;

                var url_ = urlBuilder_.ToString();
                request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

                var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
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

                    var status_ = ((int)response_.StatusCode);
                    if (status_ == 200)
                    {
                        // The body is deserialized as a collection; an empty collection is
                        // non-null and is returned normally, while a null result throws.
                        var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<DravoVia.Database.PTGetProductMasterDto>>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            // This message differs from the single-object case, so callers can
                            // tell the two null-result failures apart.
                            throw new ApiException(StringDecryptor.Decrypt("`~8|6,5\u007fb\u007floubfaK\u007f1>4%\u000b  >>7+", 61007), status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
                    }
                    else
                    {
                        var responseText_ = ( response_.Content == null ) ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                        // The error text combines two fixed fragments with the numeric status
                        // code, as in the other methods.
                        throw new ApiException(StringDecryptor.Decrypt("\u0019[KCEM[X\f<ND_@D\u0014xuu_8Ýê¦ê¬¯í­§¥·Âîî¬¯¶÷ÞèåÙȽÿ±×æçøùâ·òß¿««¸ûû«¡¸ãâÜÚ¤źñ·­ýôøðɱ³½ºĦĩÊ®ÓLÖûÇҭý÷Ùêéâßí¾¯¶ÄË㨡ÍÍ¿­¶¬·ך̙½¥´¿¸w³³Øîü¼¹ÆȯÆá§Ü¥³­¯ÁýÑÔÖ´òùþðâÁÍܺÆè´îêóéñݬ¸©¬ø°½Ü²é£´Ô¯¤¢¼­¨ÁÁ³¨´÷¢ÇòöÞÂÀ¾­¨½»¨¤°Ì·³ª¿ö«ûôů°", 56757), status_, responseText_, headers_, null);
                    }
                }
                finally
                {
                    // The response is released here after the status handling, and the request by
                    // its using declaration as the method exits.
                    if (response_ != null)
                        response_.Dispose();
                }
            }
            finally
            {
            }
        }

    }

    #pragma warning restore  1591
}
