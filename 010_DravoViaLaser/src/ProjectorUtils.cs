/*
 * Sends commands to laser projectors over UDP and turns line geometry into projector drawing
 * packets. Ping, stop, info, capture and bus scan each send a short datagram whose first byte is a
 * projector address (usually the static ProjAddress), then read replies on local port 8500 until a
 * match or a receive timeout. Drawing runs through ProjectShape: optional CondenseLines and
 * ShortestPath, calibration, offset and bounds clamping, optional SubdivideLines easing, then
 * StartPacket, AddPointToPacket, EndPacket and GenCheckSum before SendData splits anything over
 * 1450 bytes into several datagrams. Multi-byte fields go out high byte first by swapping
 * BitConverter bytes, which assumes a little-endian host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using DravoVia.Geometry;
using Vector3 = System.Numerics.Vector3;
using static DravoVia.Geometry.GeomUtils;
using System.Linq;
using System.Threading;

namespace DravoVia.Laser
{
    /// <summary>
    /// Holds no per-instance state; the address byte in ProjAddress is shared by every command
    /// built after SetProjectorID changes it, and most receiving methods bind local port 8500 for
    /// the whole call, so those calls have to run one at a time.
    /// </summary>
    public static class ProjectorUtils
    {
        /// <summary>
        /// Fire-and-forget text send: binds a fresh socket to local port sendPort, sends one
        /// datagram and reads no reply.
        /// </summary>
        public static void Send(string message, string ip, int sendPort, int destPort)
        {
            {
                using UdpClient s = new(sendPort);


                // Each character becomes one byte, so "AB" is sent as 0x41 0x42.
                var sendByte = StringToByteArray(message);
                s.Send(sendByte, sendByte.Length, ip, destPort);
                // The 10 ms pause happens while the socket is still open, so each call takes at
                // least 10 ms before the port is released.
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Same as the text overload but sends the bytes unchanged; no reply is read.
        /// </summary>
        public static void Send(byte[] data, string ip, int sendPort, int destPort)
        {
            {
                using UdpClient s = new(sendPort);


                s.Send(data, data.Length, ip, destPort);
                Thread.Sleep(10);
            }
        }
        /// <summary>
        /// Sends a payload and collects replies, splitting anything longer than 1450 bytes into
        /// consecutive datagrams.
        /// </summary>
        public static ProjectorResponse SendData(string ip, byte[] data, int timeout = 1000)
        {
            // A payload of exactly 1450 bytes still takes the single-datagram path; 1451 bytes
            // becomes chunks of 1450 and 1.
            if (data.Length <= 1450)
            {
                // The single-datagram path returns on the first nonempty reply, or with Success
                // false after a 1000 ms receive timeout.
                return SendData(ip, data, false, -1, 1000);
            }
            else
            {

                List<byte[]> packets = new();

                List<byte> packet = new();

                foreach (byte b in data)
                {

                    // A chunk is closed only when the next byte arrives, so 3000 bytes give chunks
                    // of 1450, 1450 and 100, and no chunk is ever empty.
                    if (packet.Count == 1450)
                    {
                        packets.Add(packet.ToArray());
                        packet = new();
                        packet.Add(b);
                    }
                    else
                    {
                        packet.Add(b);
                    }
                }
                // Adds the last, possibly short, chunk; it always holds at least one byte because
                // data has more than 1450 bytes here.
                packets.Add(packet.ToArray());

                var compiledResponse = new ProjectorResponse();

                bool firstPacket = true;

                foreach (var packet2 in packets)
                {
                    // The first chunk goes to port 8505 and every later one to 8504; each call
                    // returns after its first nonempty reply or after timeout ms.
                    var response = SendData(ip, packet2, false, 1, timeout, firstPacket ? 8505 : 8504);
                    firstPacket = false;
                    // The combined result counts as successful if any chunk got a reply, and
                    // replies are appended in chunk order.
                    if (response.Success)
                    {
                        compiledResponse.Success = true;
                        compiledResponse.Data.AddRange(response.Data);
                    }
                }

                return compiledResponse;
            }

        }
        /// <summary>
        /// Core request/response helper: sends data to ip:port from local port 8500 and gathers
        /// reply datagrams into a ProjectorResponse.
        /// </summary>
        public static ProjectorResponse SendData(string ip, byte[] data, bool waitForAllData, int expectedPackets, int timeout = 1000, int port = 8505)
        {
            // Binding local port 8500 means a second overlapping call that binds 8500 fails with a
            // SocketException while this socket is open.
            using (UdpClient s = new(8500))
            {
                // Applies to each Receive separately, so the total wait can be several timeouts
                // when replies keep arriving.
                s.Client.ReceiveTimeout = timeout;

                ProjectorResponse response = new();


                // The request goes out before any receive, so replies that arrive before Receive
                // is called wait in the socket buffer.
                s.Send(data, data.Length, ip, port);

                int packets = 0;
                while (true)
                {
                    try
                    {
                        IPEndPoint? from = null;

                        // Blocks for at most timeout ms and throws when nothing arrives, which
                        // ends the loop through the catch below.
                        byte[] replyData = s.Receive(ref from);

                        // Zero-length datagrams are skipped and do not count towards
                        // expectedPackets.
                        if (replyData.Length != 0)
                        {
                            response.Success = true;
                            response.Data.Add(replyData);
                            packets++;
                            // With waitForAllData false the first reply ends the call; with it
                            // true the call ends after expectedPackets replies, and a count that
                            // can never be reached, such as -1, makes it wait until a timeout.
                            if (!waitForAllData) return response; else if (packets == expectedPackets) return response;
                        }
                    }
                    catch
                    {
                        // Any exception, timeout included, returns whatever replies were gathered;
                        // with none, Success stays false.
                        return response;
                    }
                }
            }
        }

        #region Helpers
        /// <summary>
        /// Converts each character to an int and writes only the first byte of its BitConverter
        /// form, the low byte on a little-endian host, so characters above 255 keep only their low
        /// 8 bits.
        /// </summary>
        private static byte[] StringToByteArray(string s)
        {
            var chars = s.ToArray();
            MemoryStream ms = new MemoryStream();
            foreach (var c in chars)
            {
                int ascii = Convert.ToInt16(c);
                ms.Write(BitConverter.GetBytes(ascii), 0, 1);
            }
            return ms.ToArray();
        }
        #endregion

        /// <summary>
        /// Returns true once a 3-byte reply beginning 23, 0 arrives after sending {ProjAddress, 2};
        /// any other reply is ignored and waiting resumes.
        /// </summary>
        public static bool PingProjector(string ip)
        {


            using (UdpClient s = new(8500))
            {
                s.Client.ReceiveTimeout = 1000;


                // Two-byte command: the projector address followed by command byte 2.
                byte[] msg = new byte[2] { ProjAddress, 2 };

                s.Send(msg, msg.Length, ip, 8505);
                while (true)
                {
                    try
                    {
                        IPEndPoint? from = null;

                        byte[] data = s.Receive(ref from);


                        // Only the first two bytes are checked; the third byte may be anything.
                        if (data.Length == 3)
                        {
                            if (data[0] == 23 && data[1] == 0)
                            {
                                return true;

                            }
                        }
                    }
                    catch
                    {
                        // A 1000 ms gap between replies ends the wait with false, so a steady
                        // stream of non-matching replies keeps the method waiting.
                        break;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Sends {ProjAddress, 0} and accepts the same 3-byte reply pattern as PingProjector.
        /// </summary>
        public static bool StopProjector(string ip)
        {

            using (UdpClient s = new UdpClient(8500))
            {
                s.Client.ReceiveTimeout = 1000;


                byte[] msg = new byte[2] { ProjAddress, 0 };

                s.Send(msg, msg.Length, ip, 8505);
                while (true)
                {
                    try
                    {
                        IPEndPoint? from = null;

                        byte[] data = s.Receive(ref from);


                        if (data.Length == 3)
                        {
                            if (data[0] == 23 && data[1] == 0)
                            {
                                return true;

                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A receive timeout or socket error ends the wait and the method returns
                        // false.
                        break;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Two-step capture: sends a 10-byte capture command, then polls with command 3 until a
        /// 7-byte result reply arrives or 60 polls pass.
        /// </summary>
        public static ProjectorCaptureResult CaptureTarget(string ip, double distance, int coordX, int coordY, bool multiCapture = false)
        {
            // Only distances listed in DistanceConverter give their own unit; any other value gets
            // the default.
            int distanceUnit = DistanceConverter(distance);

            byte[] data = new byte[10];
            data[0] = ProjAddress;
            data[1] = 34;
            // Only the low 16 bits of each coordinate are sent, high byte first: coordX 1000
            // (0x03E8) becomes data[2] = 0x03, data[3] = 0xE8, and -1 becomes 0xFF 0xFF.
            byte[] bCoordX = BitConverter.GetBytes(coordX);
            byte[] bCoordY = BitConverter.GetBytes(coordY);
            data[2] = bCoordX[1];
            data[3] = bCoordX[0];
            data[4] = bCoordY[1];
            data[5] = bCoordY[0];
            byte[] distance_unit = BitConverter.GetBytes(distanceUnit);
            data[6] = distance_unit[1];
            data[7] = distance_unit[0];
            data[8] = 0b00001111;
            data[9] = 0;

            var returnVal = new ProjectorCaptureResult();
            // Waits for up to two replies, with 100 ms allowed for each Receive.
            var captureReply = SendData(ip, data, true, 2, 100);
            if (captureReply.Success)
            {

                bool statReceived = false;
                bool ackReceived = false;
                // The command counts as accepted only when both the 3-byte reply 23, 0, 10 and the
                // 1-byte reply 6 are among the replies, in any order.
                foreach (var resp in captureReply.Data)
                {
                    if (resp.Length == 3)
                    {
                        if (resp[0] == 23 && resp[1] == 0 && resp[2] == 10)
                        {
                            statReceived = true;
                        }
                    }
                    if (resp.Length == 1)
                    {
                        if (resp[0] == 6)
                        {
                            ackReceived = true;
                        }
                    }
                }

                if (statReceived && ackReceived)//if we get 23 00 0A and 06 we're good
                {
                    // Each poll waits up to about 200 ms for two replies plus a 25 ms pause, so an
                    // unanswered capture can take roughly 13 seconds before returning with Success
                    // false.
                    for (int i = 0; i < 60; i++)
                    {
                        var packet = SendData(ip, new byte[] { ProjAddress, 3 }, true, 2, 100);
                        if (packet.Success)
                        {

                            foreach (var response in packet.Data)
                            {
                                // Only 7-byte replies are read; the first byte picks the result
                                // and the next four hold X and Y.
                                if (response.Length == 7)
                                {
                                    if (response[0] == 13)
                                    {
                                        returnVal.Success = true;
                                        returnVal.CaptureSuccess = true;
                                        using (MemoryStream ms = new MemoryStream(response))
                                        {
                                            using (BinaryReader b = new BinaryReader(ms))
                                            {
                                                // Skips the type byte and reads two high-byte-first
                                                // 16-bit values, so bytes 13, 0x01, 0x2C, 0xFF, 0x38
                                                // give x = 300 and y = -200.
                                                b.BaseStream.Position = 1;
                                                var x = b.ReadShort();
                                                var y = b.ReadShort();

                                                returnVal.Location = new XcVector3(x, y, 0);

                                            }
                                        }

                                        // In multi-capture mode sends the literal pair (128 + 2,
                                        // 0), which does not use ProjAddress, and waits for one
                                        // reply.
                                        if (multiCapture)
                                        {
                                            SendData(ip, new byte[] { (128 + 2), 0 }, true, 1);
                                        }

                                        return returnVal;

                                    }
                                    else if (response[0] == 25)
                                    {
                                        // Reply type 25 ends the capture at once with the exchange
                                        // marked successful but CaptureSuccess false.
                                        returnVal.Success = true;
                                        returnVal.CaptureSuccess = false;
                                        return returnVal;
                                    }
                                    // Any other 7-byte reply ends this poll's scan, and polling
                                    // continues after the pause.
                                    break;
                                }
                            }
                        }
                        // The pause runs after every poll that did not return, whether or not a
                        // reply came.
                        Thread.Sleep(25);
                    }
                }
            }
            // Reached when the command was not accepted or no result arrived in 60 polls; Success
            // and CaptureSuccess then keep their defaults from ProjectorCaptureResult.
            return returnVal;
        }

        /// <summary>
        /// Sends a fixed 6-byte datagram from local port 8585 to port 8513 and returns without
        /// reading a reply.
        /// </summary>
        public static void HandShake(string ip)
        {

            using (UdpClient s = new(8585))
            {
                s.Client.ReceiveTimeout = 1;


                byte[] msg = { 7, 0, 0, 0, 0, 20 };

                s.Send(msg, msg.Length, ip, 8513);
            }
        }

        /// <summary>
        /// Probes addresses 129 to 156 with command 1 and returns those that answered with exactly
        /// two replies.
        /// </summary>
        public static List<byte> BusScan(string ip, int timeout)
        {
            List<byte> bus = new();

            for (int i = 0; i < 28; i++)
            {
                // i runs 0..27, so the addresses are 129..156; 128, the default ProjAddress, is
                // not probed.
                int address = 128 + 1 + i;




                byte[] data = { (byte)address, 1 };

                // An empty bus costs about 28 × timeout ms, since each probe's first Receive times
                // out.
                var packet = SendData(ip, data, true, 2, timeout);

                // One reply, or none, leaves the address out.
                if (packet.Success && packet.Data.Count == 2)
                {
                    bus.Add((byte)address);
                }
            }


            return bus;
        }

        /// <summary>
        /// Asks for device information with command 16 and decodes the first 20-byte reply; returns
        /// null if none arrives within a 1000 ms receive timeout.
        /// </summary>
        public static ProjectorInfo GetProjectorInfo(string ip)
        {

            using (UdpClient s = new())
            {
                s.Client.ReceiveTimeout = 1000;
                // Set before Bind so the socket can share local port 8500 with another socket that
                // allows address reuse.
                s.Client.ExclusiveAddressUse = false;


                s.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, true);




                // The parsed address is discarded; a malformed ip throws FormatException here,
                // before anything is bound or sent.
                IPAddress.Parse(ip);
                // Binds port 8500 on every local interface; the constructor above creates the
                // socket without binding it.
                IPEndPoint ep = new(0, 8500);


                s.Client.Bind(ep);

                byte[] msg = { ProjAddress, 16 };

                s.Send(msg, msg.Length, ip, 8505);
                while (true)
                {
                    try
                    {
                        IPEndPoint? from = null;

                        byte[] data = s.Receive(ref from);


                        // Replies of any other length are ignored and waiting resumes.
                        if (data.Length == 20)
                        {
                            ProjectorInfo result = new();

                            using MemoryStream ms = new(data);
                            using BinaryReader b = new(ms);
                            // Layout: bytes 0-1 firmware (high byte first, shown as a decimal
                            // string, so 0x01 0x02 gives "258"), 2-3 skipped, 4 device, 5 laser
                            // and 6 cooler temperatures, 7 skipped, 8 onward serial number.
                            result.FirmwareVersion = b.ReadShort().ToString();
                            b.ReadShort();
                            result.DeviceTemp = b.ReadByte();
                            result.LaserTemp = b.ReadByte();
                            result.PeltierCoolerTemp = b.ReadByte();
                            b.ReadByte();
                            // BinaryReader decodes with UTF-8 by default, so 8 ASCII characters
                            // take bytes 8-15 and the last four bytes stay unread.
                            char[] serial = b.ReadChars(8);
                            result.SerialNumber = new string(serial);
                            return result;
                        }
                    }
                    catch (Exception e)
                    {
                        break;
                    }
                }
            }

            // Reached after a receive timeout or socket error.
            return null;
        }

        /// <summary>
        /// Reads two bytes as a high-byte-first short; bytes 0x01, 0x02 are reversed to 0x02, 0x01,
        /// which BitConverter reads as 258 on a little-endian host.
        /// </summary>
        private static short ReadShort(this BinaryReader b)
        {
            byte[] bytes = b.ReadBytes(2);
            Array.Reverse(bytes);
            return BitConverter.ToInt16(bytes, 0);
        }

        /// <summary>
        /// Reads a text file of drawing points, one per line as a type letter followed by "x,y" (M
        /// or P), packs them into a command-48 packet with a checksum and sends it.
        /// </summary>
        public static void ProjectFile(string filename, string ip)
        {

            string[] lines;
            try
            {
                // Any read error is logged and the method returns without sending.
                lines = File.ReadAllLines(filename);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                return;
            }

            // Nine header bytes, six bytes per line and one trailing zero byte: 3 lines make 28
            // bytes.
            byte[] send = new byte[lines.Length * 6 + 10];

            send[0] = ProjAddress;
            send[1] = 48;
            // Length field excludes the first four bytes: 28 - 4 = 24, written high byte first
            // into bytes 2-3.
            var packetLength = BitConverter.GetBytes((short)(send.Length - 4));
            send[2] = packetLength[1];
            send[3] = packetLength[0];

            // Second header field is the same length scaled by 0.43 and rounded: 24 × 0.43 = 10.32
            // gives 10.
            packetLength = BitConverter.GetBytes((short)Math.Round((short)(send.Length - 4) * 0.43));

            send[4] = packetLength[1];
            send[5] = packetLength[0];
            send[6] = 0b01010101;
            send[7] = 0;
            send[8] = 0; //Check sum;

            // Write position for the next 6-byte point record, starting right after the header.
            int head = 9;
            byte[] lastpoint = new byte[6];
            foreach (var line in lines)
            {
                // An empty line throws here, and a line starting with anything but M or P ends the
                // method without sending.
                char type = line[0];

                bool isMove = false;

                if (type == 'M')
                {
                    send[head] = 0;
                    lastpoint[0] = 0;
                    isMove = true;
                }
                else if (type == 'P')
                {
                    send[head] = 255;
                    lastpoint[0] = 255;
                }
                else return;

                // Text after the letter must be two comma-separated integers; anything else makes
                // int.Parse throw.
                string[] coords = line.Substring(1).Split(',');

                var coordX = BitConverter.GetBytes(int.Parse(coords[0]));
                var coordY = BitConverter.GetBytes(int.Parse(coords[1]));

                // Record layout: type byte, X high, X low, flag byte, Y high, Y low, with only the
                // low 16 bits of each coordinate kept.
                send[head + 1] = coordX[1];
                send[head + 2] = coordX[0];
                // Move records get flag 0 and point records 0b00011111, the same values
                // AddPointToPacket uses for off and on.
                if (isMove) send[head + 3] = 0; else send[head + 3] = 0b00011111;
                send[head + 4] = coordY[1];
                send[head + 5] = coordY[0];

                lastpoint[1] = coordX[1];
                lastpoint[2] = coordX[0];
                lastpoint[3] = 0b00011111;
                lastpoint[4] = coordY[1];
                lastpoint[5] = coordY[0];

                head += 6;
            }
            // Runs after every field is written, because the checksum covers all bytes from index
            // 4 onward.
            GenCheckSum(send);

            // Packets over 1450 bytes go out in chunks through the splitting overload.
            SendData(ip, send);

        }
        /// <summary>
        /// Draws segments given as consecutive point pairs: optional reordering, a point count,
        /// calibration, offset and bounds clamping, a speed value from path length, then a drawing
        /// packet of laser-on and laser-off points sent to ip.
        /// </summary>
        public static void ProjectShape(XcLines lines, string ip, int xOffset, int yOffset, bool subdivide, Calibration? calib, float speedMultiplier = 1f)
        {

            // Merges duplicate, overlapping and collinear segments, then orders them nearest-first
            // so connected segments follow each other.
            if (subdivide)
            {
                lines = CondenseLines(lines);
                lines = ShortestPath(lines);
            }
            // Counts path points from how segments connect: one for the start, one more per
            // segment touching the previous segment and two per jump, so a chain of three segments
            // gives 3 and two separate segments also give 3.
            int pointCount = 1;
            XcLine? lastLine = null;
            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                // A trailing unpaired point is left out here and by every later pair loop.
                XcLine line = new XcLine(lines.Points[i - 1], lines.Points[i]);
                if (lastLine is not null)
                {
                    //is this line's endpoint connected to the last line's endpoint? If not then continue the current segment of connected lines and break at next iteration
                    if (!VectorEquals(line.StartPoint, lastLine.StartPoint)
                        && !VectorEquals(line.StartPoint, lastLine.EndPoint)
                        && !VectorEquals(line.EndPoint, lastLine.StartPoint)
                        && !VectorEquals(line.EndPoint, lastLine.EndPoint)
                        ) pointCount += 2; else pointCount += 1;//a new point is added for each connection discontinuity
                }
                lastLine = line;
            }

            //calibrate the coordinates
            if (calib != null)
            {
                // Each point is mapped through calib.FindPoint in order, so pairs stay aligned.
                XcLines temp = new();
                foreach (var point in lines.Points)
                {
                    temp.Points.Add(calib.FindPoint(point));
                }
                lines = temp;
            }

            // Offsets are applied after calibration, in output units; Z is carried over unchanged.
            if (xOffset != 0 || yOffset != 0)
            {
                XcLines temp = new();
                foreach (var point in lines.Points)
                {
                    temp.Points.Add(new XcVector3(point.X + xOffset, point.Y + yOffset, point.Z));
                }
                lines = temp;
            }

            //remove geometry that's out of bounds
            XcLines linesWithOutOfBoundsRemoved = new();
            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                XcVector3 pt0 = lines.Points[i - 1];
                XcVector3 pt1 = lines.Points[i];
                // The drawable range is ±29127 on X and Y, inside the range of the short that
                // AddPointToPacket writes.
                if (pt0.X > 29127 || pt0.X < -29127 || pt0.Y > 29127 || pt0.Y < -29127 || pt1.X > 29127 || pt1.X < -29127 || pt1.Y > 29127 || pt1.Y < -29127)
                {
                    // When the start lies inside and the end outside, the end is clamped per axis
                    // rather than cut where the segment meets the edge: (0,0)-(40000,10000)
                    // becomes (0,0)-(29127,10000).
                    if (pt0.X > -29127 && pt0.X < 29127 && pt0.Y > -29127 && pt0.Y < 29127)
                    {
                        if (pt1.X > 29127) pt1.X = 29127;
                        if (pt1.X < -29127) pt1.X = -29127;
                        if (pt1.Y > 29127) pt1.Y = 29127;
                        if (pt1.Y < -29127) pt1.Y = -29127;
                        if (pt1.Z > 29127) pt1.Z = 29127;
                        if (pt1.Z < -29127) pt1.Z = -29127;
                    }
                    else if (pt1.X > -29127 && pt1.X < 29127 && pt1.Y > -29127 && pt1.Y < 29127)
                    {
                        if (pt0.X > 29127) pt0.X = 29127;
                        if (pt0.X < -29127) pt0.X = -29127;
                        if (pt0.Y > 29127) pt0.Y = 29127;
                        if (pt0.Y < -29127) pt0.Y = -29127;
                        if (pt0.Z > 29127) pt0.Z = 29127;
                        if (pt0.Z < -29127) pt0.Z = -29127;
                    }
                    else continue;
                }
                // Segments with both ends outside were skipped by the continue above, even when
                // they cross the drawable area.
                linesWithOutOfBoundsRemoved.Points.Add(pt0);
                linesWithOutOfBoundsRemoved.Points.Add(pt1);

            }

            lines = linesWithOutOfBoundsRemoved;

            // Stops without sending when GetExtents(true) returns null for what is left.
            if (lines.GetExtents(true) is null) return;


            // Path length includes jumps between segments and the return to the first point, as
            // computed by GetPathLength.
            float lineLength = GetPathLength(lines);

            double speedFunk;
            // Piecewise power curve on the point count; the branch switches at 50 points.
            if (pointCount <= 50)
            {
                speedFunk = 0.0387487657 * Math.Pow(pointCount, 3.3452608421);
            }
            else
            {
                speedFunk = 173915.489772415 * Math.Pow(pointCount, -0.4672659595);
            }
            // Exponent for the length term, decreasing as speedFunk grows.
            double p0 = (-0.0804409702 * Math.Log(speedFunk) + 0.4443600372);

            // Example: 2 points give speedFunk ≈ 0.394 and p0 ≈ 0.519, so a 10000-unit path gives
            // 0.394 × 10000^0.519 ≈ 47.
            int speedVal = (int)Math.Round(speedFunk * Math.Pow(lineLength, p0), 0);



            var polylines = new List<XcPolyLine>();
            if (subdivide)
            {
                // Eases every segment into points spaced by speedVal; segments under 100 units
                // keep just their two endpoints.
                polylines = SubdivideLines(lines, true, speedVal, speedMultiplier);

            }
            else
            {
                // Without subdivision each segment becomes a two-point polyline drawn as is.
                for (int i = 1; i < lines.Points.Count; i += 2)
                {
                    XcVector3 pt0 = lines.Points[i - 1];
                    XcVector3 pt1 = lines.Points[i];
                    var pl = new XcPolyLine();
                    pl.Points.Add(pt0);
                    pl.Points.Add(pt1);

                    polylines.Add(pl);
                }
            }

            // Nothing is sent when every segment was dropped.
            if (polylines.Count == 0) return;

            List<byte> send = new();
            // Reserves the 9-byte header; the length, speed and checksum fields are filled in by
            // EndPacket.
            StartPacket(send);


            // firstPoint is kept so the beam can be brought back to it after the last segment.
            var firstPoint = polylines[0].Points[0];
            var previousPt = polylines[0].Points[0];
            AddPointToPacket(previousPt, send, true);

            foreach (XcPolyLine line in polylines)
            {
                if (line.Points.Count < 2) continue;

                if (subdivide)
                {
                    // Gaps over 50 units become an eased laser-off travel: stop at the previous
                    // end, move dark through interpolated points, then switch on at the new start.
                    if ((line.Points[0] - previousPt).Length > 50)
                    {
                        AddPointToPacket(previousPt, send, true);
                        AddPointToPacket(previousPt, send, false);
                        // With easing forced on, SubdivideLines makes at least 7 points for the
                        // gap, so First() always has a polyline.
                        var interpoints = SubdivideLines(new XcLines() { Points = { previousPt, line.Points[0] } }, false, speedVal, speedMultiplier).First();
                        for (int i = 1; i < interpoints.Points.Count - 1; i++)
                        {
                            AddPointToPacket(interpoints.Points[i], send, false);
                        }
                        AddPointToPacket(interpoints.Points.Last(), send, false);
                        AddPointToPacket(line.Points[0], send, false);
                        AddPointToPacket(line.Points[0], send, true);
                    }


                    // Interior points and the final point are drawn with the laser on; the first
                    // point was already emitted by the gap handling or the previous segment's end.
                    for (int i = 1; i <= line.Points.Count - 2; i++)
                    {
                        AddPointToPacket(line.Points[i], send, true);
                    }

                    AddPointToPacket(line.Points.Last(), send, true);

                    // Tracks where the beam ends so the next polyline can decide whether a dark
                    // travel is needed.
                    previousPt = line.Points.Last();
                }
                else
                {
                    // Each segment is emitted off, on, on, off at its two endpoints, so the beam
                    // switches on only along the segment.
                    AddPointToPacket(line.Points[0], send, false);
                    AddPointToPacket(line.Points[0], send, true);
                    AddPointToPacket(line.Points.Last(), send, true);
                    AddPointToPacket(line.Points.Last(), send, false);
                }

            }


            // Closes the frame by travelling dark from the last point back to firstPoint, eased
            // when subdividing.
            if (subdivide)
            {

                AddPointToPacket(previousPt, send, false);

                var interpoints = SubdivideLines(new XcLines() { Points = { previousPt, firstPoint } }, false, speedVal, speedMultiplier).First();
                for (int i = 1; i < interpoints.Points.Count - 1; i++)
                {
                    AddPointToPacket(interpoints.Points[i], send, false);
                }
                AddPointToPacket(firstPoint, send, false);

            }
            else
                AddPointToPacket(firstPoint, send, false);

            // The multiplier is applied again to the speed field; only the low 16 bits of the
            // result are sent.
            speedVal = (int)Math.Round(speedVal * speedMultiplier, 0);
            // Passes 1 as the timeout; packets over 1450 bytes then wait 1 ms per chunk, while
            // shorter ones go through the single-datagram path.
            SendData(ip, EndPacket(send, speedVal), 1);

        }

        /// <summary>
        /// Simplifies a set of segments in three passes: remove duplicates in either direction,
        /// remove segments contained in a longer one of the same direction, then join collinear
        /// segments that share an endpoint.
        /// </summary>
        public static XcLines CondenseLines(XcLines lines)
        {
            List<XcLine> listOfLines = new();
            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                XcVector3 pt0 = lines.Points[i - 1];
                XcVector3 pt1 = lines.Points[i];
                listOfLines.Add(new(pt0, pt1));
            }


            // Each pass removes one duplicate and rescans from the start, so the cost grows
            // roughly with the cube of the segment count.
            while (true)
            {//Remove duplicate lines
                XcLine lineToRemove = new();
                bool matchFound = false;
                foreach (var line1 in listOfLines)
                {
                    foreach (var line2 in listOfLines)
                    {
                        if (!ReferenceEquals(line1, line2))
                        {
                            // (0,0)-(1,0) and (1,0)-(0,0) count as duplicates, and only one copy
                            // is removed per match.
                            if ((VectorEquals(line1.StartPoint, line2.StartPoint) && VectorEquals(line1.EndPoint, line2.EndPoint)) ||
                                VectorEquals(line1.StartPoint, line2.EndPoint) && VectorEquals(line1.EndPoint, line2.StartPoint))
                            {
                                lineToRemove = line2;
                                matchFound = true;
                                break;
                            }
                        }
                    }
                    if (matchFound) break;
                }
                if (matchFound) listOfLines.Remove(lineToRemove);
                else break;
            }

            XcLine lineToRemove1 = null;
            while (true)
            {
                bool matchFound = false;//Remove overlapping lines, as they're useless
                foreach (var line1 in listOfLines)
                {
                    foreach (var line2 in listOfLines)
                    {
                        if (!ReferenceEquals(line1, line2))
                        {
                            if (VectorEquals(line1.Direction, line2.Direction))
                            {
                                // Checks whether one segment's X and Y ranges lie inside the
                                // other's, comparing endpoints in stored order; only segments with
                                // equal Direction reach this test.
                                if (((line1.StartPoint.X >= line2.StartPoint.X && line1.EndPoint.X <= line2.EndPoint.X) || (line1.StartPoint.X <= line2.StartPoint.X && line1.EndPoint.X >= line2.EndPoint.X)))
                                {
                                    if (((line1.StartPoint.Y >= line2.StartPoint.Y && line1.EndPoint.Y <= line2.EndPoint.Y) || (line1.StartPoint.Y <= line2.StartPoint.Y && line1.EndPoint.Y >= line2.EndPoint.Y)))
                                    {
                                        // Keeps the longer segment: for (0,0)-(10,0) and
                                        // (2,0)-(5,0) the second is removed; on equal length line1
                                        // goes.
                                        if (line1.GetLength() > line2.GetLength())
                                        {
                                            lineToRemove1 = line2;
                                        }
                                        else
                                        {
                                            lineToRemove1 = line1;
                                        }
                                        matchFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (matchFound) break;
                }
                if (matchFound)
                    listOfLines.Remove(lineToRemove1);
                else break;

            }

            // Joins any pair that shares an endpoint within 0.001 and has equal or opposite
            // Direction into the segment between their unshared endpoints.
            int lastCount = int.MaxValue;
            while (true)//Now join the lines where applicable
            {
                XcLine combinedLine = new();
                XcLine firstLine = new();
                XcLine secondLine = new();
                bool matchFound = false;
                foreach (var line1 in listOfLines)
                {
                    foreach (var line2 in listOfLines)
                    {
                        if (!ReferenceEquals(line1, line2))
                        {

                            if (VectorEquals(line1.StartPoint, line2.StartPoint, 0.001f))
                            {
                                if (VectorEquals(line1.Direction, line2.Direction) || VectorEquals(line1.Direction, -line2.Direction))
                                {
                                    firstLine = line1;
                                    secondLine = line2;
                                    // Each branch joins the two unshared endpoints: (0,0)-(1,0)
                                    // and (2,0)-(1,0) meet at their end points and become
                                    // (0,0)-(2,0).
                                    combinedLine = new XcLine(line1.EndPoint, line2.EndPoint);
                                    matchFound = true;
                                    break;
                                }
                            }
                            else if (VectorEquals(line1.StartPoint, line2.EndPoint, 0.001f))
                            {
                                if (VectorEquals(line1.Direction, line2.Direction) || VectorEquals(line1.Direction, -line2.Direction))
                                {
                                    firstLine = line1;
                                    secondLine = line2;
                                    combinedLine = new XcLine(line1.EndPoint, line2.StartPoint);
                                    matchFound = true;
                                    break;
                                }
                            }
                            else if (VectorEquals(line1.EndPoint, line2.StartPoint, 0.001f))
                            {
                                if (VectorEquals(line1.Direction, line2.Direction) || VectorEquals(line1.Direction, -line2.Direction))
                                {
                                    firstLine = line1;
                                    secondLine = line2;
                                    combinedLine = new XcLine(line1.StartPoint, line2.EndPoint);
                                    matchFound = true;
                                    break;
                                }
                            }
                            else if (VectorEquals(line1.EndPoint, line2.EndPoint, 0.001f))
                            {
                                if (VectorEquals(line1.Direction, line2.Direction) || VectorEquals(line1.Direction, -line2.Direction))
                                {
                                    firstLine = line1;
                                    secondLine = line2;
                                    combinedLine = new XcLine(line1.StartPoint, line2.StartPoint);
                                    matchFound = true;
                                    break;
                                }
                            }

                        }
                    }
                    if (matchFound) break;
                }
                if (matchFound)
                {
                    // The two parts are replaced by the joined segment, and the scan restarts on
                    // the new list.
                    listOfLines.Add(combinedLine);
                    listOfLines.Remove(firstLine);
                    listOfLines.Remove(secondLine);
                }
                else
                {
                    // The first pass with no join records the count and runs one more pass; the
                    // list is unchanged, so that pass ends the loop.
                    if (lastCount > listOfLines.Count * 2) lastCount = listOfLines.Count * 2;
                    else break;
                }
            }

            // Flattens back to point pairs in the list's current order, which the joins change.
            lines = new XcLines();
            foreach (var line in listOfLines)
            {
                lines.Points.Add(line.StartPoint);
                lines.Points.Add(line.EndPoint);
            }

            return lines;
        }
        /// <summary>
        /// Quintic ease-in-out on t from 0 to d, producing the same curve as easeInOutQuint.
        /// </summary>
        public static float easeInOut(float t, float b, float c, float d)
        {
            // t is rescaled so the first half of the interval runs 0..1 and the second half is
            // shifted by -2.
            t /= d / 2;
            if (t < 1) return ((c / 2) * t * t * t * t * t + b);

            t -= 2;
            return c / 2 * ((t) * t * t * t * t + 2) + b;
        }
        /// <summary>
        /// Quadratic ease-in-out used by SubdivideLines: with b 0, c 1 and d 6, t 1 gives about
        /// 0.056, t 3 gives 0.5 and t 6 gives 1.
        /// </summary>
        public static float easeInOutQuad(float t, float b, float c, float d)
        {
            if ((t /= d / 2) < 1) return c / 2 * t * t + b;
            return -c / 2 * ((--t) * (t - 2) - 1) + b;
        }

        /// <summary>
        /// Fifth-power ease-in-out from b to b + c over duration d.
        /// </summary>
        public static float easeInOutQuint(float t, float b, float c, float d)
        {
            if ((t /= d / 2) < 1)
                return c / 2 * t * t * t * t * t + b;
            return c / 2 * ((t -= 2) * t * t * t * t + 2) + b;
        }

        /// <summary>
        /// Exponential ease-in-out; t 0 and t d return b and b + c directly, since the power curve
        /// alone would not reach them exactly.
        /// </summary>
        public static float easeInOutExpo(float t, float b, float c, float d)
        {
            if (t == 0) return b;
            if (t == d) return b + c;
            if ((t /= d / 2) < 1) return c / 2 * (float)Math.Pow(2, 10 * (t - 1)) + b;
            return c / 2 * (-(float)Math.Pow(2, -10 * --t) + 2) + b;
        }
        /// <summary>
        /// Cosine-based ease-in-out: t 0 gives b, t d gives b + c and t d/2 gives the midpoint.
        /// </summary>
        public static float easeInOutSine(float t, float b, float c, float d)
        {
            return -c / 2 * ((float)Math.Cos(Math.PI * t / d) - 1) + b;
        }
        /// <summary>
        /// Cubic ease-in-out from b to b + c over duration d.
        /// </summary>
        public static float easeInOutCubic(float t, float b, float c, float d)
        {
            if ((t /= d / 2) < 1) return c / 2 * t * t * t + b;
            return c / 2 * ((t -= 2) * t * t + 2) + b;
        }
        /// <summary>
        /// Straight-line interpolation: t d/2 gives b + c/2.
        /// </summary>
        public static float linearTween(float t, float b, float c, float d)
        {
            return c * t / d + b;
        }
        /// <summary>
        /// Splits each segment into eased points whose count grows with segment length and speed,
        /// returning one polyline per segment.
        /// </summary>
        private static List<XcPolyLine> SubdivideLines(XcLines lines, bool easeLastLine, int speed, float speedMultiplier = 1f)
        {
            var lineList = new List<XcPolyLine>();

            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                XcPolyLine linelist = new();
                XcVector3 pt0 = lines.Points[i - 1];
                XcVector3 delta = lines.Points[i] - pt0;
                // Works out to length × speed / 250000 / speedMultiplier: length 10000 at speed
                // 1000 gives 40 steps, and at speed 47 gives 1.88.
                float dt = (delta.Length) / ((1f / speed) * 250000f) / speedMultiplier;

                dt = (int)Math.Round(dt, 0);


                // Rounded and raised to at least 6 steps, so 1.88 becomes 6 and a segment gets at
                // least 7 points, eased 0, 0.056, 0.222, 0.5, 0.778, 0.944, 1.
                dt = Math.Max(dt, 6);

                // With easeLastLine set, segments shorter than 100 units keep only their two
                // endpoints.
                if (delta.Length < 100 && easeLastLine) dt = 1;

                // t runs 0..dt inclusive, so the first and last points are the segment's exact
                // endpoints.
                for (float t = 0; t <= dt; t += 1f)
                {
                    float tweenFactor = easeInOutQuad(t, 0, 1, dt);
                    XcVector3 newPt = delta * tweenFactor + pt0;
                    linelist.Points.Add(newPt);
                }

                if (linelist.Points.Count > 0)
                    lineList.Add(linelist);
            }

            return lineList;
        }

        /// <summary>
        /// Appends a 6-byte point record: zero byte, X high and low, flag 0b00011111 for laser on
        /// or 0 for off, Y high and low.
        /// </summary>
        private static void AddPointToPacket(XcVector3 point, List<byte> bytes, bool isOn)
        {
            bytes.Add(0);
            // X and Y are truncated toward zero to 16 bits, and Z is not sent.
            var xBytes = BitConverter.GetBytes((short)point.X);
            bytes.Add(xBytes[1]);
            bytes.Add(xBytes[0]);
            if (isOn)
                bytes.Add(0b00011111);
            else
                bytes.Add(0);
            var yBytes = BitConverter.GetBytes((short)point.Y);
            bytes.Add(yBytes[1]);
            bytes.Add(yBytes[0]);

        }

        /// <summary>
        /// Writes the 9-byte header for command 48: address, command, two length bytes, two speed
        /// bytes, a fixed 0b01010101 byte, a zero byte and the checksum slot, which must stay 0
        /// until GenCheckSum.
        /// </summary>
        private static void StartPacket(List<byte> bytes)
        {

            bytes.Add(ProjAddress);
            bytes.Add(48);
            bytes.Add(0);
            bytes.Add(0);
            bytes.Add(0);
            bytes.Add(0);
            bytes.Add(0b01010101);
            bytes.Add(0);
            bytes.Add(0);
        }
        /// <summary>
        /// Finishes a packet built by StartPacket and AddPointToPacket and returns it as an array
        /// ready to send.
        /// </summary>
        private static byte[] EndPacket(List<byte> bytes, int speed)
        {


            // Trailing zero byte, matching the extra byte ProjectFile reserves.
            bytes.Add(0);
            var toSend = bytes.ToArray();
            // A 9-byte header, six points and the trailer make 46 bytes, so 42 is written high
            // byte first into bytes 2-3.
            var length = BitConverter.GetBytes(toSend.Length - 4);//Length not including command byte and length byte
            toSend[2] = length[1];
            toSend[3] = length[0];

            // Only the low 16 bits of speed go into bytes 4-5.
            length = BitConverter.GetBytes(speed);
            toSend[4] = length[1];
            toSend[5] = length[0];

            // Must come last, since the checksum covers the length and speed fields just written.
            GenCheckSum(toSend);
            return toSend;
        }

        /// <summary>
        /// Projects a cross, two segments of half-length distanceUnit, centred at (x, y) without
        /// calibration; distance 2 gives arms from -396 to 396.
        /// </summary>
        public static void ProjectCursor(int x, int y, double distance, string ip)
        {

            int distanceUnit = DistanceConverter(distance);

            var pts = new XcLines()
            {
                Points = {
                    new XcVector3(-distanceUnit, 0, 0),
                    new XcVector3(distanceUnit, 0, 0),
                    new XcVector3(0, distanceUnit, 0),
                    new XcVector3(0, -distanceUnit, 0)
                }
            };

            ProjectShape(pts, ip, x, y, false, null);

        }



        /// <summary>
        /// Projects one cross per point in pts; unlike the other overload the crosses are passed
        /// through calib, with no offset.
        /// </summary>
        public static void ProjectCursor(List<XcVector3> pts, double distance, string ip, Calibration calib)
        {
            int distanceUnit = DistanceConverter(distance);

            var curs = new XcLines();

            foreach (var pt in pts)
            {
                // Each point adds a horizontal pair and a vertical pair, so pairs stay aligned as
                // ProjectShape expects.
                curs.Points.Add(new XcVector3(-distanceUnit + pt.X, pt.Y, pt.Z));
                curs.Points.Add(new XcVector3(distanceUnit + pt.X, pt.Y, pt.Z));
                curs.Points.Add(new XcVector3(pt.X, distanceUnit + pt.Y, pt.Z));
                curs.Points.Add(new XcVector3(pt.X, -distanceUnit + pt.Y, pt.Z));
            }


            ProjectShape(curs, ip, 0, 0, false, calib);

        }
        /// <summary>
        /// Writes into byte 8 the value that makes the sum of all bytes from index 4 onward 0
        /// modulo 256; byte 8 must be 0 beforehand because it is part of that sum.
        /// </summary>
        public static void GenCheckSum(byte[] data)
        {
            var payload = data.Skip(4).ToArray();

            // Example: a payload summing to 300 gives 300 & 0xFF = 44, then 256 - 44 = 212, and
            // 300 + 212 = 512 is 0 modulo 256; a sum of 0 gives 0.
            var checksum = payload.Aggregate(0, (sum, value) => sum += value) & 0xFF;
            checksum = ((256 - checksum) & 0xFF);
            data[8] = (byte)checksum;
        }
        /// <summary>
        /// Looks up a size in projector units for a listed distance; the match is exact on the
        /// double, so 4.5 or 9 are not listed.
        /// </summary>
        public static int DistanceConverter(double distance)
        {
            int distanceUnits = 0;
            switch (distance)
            {
                case 1:
                    distanceUnits = 655;
                    break;
                case 1.5:
                    distanceUnits = 517;
                    break;
                case 2:
                    distanceUnits = 396;
                    break;
                case 2.5:
                    distanceUnits = 294;
                    break;
                case 3:
                    distanceUnits = 229;
                    break;
                case 3.5:
                    distanceUnits = 196;
                    break;
                case 4:
                    distanceUnits = 180;
                    break;
                case 5:
                    distanceUnits = 163;
                    break;
                case 6:
                    distanceUnits = 147;
                    break;
                case 7:
                    distanceUnits = 131;
                    break;
                case 8:
                    distanceUnits = 114;
                    break;
                case 10:
                    distanceUnits = 88;
                    break;
                case 12:
                    distanceUnits = 65;
                    break;
                // Unlisted distances get the same value as distance 1.
                default:
                    distanceUnits = 655;
                    break;
            }

            return distanceUnits;
        }



        /// <summary>
        /// Greedy nearest-neighbour ordering: starts with the segment nearest the extents' minimum
        /// point, then keeps taking the remaining segment whose nearer endpoint is closest to the
        /// current end, flipped so that endpoint comes first.
        /// </summary>
        public static XcLines ShortestPath(XcLines lines)
        {
            List<XcLine> listOfLines = new();
            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                XcVector3 pt0 = lines.Points[i - 1];
                XcVector3 pt1 = lines.Points[i];
                listOfLines.Add(new(pt0, pt1));
            }


            XcLines orderedLines = new();


            XcLine currentLine = null;
            float paths = float.MaxValue;

            // The start reference is the minimum corner of the extents, not necessarily an input
            // point.
            var firstPt = lines.GetExtents(true).GetMinPoint();

            foreach (var line in listOfLines)
            {
                float startDistance = Distance(firstPt, line.StartPoint);
                float endDistance = Distance(firstPt, line.EndPoint);
                if (startDistance < endDistance)
                {
                    // Strict comparisons keep the earliest segment on a tie.
                    if (startDistance < paths)
                    {
                        currentLine = line;
                        paths = startDistance;
                    }
                }
                else
                {
                    if (endDistance < paths)
                    {
                        currentLine = line;
                        paths = endDistance;
                    }
                }
            }
            // The first segment is added in its stored direction.
            orderedLines.Points.Add(currentLine.StartPoint);
            orderedLines.Points.Add(currentLine.EndPoint);
            listOfLines.Remove(currentLine);


            do
            {
                // The current end is the last point added.
                var indexLine = new XcLine(orderedLines.Points[^2], orderedLines.Points[^1]);
                bool pointFirst = false;
                bool matchFound = false;
                float closestMatch = float.MaxValue;
                XcLine nextLine = new XcLine();
                foreach (var line in listOfLines)
                {
                    float startDistance = Distance(indexLine.EndPoint, line.StartPoint);
                    float endDistance = Distance(indexLine.EndPoint, line.EndPoint);
                    if (startDistance < endDistance)
                    {
                        if (startDistance < closestMatch)
                        {
                            pointFirst = true;
                            matchFound = true;
                            nextLine = line;
                            closestMatch = startDistance;
                        }
                    }
                    else
                    {
                        if (endDistance < closestMatch)
                        {
                            pointFirst = false;
                            matchFound = true;
                            nextLine = line;
                            closestMatch = endDistance;
                        }
                    }
                }
                // Ends once no segment remains; at least one pass runs, even for a single segment.
                if (!matchFound) break;
                if (pointFirst)
                {
                    orderedLines.Points.Add(nextLine.StartPoint);
                    orderedLines.Points.Add(nextLine.EndPoint);
                }
                else
                {
                    orderedLines.Points.Add(nextLine.EndPoint);
                    orderedLines.Points.Add(nextLine.StartPoint);
                }
                listOfLines.Remove(nextLine);
            } while (listOfLines.Count != 0);

            return orderedLines;
        }

        /// <summary>
        /// Sums distances between consecutive points, including gaps between segments, and adds the
        /// closing distance from last to first: (0,0), (3,4), (3,0) give 5 + 4 + 3 = 12.
        /// </summary>
        public static float GetPathLength(XcLines lines)
        {
            if (lines.Points.Count == 0) return 0;
            float totalLength = 0;
            for (int i = 1; i < lines.Points.Count; i++)
            {
                totalLength += (lines.Points[i] - lines.Points[i - 1]).Length;
            }
            totalLength += (lines.Points.Last() - lines.Points[0]).Length;
            return totalLength;
        }

        /// <summary>
        /// Adds up direction changes around the closed path, starting from the segment from the
        /// last point back to the first and skipping zero-length segments.
        /// </summary>
        public static float GetPathAngluarChange(XcLines lines)
        {
            if (lines.Points.Count == 0) return 0;
            XcLine lastLine = new XcLine(lines.Points.Last(), lines.Points.First());
            float angle = 0;
            for (int i = 1; i < lines.Points.Count; i++)
            {
                XcLine line = new XcLine(lines.Points[i - 1], lines.Points[i]);
                if (!VectorEquals(lastLine.StartPoint, lastLine.EndPoint) && !VectorEquals(line.StartPoint, line.EndPoint))
                {
                    angle += XcVector3.CalculateAngle(lastLine.Direction, line.Direction);
                    lastLine = line;
                }
            }
            return angle;
        }

        /// <summary>
        /// Changes the address byte used by every command built from ProjAddress afterwards; this
        /// is shared static state.
        /// </summary>
        public static void SetProjectorID(byte id)
        {
            ProjAddress = id;
        }

        #region Private Members

        /// <summary>
        /// Used by ProjectFile to log a file read error.
        /// </summary>
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Address byte at the start of most commands; defaults to 128 until SetProjectorID is
        /// called.
        /// </summary>
        private static byte ProjAddress = 128 + 0;

        #endregion
    }
}
