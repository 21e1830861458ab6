/*
 * Discovers projectors on the network over UDP and sends text or byte payloads to them. Listen
 * first marks every configured projector offline, then receives packets on the shared client until
 * the receive timeout raises a SocketException. Each packet goes to DataIn, which either marks
 * matching projectors online or queues a new projector for the UI dispatcher. Listen disposes the
 * shared client when it ends, so each instance supports one Listen call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Diagnostics;
using System.Windows;
using System.Threading;
using DravoVia;
using DravoVia.Settings;

namespace DravoVia
{
    public class NewUDP
    {
        UdpClient udpc;
        ProjectorSettings Settings;
        private Stopwatch timer = new Stopwatch();
        /// <summary>
        /// Holds every raw packet from the latest Listen call; it is cleared when each Listen
        /// starts.
        /// </summary>
        private List<byte[]> talkback = new List<byte[]>();
        public List<byte[]> TalkBack { get { return this.talkback; } }
        bool multi;

        public NewUDP(int port, ProjectorSettings settings, bool multicast)
        {
            
            this.Settings = settings;
            udpc = new UdpClient(port);
            multi = multicast;
            
            udpc.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, multi);
        }

        public void Send(string message, string ip, int sendPort, int destPort)
        {
            // Each send binds a short-lived client to sendPort, so that local port must be free
            // for the length of the call.
            using (UdpClient udp = new UdpClient(sendPort))
            {
                udp.Send(GetBytes(message), GetBytes(message).Length, ip, destPort);
                Thread.Sleep(10);
            }
        }

        public void Send(byte[] message, string ip, int sendPort, int destPort)
        {
            using (UdpClient udp = new UdpClient(sendPort))
            {
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, multi);
                udp.Send(message, message.Length, ip, destPort);
                udp.Close();
                udp.Dispose();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Blocks the calling thread for at least the bus scan timeout, because only a receive
        /// timeout ends the loop.
        /// </summary>
        public List<byte[]> Listen() // For recieving
        {
            timer.Start(); // For debugging
            this.talkback.Clear();
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            udpc.Client.ReceiveTimeout = MainWindowViewModel.Instance.Settings.UserSettings.BusScanTimeout;
            SetProjectorsOnline();

            while (true)
            {
                try
                {
                    var da = udpc.Receive(ref from); // Receive one UDP packet
                    talkback.Add(da); // For debugging

                    string data;
                    // For a 59-byte packet, only bytes 24 to 45 are compared; any other packet is
                    // decoded whole.
                    if (da.Length == 59) data = Encoding.ASCII.GetString(da, 24, 22);
                    else data = Encoding.ASCII.GetString(da);

                    DataIn(from.ToString(), data, da); // Something out of the way of the actual send/receive loop
                }
                catch (SocketException)
                {
                    break; // Exception triggers after the bus scan timeout
                }
            }
            CloseReceiver();
            return this.talkback;
        }

        /// <summary>
        /// Keeps one byte per character: the first byte of BitConverter's output, which is the low
        /// byte on little-endian machines, so characters above 255 lose their high byte.
        /// </summary>
        public byte[] GetBytes(string message)
        {
            char[] buf = message.ToArray();
            MemoryStream ms = new MemoryStream();
            for (int i = 0; i < buf.Length; i++)
            {
                int v_cur = Convert.ToInt16(buf[i]);
                ms.Write(BitConverter.GetBytes(v_cur), 0, 1);
            }
            return ms.ToArray();
        }

        public void SetProjectorsOnline()
        {
            foreach (var projector in Settings.Projectors)
            {
                projector.IsOnline = false;
            }
        }

        private void DataIn(string from, string data, byte[] da)
        {
            // Any packet whose text differs from this exact 22-character string is ignored.
            if (data != $"GoLiatrsIP{(char)206}AreYou") return;
            // The sender's endpoint text is split on ':' and the part before the first colon is
            // used as the IP.
            string[] parse = from.Split(':');
            var match = Settings.Projectors.Where(p => p.IP == parse[0]);
            if (match.Count() != 0) // Projector already exists
            {
                foreach (var p in match.AsEnumerable())
                {
                    p.IsOnline = true; 
                }
                return;
            }
            Projector projector = new Projector();
            projector.IP = parse[0];
            projector.IsOnline = true;
            // Reads the six bytes that end five bytes before the packet end; in a 59-byte packet
            // these are indices 49 through 54, written as dash-separated hex pairs.
            projector.MAC = da[da.Length - 10].ToString("X2") + "-" + da[da.Length - 9].ToString("X2") + "-" + da[da.Length - 8].ToString("X2") + "-" + da[da.Length - 7].ToString("X2") + "-" + da[da.Length - 6].ToString("X2") + "-" + da[da.Length - 5].ToString("X2");
            projector.Name = "New Scangine";
            Action add = () => { Settings.Projectors.Add(projector); };
            // BeginInvoke queues the add without waiting, so a repeat reply during the same scan
            // can still reach this point before the first projector is in the list.
            Application.Current.Dispatcher.BeginInvoke(add); // Add projector on same thread as everything else
        }

        public void CloseReceiver()
        {
            udpc.Close();
            udpc.Dispose();
        }
    }
}
