// Stand-in for the production-tracking server (the tracking service's cloud backend, not rebuilt) that 006's
// CyteRelCloudService reaches through PtCloudClient. On the framework's own web server it serves just the endpoints
// that the program's calls reach, each answer wrapped as the client reads it ({"result": ..., "success": true}):
// sign-in by user name and password (tenant lookup, token, data stores, administration), log-out, the reads and the
// mark and drawing writes. It answers from what its start gives (a tenant, users, jobs, the jobs' products) and from
// what is written to it (marks, drawings). It holds no pieces, pours, static data values or drawing revisions, and
// nothing served writes them, so those reads answer an empty list. Every call but the tenant lookup and the sign-in
// needs the bearer token that the sign-in gave. Microsoft sign-in (MSAL) is a sign-in service: not rebuilt here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace CyteRelCloudServer
{
    public sealed class TrackingServer : IDisposable
    {
        public const int TenantId = 1;
        /// <summary>The one data store (document object administration) it has, the administration's default.</summary>
        public const long DataStoreId = 1;

        private readonly object sync = new object();
        private readonly WebApplication app;
        private readonly string tenancyName;
        private readonly List<(long Id, string Name, string Password)> users = new List<(long, string, string)>();
        private readonly List<JsonObject> jobs = new List<JsonObject>();
        private readonly List<(long Id, long JobId, string Code, string Name)> products = new List<(long, long, string, string)>();
        private readonly List<JsonObject> marks = new List<JsonObject>();
        private readonly List<JsonObject> drawings = new List<JsonObject>();
        private readonly Dictionary<string, long> tokens = new Dictionary<string, long>();
        private long lastId = 1000;

        /// <summary>
        /// Starts it from arguments as its command line takes them: url=... (http://127.0.0.1:5080 by default; port 0
        /// takes a free one), tenant=NAME, and any number of user=NAME,PASSWORD, job=ID,NUMBER,NAME and
        /// product=ID,JOBID,CODE,NAME (a product of a job, which marks are written against).
        /// </summary>
        public static TrackingServer Start(params string[] args)
        {
            var server = new TrackingServer(args);
            server.app.StartAsync().GetAwaiter().GetResult();
            return server;
        }

        /// <summary>The address it serves, ending with '/' (Connect's first argument).</summary>
        public string Url => app.Urls.First() + "/";

        private TrackingServer(string[] args)
        {
            string url = "http://127.0.0.1:5080";
            foreach (string arg in args)
            {
                string[] v = arg.Substring(arg.IndexOf('=') + 1).Split(',');
                switch (arg.Substring(0, Math.Max(0, arg.IndexOf('='))))
                {
                    case "url": url = v[0]; break;
                    case "tenant": tenancyName = v[0]; break;
                    case "user": users.Add((users.Count + 1, v[0], v[1])); break;
                    case "job": jobs.Add(new JsonObject { ["id"] = long.Parse(v[0]), ["number"] = v[1], ["name"] = v[2], ["jobNumberName"] = v[1] + " " + v[2] }); break;
                    case "product": products.Add((long.Parse(v[0]), long.Parse(v[1]), v[2], v[3])); break;
                    default: throw new ArgumentException("unknown start argument '" + arg + "'");
                }
            }

            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            app = builder.Build();

            On("POST", "services/app/Account/IsTenantAvailable", (q, body) => string.Equals((string)body?["tenancyName"], tenancyName, StringComparison.OrdinalIgnoreCase)
                ? new JsonObject { ["state"] = 1, ["tenantId"] = TenantId }
                : new JsonObject { ["state"] = 3 }, open: true);
            On("POST", "TokenAuth/Authenticate", SignIn, open: true);
            On("GET", "TokenAuth/LogOut", (q, body) => { tokens.Remove(Token(q)); return null; });
            On("GET", "services/app/PTDocumentObjectAdministration/GetDocumentObjectAdministration", (q, body) =>
                new JsonArray(new JsonObject { ["id"] = DataStoreId, ["tenantId"] = TenantId }));
            On("GET", "services/app/PTAdministration/GetAdministration", (q, body) =>
                new JsonObject { ["id"] = 1, ["tenantId"] = TenantId, ["defaultDocumentObjectAdministrationId"] = DataStoreId });

            On("GET", "services/app/User/GetUsersPlus", (q, body) =>
                Array(users.Where(u => Matches(q, "id", u.Id)).Select(u => new JsonObject { ["id"] = u.Id, ["userName"] = u.Name, ["name"] = u.Name })));
            On("GET", "services/app/PTJob/Get", (q, body) =>
                Array(jobs.Where(j => Matches(q, "id", (long)j["id"]) && (!q.Query.ContainsKey("number") || q.Query["number"] == (string)j["number"])).Select(Copy)));
            On("GET", "services/app/PTJobProductMaster/Get", (q, body) =>
                Array(products.Where(p => Matches(q, "jobIds", p.JobId)).Select(p => new JsonObject { ["id"] = p.Id, ["ptJobId"] = p.JobId, ["ptProductMasterId"] = p.Id, ["code"] = p.Code })));
            On("GET", "services/app/PTProductMaster/GetProductMaster", (q, body) =>
                Array(products.Where(p => Matches(q, "jobIds", p.JobId)).Select(p => new JsonObject { ["id"] = p.Id, ["code"] = p.Code, ["name"] = p.Name })));
            On("GET", "services/app/PTMark/GetMarkByJobIds", (q, body) =>
                Array(marks.Where(m => Matches(q, "jobIds", (long)m["jobId"])).Select(Copy)));
            foreach (string read in new[] { "PTManufacturingPieceList/GetManufacturingPieceList", "PTErectionPiece/Get", "PTStaticDataValue/Get", "PTPour/GetPour", "PTDrawingRevision/GetDrawingRevision" })
                On("GET", "services/app/" + read, (q, body) => new JsonArray());

            On("POST", "services/app/PTMark/CreateOrEditMark", (q, body) => WriteMark(body.AsObject()));
            On("POST", "services/app/PTMark/GetMarkByMarkIds", (q, body) =>
            {
                var ids = body["markIds"].AsArray().Select(id => (long)id).ToList();
                return Array(marks.Where(m => ids.Contains((long)m["id"])).Select(Copy));
            });
            On("POST", "services/app/PTDrawing/CreateOrEditDrawing", (q, body) => WriteDrawing(body.AsObject()));
        }

        /// <summary>A refused call: its HTTP status and message.</summary>
        private sealed class Refused : Exception
        {
            public Refused(int status, string message) : base(message) { Status = status; }
            public int Status { get; }
        }

        private void On(string method, string path, Func<HttpRequest, JsonNode, JsonNode> answer, bool open = false)
        {
            app.MapMethods("/api/" + path, new[] { method }, async (HttpContext context) =>
            {
                string text = await new StreamReader(context.Request.Body).ReadToEndAsync();
                int status = 200;
                string answered;
                lock (sync)
                {
                    try
                    {
                        if (!open && !tokens.ContainsKey(Token(context.Request)))
                            throw new Refused(401, "not signed in");
                        // Names in a request body are matched whatever their case, as the client writes some capitalised.
                        JsonNode body = text.Length == 0 ? null : JsonNode.Parse(text, new JsonNodeOptions { PropertyNameCaseInsensitive = true });
                        JsonNode result = answer(context.Request, body);
                        answered = "{\"result\":" + (result?.ToJsonString() ?? "null") + ",\"success\":true,\"error\":null}";
                    }
                    catch (Refused e)
                    {
                        status = e.Status;
                        answered = "{\"result\":null,\"success\":false,\"error\":" + new JsonObject { ["message"] = e.Message }.ToJsonString() + "}";
                    }
                }
                return Results.Content(answered, "application/json", null, status);
            });
        }

        private JsonNode SignIn(HttpRequest request, JsonNode body)
        {
            if (request.Headers["Abp.TenantId"] != TenantId.ToString())
                throw new Refused(401, "no such tenant");
            var user = users.FirstOrDefault(u => u.Name == (string)body?["userNameOrEmailAddress"] && u.Password == (string)body?["password"]);
            if (user.Name == null)
                throw new Refused(401, "Invalid user name or password");
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = user.Id;
            return new JsonObject { ["accessToken"] = token, ["userId"] = user.Id };
        }

        private JsonNode WriteMark(JsonObject mark)
        {
            var product = products.FirstOrDefault(p => p.Id == (long)mark["jobProductId"]);
            if (product.Code == null)
                throw new Refused(400, "no job product " + mark["jobProductId"]);
            mark = Copy(mark);
            mark["jobId"] = product.JobId;
            mark["productCode"] = product.Code;
            return Store(marks, mark);
        }

        private JsonNode WriteDrawing(JsonObject drawing)
        {
            if (!jobs.Any(j => (long)j["id"] == (long?)drawing["ptJobId"]))
                throw new Refused(400, "no job " + drawing["ptJobId"]);
            return Store(drawings, Copy(drawing));
        }

        /// <summary>Adds a record written with no id (or id 0) under a new id, or replaces the one of its id.</summary>
        private JsonNode Store(List<JsonObject> records, JsonObject record)
        {
            long id = (long?)record["id"] ?? 0;
            if (id == 0)
                record["id"] = ++lastId;
            else
            {
                int at = records.FindIndex(r => (long)r["id"] == id);
                if (at < 0)
                    throw new Refused(404, "no record " + id);
                records.RemoveAt(at);
            }
            records.Add(record);
            return Copy(record);
        }

        private static string Token(HttpRequest request)
        {
            string header = request.Headers.Authorization;
            return header != null && header.StartsWith("Bearer ") ? header.Substring(7) : "";
        }

        /// <summary>Whether a value passes a query filter: a filter not given, or 0, passes everything.</summary>
        private static bool Matches(HttpRequest request, string name, long value)
        {
            var given = request.Query[name].Select(long.Parse).Where(v => v != 0).ToList();
            return given.Count == 0 || given.Contains(value);
        }

        private static JsonObject Copy(JsonObject record) => record.DeepClone().AsObject();

        private static JsonArray Array(IEnumerable<JsonObject> records) => new JsonArray(records.ToArray<JsonNode>());

        /// <summary>Waits until the host is asked to stop (Ctrl+C or SIGTERM, which the host takes over), then stops it.</summary>
        public void WaitForShutdown() => app.WaitForShutdown();

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
        }
    }
}
