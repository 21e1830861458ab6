// Stand-in for the laser projection service (the projector maker's service, a device's service, not rebuilt).
// It serves, through the Thrift runtime in stubs/Thrift, the calls the program makes, from a property tree, a projector
// list, the reflective targets in the projectors' field, coordinate systems and the elements it is sent, and calls the
// client back on its event channel when a property or an element changes. Its licence call always refuses. Other calls
// are answered with UnknownMethod.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using SytaVex;
using Thrift;
using Thrift.Protocol;
using Thrift.Server;
using Thrift.Transport;
using sytavex.thrift;

namespace SytaVexService
{
    public class SytaVexServiceStub
    {
        public const string ProjectorBranch = "Projector Mapping.External Projectors";
        public const string BaseCoordinateSystem = "Base Coordinate system";

        private readonly object sync = new object();
        private readonly int requestedPort;
        private TcpListener listener;
        private TSimpleServer server;
        private Thread serverThread;

        private readonly SortedDictionary<string, string> properties = new SortedDictionary<string, string>(StringComparer.Ordinal);
        private readonly List<Projector> network = new List<Projector>();
        private readonly List<Vector3D> targets = new List<Vector3D>();
        private readonly Dictionary<string, CoordinateSystem> coordinateSystems = new Dictionary<string, CoordinateSystem>();
        private readonly Dictionary<string, Polyline> elements = new Dictionary<string, Polyline>();
        private readonly Dictionary<string, PointSearchResult> searches = new Dictionary<string, PointSearchResult>();
        private ClientEventChannel.Client eventChannel;

        private class Projector
        {
            public string Serial;
            public string Ip;
            public double DistanceMm;
        }

        public SytaVexServiceStub(int port = 9090)
        {
            requestedPort = port;
            coordinateSystems[BaseCoordinateSystem] = new CoordinateSystem
            {
                Name = BaseCoordinateSystem,
                ReferencePoints = new Dictionary<string, Vector3D>(),
                ProjectorSetups = new Dictionary<string, ProjectorSetup>()
            };
        }

        /// <summary>The port served on (the given one, or the free one taken for port 0).</summary>
        public int Port { get; private set; }

        /// <summary>Whether a client's event channel is connected.</summary>
        public bool EventChannelConnected { get { lock (sync) return eventChannel != null; } }

        /// <summary>What the last updateProjection projected: element name and its number of points.</summary>
        public Dictionary<string, int> Projected { get; private set; } = new Dictionary<string, int>();

        /// <summary>Puts a projector on the stand-in's network; a scan finds it.</summary>
        public void AddProjector(string serial, string ip, double distanceMm = 3000)
        {
            lock (sync)
                network.Add(new Projector { Serial = serial, Ip = ip, DistanceMm = distanceMm });
        }

        /// <summary>Puts a reflective target in the projectors' field, at x, y, z (mm) of the base coordinate system.</summary>
        public void AddTarget(double x, double y, double z)
        {
            lock (sync)
                targets.Add(new Vector3D(x, y, z));
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, requestedPort);
            var transport = new TServerSocket(listener);
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            server = new TSimpleServer(new Processor(this), transport);
            serverThread = new Thread(() =>
            {
                try
                {
                    server.Serve();
                }
                catch (TTransportException ex)
                {
                    Console.Error.WriteLine("Laser service stand-in stopped: " + ex.Message);
                }
            }) { IsBackground = true, Name = "SytaVexService" };
            serverThread.Start();
        }

        public void Stop()
        {
            server?.Stop();
            serverThread?.Join(5000);
            lock (sync)
                CloseEventChannel();
        }

        // ---- the property tree ----

        public string GetProperty(string name)
        {
            lock (sync)
            {
                if (!properties.TryGetValue(name, out string value))
                    throw new PropertyNotFound { PropName = name };
                return value;
            }
        }

        public List<string> GetPropChildren(string name)
        {
            lock (sync)
            {
                string prefix = name + ".";
                var children = properties.Keys.Where(k => k.StartsWith(prefix, StringComparison.Ordinal))
                    .Select(k => k.Substring(prefix.Length).Split('.')[0]).Distinct().ToList();
                if (children.Count == 0 && !properties.ContainsKey(name))
                    throw new PropertyNotFound { PropName = name };
                return children;
            }
        }

