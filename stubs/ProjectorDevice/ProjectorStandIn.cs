// Stand-in for the laser projector device (the device is not rebuilt). It answers the raw UDP protocol that
// DravoVia.Laser.ProjectorUtils speaks, on a local address (127.0.0.1 by default), and records what it was sent.
// Commands arrive on port 8505 as {address, command, ...}; further chunks of a long data packet arrive on 8504; the
// handshake goes to 8513. It answers its bus address (129 by default, in the 129-156 that a bus scan probes) and 128,
// the address ProjectorUtils sends to until a bus scan has given one. Replies go back to the sender: ping (2), stop (0)
// and status (3) get the status 23 00 00, a bus scan probe (1) gets ACK 6 and that status, info (16) gets 20 bytes
// (big-endian firmware, a spare word, three temperatures, a spare byte, an 8-character serial, padding), data (48)
// gets ACK 6 once the whole packet is in and its checksum is right, else NAK 21. A target capture (34: big-endian X, Y
// and search size) gets ACK 6 and the status 23 00 0A; the next status poll (3) gets the status and then the capture's
// outcome: 13 and the big-endian X and Y of the nearest target within the search size in both axes, or 25 if none.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace ProjectorDevice
{
    public sealed class ProjectorStandIn : IDisposable
    {
        public const int CommandPort = 8505;
        public const int DataPort = 8504;
        public const int HandShakePort = 8513;

        private const byte Ack = 6;
        private const byte Nak = 21;
        private const byte DefaultAddress = 128;
        private static readonly byte[] Status = { 23, 0, 0 };
        private static readonly byte[] Capturing = { 23, 0, 10 };

        private readonly object sync = new object();
        private readonly List<UdpClient> sockets = new List<UdpClient>();
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private readonly List<byte[]> received = new List<byte[]>();
        private readonly List<ProjectorFrame> frames = new List<ProjectorFrame>();
        private List<byte> pending;
        private int pendingLength;
        private byte[] capture;

        public byte Address { get; set; } = 129;
        public short FirmwareVersion { get; set; } = 412;
        public byte DeviceTemp { get; set; } = 31;
        public byte LaserTemp { get; set; } = 25;
        public byte PeltierCoolerTemp { get; set; } = 18;
        public string SerialNumber { get; set; } = "ZL000001";
        public bool Projecting { get; private set; }

        /// <summary>The reflective targets in the projector's field, in its own units.</summary>
        public List<(short X, short Y)> Targets { get; } = new List<(short X, short Y)>();

        public ProjectorStandIn(string ip = "127.0.0.1")
        {
            IPAddress address = IPAddress.Parse(ip);
            foreach (int port in new[] { CommandPort, DataPort, HandShakePort })
            {
                UdpClient socket = new UdpClient(new IPEndPoint(address, port));
                sockets.Add(socket);
                Task.Run(() => Listen(socket, port));
            }
        }

        /// <summary>Every datagram received, in order.</summary>
        public List<byte[]> Received { get { lock (sync) return received.ToList(); } }

        /// <summary>Every complete data packet (command 48), in order.</summary>
        public List<ProjectorFrame> Frames { get { lock (sync) return frames.ToList(); } }

        private async Task Listen(UdpClient socket, int port)
        {
            while (!stop.IsCancellationRequested)
            {
                UdpReceiveResult result;
                try
                {
                    result = await socket.ReceiveAsync(stop.Token);
                }
                catch (OperationCanceledException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { continue; }

                byte[][] replies;
                lock (sync)
                {
                    received.Add(result.Buffer);
                    replies = Answer(result.Buffer, port);
                }
                foreach (byte[] reply in replies ?? new byte[0][])
                {
                    try { socket.Send(reply, reply.Length, result.RemoteEndPoint); }
                    catch (SocketException) { }
                }
            }
        }

        private byte[][] Answer(byte[] packet, int port)
        {
            if (port == HandShakePort)
                return null;
            if (port == DataPort)
            {
                if (pending == null) return new[] { new[] { Nak } };
                return new[] { AddData(packet) };
            }
            if (packet.Length < 2 || (packet[0] != Address && packet[0] != DefaultAddress)) return null;

            switch (packet[1])
            {
                case 0:
                    Projecting = false;
                    return new[] { Status };
                case 1:
                    return new[] { new[] { Ack }, Status };
                case 2:
                    return new[] { Status };
                case 3:
                    byte[] outcome = capture;
                    capture = null;
                    return outcome == null ? new[] { Status } : new[] { Status, outcome };
                case 16:
                    return new[] { Info() };
                case 34:
                    if (packet.Length < 8) return new[] { new[] { Nak } };
                    capture = Capture((short)(packet[2] << 8 | packet[3]), (short)(packet[4] << 8 | packet[5]), packet[6] << 8 | packet[7]);
                    return new[] { new[] { Ack }, Capturing };
                case 48:
                    if (packet.Length < 9) return new[] { new[] { Nak } };
                    pending = new List<byte>();
                    pendingLength = (packet[2] << 8 | packet[3]) + 4;
                    return new[] { AddData(packet) };
                default:
                    return null;
            }
        }

        private byte[] Capture(short x, short y, int size)
        {
            var inReach = Targets.Where(t => Math.Abs(t.X - x) <= size && Math.Abs(t.Y - y) <= size);
            if (!inReach.Any()) return new byte[] { 25, 0, 0, 0, 0, 0, 0 };
            var found = inReach.OrderBy(t => Math.Pow(t.X - x, 2) + Math.Pow(t.Y - y, 2)).First();
            return new byte[] { 13, (byte)(found.X >> 8), (byte)found.X, (byte)(found.Y >> 8), (byte)found.Y, 0, 0 };
        }

        private byte[] AddData(byte[] chunk)
        {
            pending.AddRange(chunk);
            if (pending.Count < pendingLength) return new[] { Ack };

            byte[] packet = pending.ToArray();
            pending = null;
            ProjectorFrame frame = new ProjectorFrame(packet);
            frames.Add(frame);
            bool good = packet.Length == pendingLength && frame.ChecksumOk;
            if (good) Projecting = true;
            return new[] { good ? Ack : Nak };
        }

        private byte[] Info()
        {
            byte[] info = new byte[20];
            info[0] = (byte)(FirmwareVersion >> 8);
            info[1] = (byte)FirmwareVersion;
            info[4] = DeviceTemp;
            info[5] = LaserTemp;
            info[6] = PeltierCoolerTemp;
            byte[] serial = Encoding.ASCII.GetBytes(SerialNumber.PadRight(8).Substring(0, 8));
            Array.Copy(serial, 0, info, 8, 8);
            return info;
        }

        public void Dispose()
        {
            stop.Cancel();
            foreach (UdpClient socket in sockets) socket.Dispose();
        }
    }

    /// <summary>
    /// A data packet as the projector reads it: a nine-byte header (address, 48, big-endian length less four,
    /// big-endian speed, flags, a zero, the checksum), six bytes a point (a marker, big-endian X, the laser byte,
    /// big-endian Y) and a trailing zero. The bytes from index 4 on sum to 0 modulo 256.
    /// </summary>
    public sealed class ProjectorFrame
    {
        public bool ChecksumOk { get; }
        public List<ProjectorPoint> Points { get; } = new List<ProjectorPoint>();

        public ProjectorFrame(byte[] packet)
        {
            ChecksumOk = packet.Skip(4).Sum(b => b) % 256 == 0;
            for (int i = 9; i + 6 <= packet.Length; i += 6)
            {
                short x = (short)(packet[i + 1] << 8 | packet[i + 2]);
                short y = (short)(packet[i + 4] << 8 | packet[i + 5]);
                Points.Add(new ProjectorPoint(x, y, packet[i + 3] != 0));
            }
        }
    }

    public readonly record struct ProjectorPoint(short X, short Y, bool LaserOn);
}
