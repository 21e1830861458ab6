/*
 * Wraps a REST usage-records endpoint under the "devgateway" path. Initialize builds a shared
 * RestClient with a JWT authenticator from Initialization's token, and it must run before any
 * fetch or add call, since those use the static Client. GetUsageRecordsAsync reads one page to
 * learn the page count, then fetches the chosen pages concurrently through ParallelForEachAsync
 * into a shared bag, reporting fractional progress. Add calls go through the RestClient, while
 * delete and update each open their own WebClient carrying a bearer header from the stored Token.
 */
using RestSharp;
using RestSharp.Serializers.NewtonsoftJson;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Text.Json;
using System.Threading.Tasks;
using DravoVia.API.Common.Models;
using DravoVia.APIService.Wrappers;

namespace DravoVia.API
{
    public static class UsageRecords
    {
        /// <summary>
        /// Read once, when the class is first used, so a later change to Initialization.BaseUrl is
        /// not seen here.
        /// </summary>
        static readonly string BaseUrl = $"{Initialization.BaseUrl}/devgateway";
        static string UsageRecordsEndpoint = $"/{nameof(UsageRecords)}";
        /// <summary>
        /// Token and Client stay null until Initialize assigns them.
        /// </summary>
        static string Token;
        static RestClient Client;

        public static void Initialize()
        {
            Token = Initialization.Token;
            Client = new RestClient(BaseUrl)
            {
                Authenticator = new RestSharp.Authenticators.JwtAuthenticator(Token)
            }.UseNewtonsoftJson();
        }

        /// <summary>
        /// Splits source into maxDoP partitions that run concurrently while each partition awaits
        /// its items one at a time, so at most maxDoP bodies are in flight. The returned task ends
        /// when every partition finishes, and a throwing body faults it.
        /// </summary>
        public static Task ParallelForEachAsync<T>(this IEnumerable<T> source, Func<T, Task> funcBody, int maxDoP = 4)
        {
            async Task AwaitPartition(IEnumerator<T> partition)
            {
                using (partition)
                {
                    while (partition.MoveNext())
                    {
                        await Task.Yield(); // prevents a sync/hot thread hangup
                        await funcBody(partition.Current);
                    }
                }
            }

            return Task.WhenAll(
                Partitioner
                    .Create(source)
                    .GetPartitions(maxDoP)
                    .AsParallel()
                    .Select(p => AwaitPartition(p)));
        }

        /// <summary>
        /// Shared by the local page functions. Records is a concurrent bag because up to 40 page
        /// tasks add to it at once, and completedPages is a double so the progress division yields
        /// a fraction.
        /// </summary>
        private sealed class PagedFetchState
        {
            public IRestRequest Request;
            public int PageSize;
            public PagedResponse<List<UsageRecord>> CurrentPage;
            public ConcurrentBag<UsageRecord> Records;

            public double completedPages;
            public IProgress<double> Progress;
            public int TotalPages;
        }