        public void SetProperty(string name, string value)
        {
            lock (sync)
            {
                Set(name, value);
                if (value != PropID.TrueCommand)
                    return;
                switch (name)
                {
                    case PropID.CommandActivate:
                        Scan();
                        Set(name, PropID.FalseCommand);
                        break;
                    case PropID.CommandNetworkConnect:
                        SetState(Selected("found", "connected", "active", "released"), "connected");
                        Set(name, PropID.FalseCommand);
                        break;
                    case PropID.CommandInitializeDevice:
                        SetState(Selected("connected", "active"), "active");
                        Set(name, PropID.FalseCommand);
                        break;
                    case PropID.ActionDoActionOnSelectedProjector:
                        string action = properties.TryGetValue(PropID.CommandSetSelectedProjectorAction, out string a) ? a : "";
                        if (action != PropID.ProjectorRelease)
                            throw new PropertySetError { PropName = name, ExceptionDetail = "unknown action '" + action + "'" };
                        SetState(Selected("connected", "active"), "released");
                        Set(name, PropID.FalseCommand);
                        break;
                }
            }
        }

        private void Set(string name, string value)
        {
            if (properties.TryGetValue(name, out string old) && old == value)
                return;
            properties[name] = value;
            Notify(c => c.PropertyChanged(name, value));
        }

        private void Scan()
        {
            string addresses = properties.TryGetValue(PropID.CommandIPv4, out string ip) ? ip.Trim() : "";
            bool isRange = properties.TryGetValue(PropID.CommandSetScanType, out string r) && r == PropID.TrueCommand;
            string filter = properties.TryGetValue("ScanParameters.NameRegexFilter", out string f) ? f : ".*";
            var found = new List<string>();
            foreach (Projector p in network)
            {
                bool inReach;
                if (addresses == "")
                    inReach = true;
                else if (isRange)
                {
                    string[] range = addresses.Split('-');
                    inReach = Compare(p.Ip, range[0].Trim()) >= 0 && Compare(p.Ip, range[1].Trim()) <= 0;
                }
                else
                    inReach = addresses.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Contains(p.Ip);
                if (!inReach || !Regex.IsMatch(p.Serial, filter))
                    continue;
                found.Add(p.Serial);
                string branch = ProjectorBranch + "." + p.Serial;
                Set(branch + ".BldcDriver.linkName", p.Ip);
                Set(branch + ".CurrentDistance_mm", p.DistanceMm.ToString(System.Globalization.CultureInfo.InvariantCulture));
                if (!properties.ContainsKey(branch + ".State"))
                    Set(branch + ".State", "found");
            }
            Set(PropID.CommandGetProjectorList, string.Join(" ", found));
        }

        private static int Compare(string ipA, string ipB)
        {
            byte[] a = IPAddress.Parse(ipA).GetAddressBytes(), b = IPAddress.Parse(ipB).GetAddressBytes();
            for (int i = 0; i < a.Length; i++)
                if (a[i] != b[i])
                    return a[i].CompareTo(b[i]);
            return 0;
        }

        /// <summary>The selected projector, which must be in one of the given states.</summary>
        private string Selected(params string[] states)
        {
            string serial = properties.TryGetValue(PropID.CommandSelectPeripheral, out string s) ? s : "";
            string state = properties.TryGetValue(ProjectorBranch + "." + serial + ".State", out string st) ? st : null;
            if (state == null)
                throw new PropertySetError { PropName = PropID.CommandSelectPeripheral, ExceptionDetail = "projector '" + serial + "' was not found by a scan" };
            if (!states.Contains(state))
                throw new PropertySetError { PropName = PropID.CommandSelectPeripheral, ExceptionDetail = "projector '" + serial + "' is " + state };
            return serial;
        }

        private void SetState(string serial, string state)
        {
            Set(ProjectorBranch + "." + serial + ".State", state);
        }

        private bool IsActive(string serial)
        {
            return properties.TryGetValue(ProjectorBranch + "." + serial + ".State", out string s) && s == "active";
        }

