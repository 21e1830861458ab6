// Stand-in for the laser projection service: runs it on 127.0.0.1.
// Usage: SytaVexService [port] [serial=ip ...] [target=x,y,z ...]   (port 9090 by default; each serial=ip is a projector
// on the network, each target=x,y,z a reflective target in the projectors' field, in mm)
using System;
using System.Threading;

namespace SytaVexService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            bool portGiven = args.Length > 0 && !args[0].Contains('=');
            var service = new SytaVexServiceStub(portGiven ? int.Parse(args[0]) : 9090);
            for (int i = portGiven ? 1 : 0; i < args.Length; i++)
            {
                string[] pair = args[i].Split('=');
                if (pair[0] == "target")
                {
                    double[] at = Array.ConvertAll(pair[1].Split(','), v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
                    service.AddTarget(at[0], at[1], at[2]);
                }
                else
                    service.AddProjector(pair[0], pair[1]);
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