        public static async Task<List<UsageRecord>> GetUsageRecordsAsync(int numRecords = 0, IProgress<double> progress = null)
        {
            // -1 is reported before any page count is known.
            progress?.Report(-1);

            // A negative count returns null without sending a request.
            if (numRecords < 0)
                return null;

            var state = new PagedFetchState
            {
                Progress = progress,
            };

            // Zero means fetch everything with 200000-row pages; otherwise the page holds twice
            // the request, capped. For example 500 gives 1000, and 150000 gives 200000.
            state.PageSize = numRecords == 0 ? 200000 : Math.Min(200000, numRecords * 2);
            state.CurrentPage = null;
            state.Request = new RestRequest(UsageRecordsEndpoint, DataFormat.Json)
                .AddQueryParameter("pageNum", "1")
                .AddQueryParameter("pageSize", state.PageSize.ToString(CultureInfo.InvariantCulture));
            // This first page is only used for TotalPages and TotalRecords; its Data is never
            // added to Records.
            state.CurrentPage = await Client.GetAsync<PagedResponse<List<UsageRecord>>>(state.Request);

            // A null reply or zero pages yields null rather than an empty list.
            if (state.CurrentPage == null)
                return null;
            state.TotalPages = state.CurrentPage.TotalPages;
            if (state.TotalPages < 1)
                return null;

            var totalRecords = state.CurrentPage.TotalRecords;

            state.completedPages = 1.0;
            state.Records = new ConcurrentBag<UsageRecord>();

            if (numRecords == 0)
            {
                // Get All Usage Records
                state.Request = new RestRequest(UsageRecordsEndpoint + "Count", DataFormat.Json);
                // The Count endpoint's reply is read as a Guid and sent as queryId with every page
                // request below.
                var guid = await Client.GetAsync<Guid>(state.Request);

                // Writes state.Request and state.CurrentPage, which concurrent calls overwrite, so
                // it relies only on its local request and page.
                async Task SingleRequest(int pageNum)
                {
                    var request = state.Request = new RestRequest(UsageRecordsEndpoint, DataFormat.Json)
                        .AddQueryParameter("pageNum", pageNum.ToString())
                        .AddQueryParameter("pageSize", state.PageSize.ToString(CultureInfo.InvariantCulture))
                        .AddQueryParameter("queryId", guid.ToString());
                    var page = state.CurrentPage = await Client.GetAsync<PagedResponse<List<UsageRecord>>>(request);
                    page.Data.ForEach(state.Records.Add);
                    state.Progress?.Report(++state.completedPages / state.TotalPages);
                }

                var prdPageNums = new List<int>();
                for (int i = 1; i <= state.TotalPages; ++i)
                    prdPageNums.Add(i);
                // Every page from 1 to TotalPages, spread over 40 partitions.
                await prdPageNums.ParallelForEachAsync(SingleRequest, 40);
            }
            else
            {
                // Get Last Usage Records (Not Recommended Due to Unpredictable DB Pagination)
                var prdPageNums = new List<int>();
                // Adds a page when the last, partial page would leave too few rows. Example: 500
                // records, PageSize 1000, TotalRecords 2300: ceiling gives 1, the last page holds
                // 2300 % 1000 = 300, and 0 * 1000 + 300 < 500, so numPages becomes 2.
                var numPages = (int)Math.Ceiling(numRecords / (double)state.PageSize);
                if ((numPages - 1) * state.PageSize + totalRecords % state.PageSize < numRecords)
                    ++numPages;

                async Task LastRequest(int pageNum)
                {
                    var request = state.Request = new RestRequest(UsageRecordsEndpoint, DataFormat.Json)
                        .AddQueryParameter("pageNum", pageNum.ToString())
                        .AddQueryParameter("pageSize", state.PageSize.ToString(CultureInfo.InvariantCulture));
                    var page = state.CurrentPage = await Client.GetAsync<PagedResponse<List<UsageRecord>>>(request);
                    page.Data.ForEach(state.Records.Add);
                    state.Progress?.Report(++state.completedPages / numPages);
                }

                // Takes the last numPages pages; with TotalPages 3 and numPages 2 that is pages 2
                // and 3. Every record on them is returned, not trimmed to numRecords.
                for (int i = state.TotalPages - numPages + 1; i <= state.TotalPages; ++i)
                    prdPageNums.Add(i);
                await prdPageNums.ParallelForEachAsync(LastRequest, 40);
            }

            // Pages land concurrently, so the list order does not follow page order.
            return state.Records.ToList();
        }

        /// <summary>
        /// Posts the record as JSON and returns the body the server sends back.
        /// </summary>
        public static async Task<UsageRecord> AddUsageRecordAsync(UsageRecord record)
        {
            var request = new RestRequest(UsageRecordsEndpoint, Method.POST);
            request.AddJsonBody(record);
            return await Client.PostAsync<UsageRecord>(request);
        }
        public static UsageRecord AddUsageRecord(UsageRecord record)
        {
            var request = new RestRequest(UsageRecordsEndpoint, Method.POST);
            request.AddJsonBody(record);
            // Blocking form; returns the deserialized Data of the response.
            return Client.Post<UsageRecord>(request).Data;
        }
        /// <summary>
        /// Sends DELETE to /UsageRecords/{guid} with an empty form body and always returns null.
        /// </summary>
        public static async Task<UsageRecord> DeleteUsageRecordAsync(Guid guid)
        {
            using (var webClient = new WebClient())
            {
                webClient.Headers.Add("Authorization", $"Bearer {Token}");
                await webClient.UploadValuesTaskAsync(string.Format($"{BaseUrl}{UsageRecordsEndpoint}/{guid}"), "DELETE", new NameValueCollection());
            }

            return null;
        }
        public static UsageRecord DeleteUsageRecord(Guid guid)
        {
            using (var webClient = new WebClient())
            {
                webClient.Headers.Add("Authorization", $"Bearer {Token}");
                // Blocking form of the DELETE above, also returning null.
                webClient.UploadValues(string.Format($"{BaseUrl}{UsageRecordsEndpoint}/{guid}"), "DELETE", new NameValueCollection());
            }

            return null;
        }
        public static async Task<UsageRecord> UpdateUsageRecordAsync(UsageRecord record)
        {
            using (var webClient = new WebClient())
            {
                webClient.Headers.Add("Authorization", $"Bearer {Token}");
                webClient.Headers.Add("Content-Type", "application/json; charset=utf-8");

                // Serializes with Newtonsoft and PUTs to the record's Guid; the input record is
                // returned, not anything the server replies.
                await webClient.UploadStringTaskAsync(new Uri(string.Format($"{BaseUrl}{UsageRecordsEndpoint}/{record.Guid}")), "PUT", Newtonsoft.Json.JsonConvert.SerializeObject(record));
            }

            return record;
        }
        public static UsageRecord UpdateUsageRecord(UsageRecord record)
        {
            using (var webClient = new WebClient())
            {
                webClient.Headers.Add("Authorization", $"Bearer {Token}");
                webClient.Headers.Add("Content-Type", "application/json; charset=utf-8");


                // Blocking form of the same PUT.
                webClient.UploadString(string.Format($"{BaseUrl}{UsageRecordsEndpoint}/{record.Guid}"), "PUT", Newtonsoft.Json.JsonConvert.SerializeObject(record));
            }

            return record;
        }
    }
}