        private Projector ActiveProjector(string serial)
        {
            if (!IsActive(serial))
                throw new InvalidOperationException("projector '" + serial + "' is not active");
            return network.First(p => p.Serial == serial);
        }

        // ---- the event channel ----

        private void ConnectEventChannel(string host, int port)
        {
            CloseEventChannel();
            var transport = new TBufferedTransport(new TSocket(host, port) { Timeout = 5000 }, 1024);
            transport.Open();
            eventChannel = new ClientEventChannel.Client(new TBinaryProtocol(transport));
        }

        private void CloseEventChannel()
        {
            eventChannel?.InputProtocol.Transport.Close();
            eventChannel = null;
        }

        private void Notify(Action<ClientEventChannel.Client> call)
        {
            if (eventChannel == null)
                return;
            try
            {
                call(eventChannel);
            }
            catch (TTransportException)
            {
                CloseEventChannel();
            }
        }

        // ---- geometry and projection ----

        private void SetPolyLine(Polyline poly)
        {
            if (string.IsNullOrEmpty(poly.Name))
                throw new InvalidRelativePath { Path = "" };
            bool created = !elements.ContainsKey(poly.Name);
            elements[poly.Name] = poly;
            var id = new GeoTreeElemId { Name = poly.Name, Type = GeoTreeElemTypes.POLYLINE };
            Notify(c => c.GeoTreeChanged((int)(created ? GeoTreeChangeTypes.EL_CREATED : GeoTreeChangeTypes.EL_DATA_CHANGED), id));
        }

        private void UpdateProjection()
        {
            if (!network.Any(p => IsActive(p.Serial)))
                throw new ErrorInProjectorCommunication { Why = "no projector is active" };
            var projected = new Dictionary<string, int>();
            foreach (Polyline poly in elements.Values.Where(e => e.Activated))
            {
                foreach (string cs in poly.CoordinateSystemList ?? new List<string>())
                    if (!coordinateSystems.ContainsKey(cs))
                        throw new InvalidProjectionCoordinate { Why = "unknown coordinate system '" + cs + "' in " + poly.Name };
                projected[poly.Name] = (poly.PolylineList ?? new List<List<Vector3D>>()).Sum(segment => segment.Count);
            }
            Projected = projected;
        }

        private void ProjectMarkers(string projector, List<Vector2D> positions, List<MarkerType> types, List<int> sizes)
        {
            ActiveProjector(projector);
            if (positions.Count != types.Count || positions.Count != sizes.Count)
                throw new ArgumentException("positions, types and sizes differ in length");
        }

        private void StartPointSearch(string projector, Vector2D position, PointSearchParameters options)
        {
            // A projector at its distance above the base plane, looking down, sees a target at (x, y, z) at
            // (x, y) * d / (d - z) of its own coordinates; the search finds the nearest one in the square of the search
            // size around the start position, at once.
            double d = ActiveProjector(projector).DistanceMm, half = options.SearchSize / 2.0;
            var seen = targets.Select(t => new Vector2D(t.X * d / (d - t.Z), t.Y * d / (d - t.Z)))
                .Where(p => Math.Abs(p.X - position.X) <= half && Math.Abs(p.Y - position.Y) <= half)
                .OrderBy(p => Math.Pow(p.X - position.X, 2) + Math.Pow(p.Y - position.Y, 2)).ToList();
            var result = new PointSearchResult { StillSearching = false, Found = seen.Count > 0 };
            if (seen.Count > 0)
                result.Position = seen[0];
            searches[projector] = result;
        }

