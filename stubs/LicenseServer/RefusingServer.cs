// Stand-in for the maker's licence, activation, ticket and usage server (not rebuilt): it listens on
// 127.0.0.1, on a free port or a given one, and answers every request 401 Unauthorized with an empty body.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace LicenseServer
{
    public sealed class RefusingServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Task _loop;
        private int _requestCount;

        public RefusingServer(int port = 0)
        {
            Port = port == 0 ? FreePort() : port;
            Url = $"http://127.0.0.1:{Port}/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            _loop = Task.Run(ServeAsync);
        }

        /// <summary>The port it listens on.</summary>
        public int Port { get; }

        /// <summary>Its address, ending with '/'.</summary>
        public string Url { get; }

        /// <summary>How many requests it has refused.</summary>
        public int RequestCount => Volatile.Read(ref _requestCount);

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private async Task ServeAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync().ConfigureAwait(false);
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    continue;
                }

                Interlocked.Increment(ref _requestCount);
                try
                {
                    // The body is read and dropped, so that the caller's write completes.
                    context.Request.InputStream.CopyTo(System.IO.Stream.Null);
                    context.Response.StatusCode = 401;
                    context.Response.ContentLength64 = 0;
                    context.Response.Close();
                }
                catch (Exception)
                {
                    context.Response.Abort();
                }
            }
        }

        public void Dispose()
        {
            _listener.Stop();
            _listener.Close();
            try { _loop.Wait(TimeSpan.FromSeconds(5)); } catch (AggregateException) { }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            using var server = new RefusingServer(port);
            Console.WriteLine(server.Url);
            Console.WriteLine("Refusing every request; press Enter to stop.");
            Console.ReadLine();
        }
    }
}
