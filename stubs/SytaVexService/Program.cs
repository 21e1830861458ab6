// Stand-in for the laser projection service: runs it on 127.0.0.1.
// Usage: SytaVexService [port] [serial=ip ...]   (port 9090 by default; each serial=ip is a projector on the network)
using System;
using System.Threading;

namespace SytaVexService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9090;
            var service = new SytaVexServiceStub(port);
            for (int i = 1; i < args.Length; i++)
            {
                string[] projector = args[i].Split('=');
                service.AddProjector(projector[0], projector[1]);
            }
            service.Start();
            Console.WriteLine("Laser service stand-in listening on 127.0.0.1:" + service.Port);
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.Wait();
            service.Stop();
        }
    }
}
