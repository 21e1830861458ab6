/*
 * Connects to a remote Thrift service over a TCP socket, using a 1024-byte buffered transport and
 * a binary protocol, and exposes projector discovery, activation and release as fixed sequences of
 * SetProperty calls keyed by PropID values. Connect must run before any other call, because it
 * installs the protocol that the inherited client methods use. When asked to, Connect first starts
 * a local Server with an EventChannelHandler and passes that server's port to the service, so that
 * property and function-module changes reach the registered callbacks. The nested allocator class
 * builds Thrift structs with default values by chaining reflection-based initializers that set
 * shared properties by name.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

using Thrift.Protocol;
using Thrift.Transport;

using sytavex.thrift;

using static SytaVex.ZlpClient.allocator;

namespace SytaVex
{
    /// <summary>
    /// Adds connection handling and higher-level projector commands on top of the inherited service
    /// calls such as SetProperty and GetProperty.
    /// </summary>
    public class ZlpClient : ServiceInterface.Client
    {
        /// <summary>
        /// Local callback server; Disconnect checks it for null to decide whether an event channel
        /// has to be torn down.
        /// </summary>
        private Server ZlpServer;
        /// <summary>
        /// Receives the pushed events; the two Set...Callback methods write their delegates into
        /// it.
        /// </summary>
        private EventChannelHandler evChannelHandler;
        /// <summary>
        /// Socket and buffered transport from the last Connect; Disconnect closes the transport,
        /// which wraps this socket.
        /// </summary>
        private Thrift.Transport.TSocket ZlpSocket;
        private TTransport PrimaryTransport;

        /// <summary>
        /// Passes null to the base as the protocol; iprot_ and oprot_ are only filled in by
        /// Connect.
        /// </summary>
        public ZlpClient() : base(null)
        {

        }
		
        /// <summary>
        /// useEventChannel defaults to true; any failure disconnects and rethrows a plain Exception
        /// whose message carries the original exception text, so callers cannot catch the specific
        /// Thrift or socket type.
        /// </summary>
        public void Connect(string host, int port, bool useEventChannel = true)
        {
            try
            {
                Thrift.Transport.TSocket Socket = new Thrift.Transport.TSocket(host, port);
                var transport = new TBufferedTransport(Socket, 1024);
                var protocol = new TBinaryProtocol(transport);

                // The callback server is started before the primary transport opens, so its port
                // is ready to register; the 500 ms sleep runs after Serve returns and before the
                // connection attempt.
                if (useEventChannel == true)
                {
                    evChannelHandler = new EventChannelHandler();
                    ZlpServer = new Server(evChannelHandler);
                    ZlpServer.Serve();
                    System.Threading.Thread.Sleep(500);
                }

                // The short 500 ms timeout covers opening the connection and registering the event
                // channel; it is raised to 50 000 ms afterwards for ordinary calls.
                Socket.Timeout = 500;

                // The same protocol object serves as both input and output for the inherited
                // client methods.
                iprot_ = protocol;
                oprot_ = protocol;
                ZlpSocket = Socket;
                PrimaryTransport = transport;

                transport.Open();

                // Registering the port is itself a remote call, which is why it follows
                // transport.Open().
                if (ZlpServer != null)
                {
                    ConnectClientEventChannel(ZlpServer.GetPortNumber());
                }

                Socket.Timeout = 50000;
            }
            catch (Exception ex)
            {
                // Releases whatever was set up before the failure, then rethrows.
                Disconnect();
                throw new Exception("" + Environment.NewLine + ex.ToString());
            }
        }

        /// <summary>
        /// The event channel is unregistered while the transport is still open, since
        /// DisconnectClientEventChannel is a remote call; only after that are the local server
        /// stopped and the transport closed.
        /// </summary>
        public void Disconnect()
        {
            if (ZlpServer != null)
            {
                DisconnectClientEventChannel();
                ZlpServer.Stop();
            }
            PrimaryTransport.Close();
        }

        /// <summary>
        /// Scans an address list rather than a range; the default empty string is passed unchanged
        /// to the CommandIPv4 property.
        /// </summary>
        public List<string> ScanProjectors(string addresses = "")
        {
            return GetProjectors(true, addresses, false);
        }

        /// <summary>
        /// Joins the bounds with a hyphen, so bounds A and B become "A-B", and flags the scan as a
        /// range.
        /// </summary>
        public List<string> ScanProjectorRange(string addressMin, string addressMax)
        {
            string addressRange = addressMin + "-" + addressMax;
            return GetProjectors(true, addressRange, true);
        }

        /// <summary>
        /// With scan false this only reads the current list; with scan true it first sets scan
        /// mode, scan type (FalseCommand for a list, TrueCommand for a range), the address string
        /// and then CommandActivate, in that order.
        /// </summary>
        public List<string> GetProjectors(bool scan = false, string scanAddresses = "", bool isRange = false)
        {
            if (scan == true)
            {
                SetProperty(PropID.CommandSetScanMode, PropID.TrueCommand);
                SetProperty(PropID.CommandSetScanType, isRange == false ? PropID.FalseCommand : PropID.TrueCommand);
                SetProperty(PropID.CommandIPv4, scanAddresses);
                SetProperty(PropID.CommandActivate, PropID.TrueCommand);
            }

            // Stays empty if the read throws TApplicationException, so that case returns an empty
            // list; any other exception propagates.
            string ConnectedProjectors = "";
            try
            {
                ConnectedProjectors = GetProperty(PropID.CommandGetProjectorList);
            }
            catch (Thrift.TApplicationException)
            {
                Console.WriteLine("Failed getting projectors: ");
            }
            // The reply is split on spaces with empty entries dropped, so "S1  S2 " yields two
            // items and an empty reply yields none.
            return new List<string>(ConnectedProjectors.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Selects the projector by serial, then connects and initializes it; the coordinate system
        /// list is fetched last and its result is discarded.
        /// </summary>
        public void ActivateProjector(string projectorSerial)
        {
            SetProperty(PropID.CommandSelectPeripheral, projectorSerial);
            SetProperty(PropID.CommandNetworkConnect, PropID.TrueCommand);
            SetProperty(PropID.CommandInitializeDevice, PropID.TrueCommand);

            GetCoordinatesystemList();
        }

        /// <summary>
        /// The selection must come first, because the release action is then set and triggered on
        /// whichever projector is selected.
        /// </summary>
        public void DeactivateProjector(string projectorSerial)
        {
            SetProperty(PropID.CommandSelectPeripheral, projectorSerial);
            SetProperty(PropID.CommandSetSelectedProjectorAction, PropID.ProjectorRelease);
            SetProperty(PropID.ActionDoActionOnSelectedProjector, PropID.TrueCommand);
        }


        /// <summary>
        /// Works only after Connect has run with useEventChannel true, since that is what creates
        /// evChannelHandler; the same holds for the callback setter below.
        /// </summary>
        public void SetPropertyChangedCallback(EventChannelHandler.PropertyChangedDelegate callback)
        {
            evChannelHandler.PropertyChangedCallback = callback;
        }

        public void SetFunctionModuleStateChangedCallback(EventChannelHandler.FunctionModuleStateChangedDelegate callback)
        {
            evChannelHandler.FunctionModuleChangedCallback = callback;
        }

        /// <summary>
        /// Imported with using static at the top of the file, so its factories can be called
        /// unqualified, as Matrix4x4() is inside this class.
        /// </summary>
        public static class allocator
        {
            /// <summary>
            /// Sets properties by name through reflection, so T must expose public settable Name
            /// and Activated properties of matching types; if a property is missing, GetProperty
            /// returns null and the call throws.
            /// </summary>
            public static void initializeGeoTreeElement<T>(ref T geoelem)
            {
                typeof(T).GetProperty("Name").SetValue(geoelem, "");
                typeof(T).GetProperty("Activated").SetValue(geoelem, false);
            }

            /// <summary>
            /// Each initializer runs the one below it first, so Element3d-like types get Name and
            /// Activated and then an identity LocalWorldTransform.
            /// </summary>
            public static void initializeElement3d<T>(ref T elem3d)
            {
                initializeGeoTreeElement<T>(ref elem3d);
                typeof(T).GetProperty("LocalWorldTransform").SetValue(elem3d, Matrix4x4());
            }

            public static void initializeProjectionElement<T>(ref T projElem)
            {
                initializeElement3d<T>(ref projElem);
                // The cast matters: reflection SetValue does not convert an int to Int16, so a
                // plain 0 would throw for a short property.
                typeof(T).GetProperty("SpeedClassId").SetValue(projElem, (Int16)0);
                typeof(T).GetProperty("RequiredTracePointIDs").SetValue(projElem, new List<string>());
                typeof(T).GetProperty("RequiredClipVolIDs").SetValue(projElem, new List<string>());
            }

            /// <summary>
            /// Builds the identity matrix as four row lists of four doubles.
            /// </summary>
            public static Matrix4x4 Matrix4x4()
            {
                Matrix4x4 Mat4x4 = new Matrix4x4() { Data = new List<List<double>>() };
                Mat4x4.Data.Add(new List<double>() {1, 0, 0, 0});
                Mat4x4.Data.Add(new List<double>() {0, 1, 0, 0});
                Mat4x4.Data.Add(new List<double>() {0, 0, 1, 0});
                Mat4x4.Data.Add(new List<double>() {0, 0, 0, 1});
                return Mat4x4;
            }

            public static GeoTreeElement GeoTreeElement(string name = "")
            {
                GeoTreeElement elem = new GeoTreeElement();
                initializeGeoTreeElement(ref elem);
                // Name is assigned after initialization because the initializer resets it to the
                // empty string; the other factories follow the same order.
                elem.Name = name;
                return elem;
            }

            public static Element3d Element3d(string name = "")
            {
                Element3d elem = new Element3d();
                initializeElement3d(ref elem);
                elem.Name = name;
                return elem;
            }

            public static ProjectionElement ProjectionElement(string name = "")
            {
                ProjectionElement elem = new ProjectionElement();
                initializeProjectionElement(ref elem);
                elem.Name = name;
                return elem;
            }

            public static Polyline Polyline(string name = "")
            {
                Polyline line = new Polyline();
                initializeProjectionElement(ref line);
                line.Name = name;
                line.PolylineList = new List<List<Vector3D>>();
                return line;
            }

            /// <summary>
            /// Sets its fields directly instead of using the reflection initializers; positions
            /// start at the origin and the cross size at 10 by 10.
            /// </summary>
            public static Referencepoint Referencepoint(string name = "")
            {
                Referencepoint refpoint = new Referencepoint();
                refpoint.Name = name;
                refpoint.Activated = false;
                refpoint.RefPoint = Vector3D(0, 0, 0);
                refpoint.TracePoint = Vector2D(0, 0);
                refpoint.CrossSize = Vector2D(10, 10);
                refpoint.Distance = 0;
                return refpoint;
            }

            /// <summary>
            /// The field transform starts as identity, and the point list, projector ID and
            /// coordinate system start empty.
            /// </summary>
            public static Referenceobject Referenceobject(string name = "")
            {
                Referenceobject refobj = new Referenceobject();
                refobj.Name = name;
                refobj.Activated = false;
                refobj.FieldTransMat = Matrix4x4();
                refobj.RefPointList = new List<Referencepoint>();
                refobj.ProjectorID = "";
                refobj.CoordinateSystem = "";
                return refobj;
            }

            /// <summary>
            /// The center lies in the z = 0 plane at (x, y), so with the defaults this is a
            /// radius-1 circle at the origin.
            /// </summary>
            public static CircleSegment CircleSegment(string name = "", double x = 0, double y = 0, double r = 1)
            {
                CircleSegment seg = new CircleSegment();
                initializeProjectionElement(ref seg);
                seg.Name = name;
                seg.Center = Vector3D(x, y, 0);
                seg.Radius = r;
                return seg;
            }

            /// <summary>
            /// Same layout as CircleSegment, with width and height both defaulting to 1.
            /// </summary>
            public static OvalSegment OvalSegment(string name = "", double x = 0, double y = 0, double w = 1, double h = 1)
            {
                OvalSegment seg = new OvalSegment();
                initializeProjectionElement(ref seg);
                seg.Name = name;
                seg.Center = Vector3D(x, y, 0);
                seg.Width = w;
                seg.Height = h;
                return seg;
            }

            /// <summary>
            /// Font is left as an empty string, and the position lies on z = 0.
            /// </summary>
            public static TextElement TextElement(string name = "", double x = 0, double y = 0, string text = "", double height = 1)
            {
                TextElement elem = new TextElement();
                initializeProjectionElement(ref elem);
                elem.Name = name;
                elem.Position = Vector3D(x, y, 0);
                elem.Text = text;
                elem.Font = "";
                elem.Height = height;
                return elem;
            }

            public static Vector3D Vector3D(double x = 0, double y = 0, double z = 0)
            {
                return new Vector3D(x, y, z);
            }

            public static Vector2D Vector2D(double x = 0, double y = 0)
            {
                return new Vector2D(x, y);
            }

            /// <summary>
            /// Only Name is set; unlike most factories here, no initializer runs.
            /// </summary>
            public static GeoTreeGroup GeoTreeGroup(string name = "")
            {
                return new GeoTreeGroup() { Name = name };
            }

            public static Group3d Group3d(string name = "")
            {
                Group3d group3d = new Group3d();
                initializeElement3d(ref group3d);
                group3d.Name = name;
                return group3d;
            }

            /// <summary>
            /// ProjectorMap starts as an empty dictionary.
            /// </summary>
            public static ClipGroup ClipGroup(string name = "")
            {
                return new ClipGroup() {Name = name, ProjectorMap = new Dictionary<string, bool>() };
            }
        }
    }
}