        private void CalculateProjectorSetup(string coordinateSystem, string projector, Dictionary<string, Vector2D> positions)
        {
            if (!coordinateSystems.TryGetValue(coordinateSystem, out CoordinateSystem cs))
                throw new ArgumentException("unknown coordinate system '" + coordinateSystem + "'");
            var keys = positions.Keys.Where(k => cs.ReferencePoints.ContainsKey(k)).ToList();
            if (keys.Count < 3)
                throw new ArgumentException("a projector setup needs at least 3 reference points, got " + keys.Count);
            // least squares fit of the 2D affine map from the reference points (x, y) to the projector positions
            double[,] n = new double[3, 3];
            double[] bu = new double[3], bv = new double[3];
            foreach (string k in keys)
            {
                Vector3D r = cs.ReferencePoints[k];
                double[] row = { r.X, r.Y, 1 };
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                        n[i, j] += row[i] * row[j];
                    bu[i] += row[i] * positions[k].X;
                    bv[i] += row[i] * positions[k].Y;
                }
            }
            double[] u = Solve(n, bu), v = Solve(n, bv);
            var setup = new ProjectorSetup { TracePoints = new Dictionary<string, TracePoint>(), MinNumPoints = 3 };
            foreach (string k in keys)
            {
                Vector3D r = cs.ReferencePoints[k];
                double px = u[0] * r.X + u[1] * r.Y + u[2], py = v[0] * r.X + v[1] * r.Y + v[2];
                double error = Math.Sqrt(Math.Pow(px - positions[k].X, 2) + Math.Pow(py - positions[k].Y, 2));
                setup.TracePoints[k] = new TracePoint { Position = positions[k], ProjectionError = error };
            }
            setup.Transformation = new Matrix4x4
            {
                Data = new List<List<double>>
                {
                    new List<double> { u[0], u[1], 0, u[2] },
                    new List<double> { v[0], v[1], 0, v[2] },
                    new List<double> { 0, 0, 1, 0 },
                    new List<double> { 0, 0, 0, 1 }
                }
            };
            if (cs.ProjectorSetups == null)
                cs.ProjectorSetups = new Dictionary<string, ProjectorSetup>();
            cs.ProjectorSetups[projector] = setup;
        }

        private static double[] Solve(double[,] m, double[] b)
        {
            double det = Det(m);
            if (Math.Abs(det) < 1e-12)
                throw new ArgumentException("the reference points lie on a line");
            var x = new double[3];
            for (int c = 0; c < 3; c++)
            {
                var mc = (double[,])m.Clone();
                for (int r = 0; r < 3; r++)
                    mc[r, c] = b[r];
                x[c] = Det(mc) / det;
            }
            return x;
        }

        private static double Det(double[,] m)
        {
            return m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
                 - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
                 + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
        }

        // ---- the calls ----

        private class Processor : TProcessor
        {
            private delegate void Call(int seqid, TProtocol iprot, TProtocol oprot);
            private readonly Dictionary<string, Call> calls = new Dictionary<string, Call>();
            private readonly SytaVexServiceStub s;

            public Processor(SytaVexServiceStub service)
            {
                s = service;
                On<ServiceInterface.ConnectClientEventChannel_args, ServiceInterface.ConnectClientEventChannel_result>("ConnectClientEventChannel",
                    (a, r, prot) => s.ConnectEventChannel(RemoteHost(prot), a.PortAtClient));
                On<ServiceInterface.DisconnectClientEventChannel_args, ServiceInterface.DisconnectClientEventChannel_result>("DisconnectClientEventChannel",
                    (a, r, prot) => s.CloseEventChannel());
                On<ServiceInterface.GetProperty_args, ServiceInterface.GetProperty_result>("GetProperty", (a, r, prot) => r.Success = s.GetProperty(a.Name));
                On<ServiceInterface.SetProperty_args, ServiceInterface.SetProperty_result>("SetProperty", (a, r, prot) => s.SetProperty(a.Name, a.Value));
                On<ServiceInterface.GetPropChildren_args, ServiceInterface.GetPropChildren_result>("GetPropChildren", (a, r, prot) => r.Success = s.GetPropChildren(a.Name));
                On<ServiceInterface.GetCoordinatesystemList_args, ServiceInterface.GetCoordinatesystemList_result>("GetCoordinatesystemList",
                    (a, r, prot) => r.Success = s.coordinateSystems.Keys.ToList());
                On<ServiceInterface.setCoordinateSystem_args, ServiceInterface.setCoordinateSystem_result>("setCoordinateSystem",
                    (a, r, prot) => s.coordinateSystems[a.CoordinateSystem.Name] = a.CoordinateSystem);
                On<ServiceInterface.getCoordinateSystem_args, ServiceInterface.getCoordinateSystem_result>("getCoordinateSystem",
                    (a, r, prot) => r.Success = s.coordinateSystems.TryGetValue(a.Name, out CoordinateSystem cs) ? cs : throw new ArgumentException("unknown coordinate system '" + a.Name + "'"));
                On<ServiceInterface.calculateProjectorSetup_args, ServiceInterface.calculateProjectorSetup_result>("calculateProjectorSetup",
                    (a, r, prot) => s.CalculateProjectorSetup(a.CoordinateSystem, a.Projector, a.Positions));
                On<ServiceInterface.startPointSearch_args, ServiceInterface.startPointSearch_result>("startPointSearch",
                    (a, r, prot) => s.StartPointSearch(a.Projector, a.Position, a.Options));
                On<ServiceInterface.getPointSearchResult_args, ServiceInterface.getPointSearchResult_result>("getPointSearchResult",
                    (a, r, prot) => r.Success = s.searches.TryGetValue(a.Projector, out PointSearchResult p) ? p : new PointSearchResult { StillSearching = false, Found = false });
                On<ServiceInterface.SetPolyLine_args, ServiceInterface.SetPolyLine_result>("SetPolyLine", (a, r, prot) => s.SetPolyLine(a.Poly));
                On<ServiceInterface.updateProjection_args, ServiceInterface.updateProjection_result>("updateProjection", (a, r, prot) => s.UpdateProjection());
                On<ServiceInterface.projectMarkers_args, ServiceInterface.projectMarkers_result>("projectMarkers",
                    (a, r, prot) => s.ProjectMarkers(a.Projector, a.Positions, a.Types, a.Sizes));
                On<ServiceInterface.loadLicense_args, ServiceInterface.loadLicense_result>("loadLicense",
                    (a, r, prot) => throw new UnauthorizedAccessException("licence refused: the stand-in accepts no licence"));
            }

            private static string RemoteHost(TProtocol prot)
            {
                var socket = (TSocket)((TBufferedTransport)prot.Transport).UnderlyingTransport;
                return ((IPEndPoint)socket.TcpClient.Client.RemoteEndPoint).Address.ToString();
            }

            /// <summary>Registers a call: reads its args, runs it and writes its result, a declared exception set on the result's field of its type.</summary>
            private void On<TA, TR>(string name, Action<TA, TR, TProtocol> body) where TA : TBase, new() where TR : TBase, new()
            {
                calls[name] = (seqid, iprot, oprot) =>
                {
                    var args = new TA();
                    args.Read(iprot);
                    iprot.ReadMessageEnd();
                    var result = new TR();
                    TBase reply = result;
                    var type = TMessageType.Reply;
                    try
                    {
                        lock (s.sync)
                            body(args, result, iprot);
                    }
                    catch (Exception ex)
                    {
                        var field = typeof(TR).GetProperties().FirstOrDefault(p => p.PropertyType == ex.GetType() && p.Name.StartsWith("E"));
                        if (field != null)
                            field.SetValue(result, ex);
                        else
                        {
                            type = TMessageType.Exception;
                            reply = null;
                            var x = new TApplicationException(TApplicationException.ExceptionType.InternalError, ex.Message);
                            oprot.WriteMessageBegin(new TMessage(name, type, seqid));
                            x.Write(oprot);
                        }
                    }
                    if (reply != null)
                    {
                        oprot.WriteMessageBegin(new TMessage(name, type, seqid));
                        reply.Write(oprot);
                    }
                    oprot.WriteMessageEnd();
                    oprot.Transport.Flush();
                };
            }

            public bool Process(TProtocol iprot, TProtocol oprot)
            {
                TMessage msg = iprot.ReadMessageBegin();
                if (!calls.TryGetValue(msg.Name, out Call call))
                {
                    TProtocolUtil.Skip(iprot, TType.Struct);
                    iprot.ReadMessageEnd();
                    var x = new TApplicationException(TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
                    oprot.WriteMessageBegin(new TMessage(msg.Name, TMessageType.Exception, msg.SeqID));
                    x.Write(oprot);
                    oprot.WriteMessageEnd();
                    oprot.Transport.Flush();
                    return true;
                }
                call(msg.SeqID, iprot, oprot);
                return true;
            }
        }
    }
}
