/*
 * Wraps a connected TcpClient with asynchronous sends and a receive loop that begins in the
 * constructor. Each send writes a 4-byte length prefix and then the payload. Each received chunk
 * is appended to a private buffer, and the callback issues the next read. Any socket failure, a
 * zero-byte read, or Dispose goes through DropConnection. DropConnection runs its work once: it
 * closes the client and posts the Drop event to the synchronization context captured when the type
 * was initialised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace DravoVia
{
    public class TcpConnection : IDisposable
    {
        public TcpClient TcpClient => _tcpClient;
        public event EventHandler Drop;
        public bool Dropped => _dropped;
        /// <summary>
        /// Static, so it is captured once for every instance, from whichever thread first
        /// initialises the type.
        /// </summary>
        private static readonly SynchronizationContext _syncContext = SynchronizationContext.Current;
        private readonly object _lock = new();
        private readonly TcpClient _tcpClient;
        private bool _dropped;

        private List<byte> _recvBytes = [];

        public TcpConnection(TcpClient tcpClient)
        {
            _tcpClient = tcpClient;
            BeginReceive();
        }

        private void DropConnection()
        {
            // The flag checked under the lock lets only the first caller close and raise Drop,
            // even when a failed send and a read callback race. Later calls return at once.
            lock (_lock)
            {
                if (_dropped)
                {
                    return;
                }
                _dropped = true;
            }
            _tcpClient.Close();
            _syncContext.Post(OnDropConnection, null);
        }

        public void SendData(byte[] bytedata)
        {
            if (Dropped)
            {
                return;
            }
            try
            {
                // Holding the lock keeps the two BeginSend calls for one message adjacent, so
                // another thread's send cannot start between them.
                lock (_tcpClient)
                {
                    // BitConverter uses machine byte order. On a little-endian machine, a 300-byte
                    // payload is preceded by 2C 01 00 00.
                    TcpClient.Client.BeginSend(BitConverter.GetBytes(bytedata.Length), 0, 4, SocketFlags.None, EndSend, null);
                    TcpClient.Client.BeginSend(bytedata, 0, bytedata.Length, SocketFlags.None, EndSend, null);
                }
            }
            catch
            {
                DropConnection();
            }
        }

        private void OnDropConnection(object obj)
        {
            Drop?.Invoke(this, new EventArgs());
        }
        private void EndSend(IAsyncResult a)
        {
            try
            {
                TcpClient.Client.EndSend(a);
            }
            catch { }
        }
        private void BeginReceive()
        {
            // A new 8192-byte buffer for each read is passed as the async state, so the callback
            // can find the bytes it received.
            var bytedata = new byte[8192];
            try
            {
                _tcpClient.Client.BeginReceive(bytedata, 0, bytedata.Length, SocketFlags.None, ReadCallBack, bytedata);
            }
            catch
            {
                DropConnection();
            }
        }

        private void ReadCallBack(IAsyncResult ar)
        {
            if (Dropped)
            {
                return;
            }
            int bytesRead;
            try
            {
                bytesRead = TcpClient.Client.EndReceive(ar);
            }
            catch
            {
                DropConnection();
                return;
            }
            // A zero-byte read means the peer closed the connection.
            if (bytesRead == 0)
            {
                DropConnection();
                return;
            }
            if (ar.AsyncState is byte[] { } bytes)
            {
                // Only the first bytesRead bytes are valid; a 100-byte read appends 100 of the
                // 8192.
                _recvBytes.AddRange(bytes.Take(bytesRead));
            }
            BeginReceive();
        }

        public void Dispose()
        {
            DropConnection();
        }
    }
}
