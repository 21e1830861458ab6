// Stand-in for the production-tracking server (see TrackingServer.cs): runs it until Ctrl+C or SIGTERM.
// Usage: CyteRelCloudServer [url=http://127.0.0.1:5080] tenant=NAME user=NAME,PASSWORD ... job=ID,NUMBER,NAME ...
//        product=ID,JOBID,CODE,NAME ...
using System;

namespace CyteRelCloudServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using var server = TrackingServer.Start(args);
            Console.WriteLine("Tracking server stand-in listening on " + server.Url);
            server.WaitForShutdown();
        }
    }
}
