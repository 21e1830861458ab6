// Stand-in for the synchronous Thrift runtime (see Protocol.cs). This file: the byte streams messages travel over
// (a TCP connection, a buffer in front of it) and the listening socket of a server.
using System;
using System.IO;
using System.Net.Sockets;

namespace Thrift.Transport
{
    /// <summary>The connection could not be opened, or it broke or was closed while in use.</summary>
    public class TTransportException : TException
    {
        public TTransportException(string message, Exception inner = null) : base(message, inner) { }
    }

    public abstract class TTransport
    {
        public abstract void Open();
        public abstract void Close();
        public abstract int Read(byte[] buffer, int offset, int count);
        public abstract void Write(byte[] buffer, int offset, int count);
        public virtual void Flush() { }

        /// <summary>Fills the whole range; throws when the other side closes before it is full.</summary>
        public void ReadAll(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int got = Read(buffer, offset, count);
                if (got <= 0)
                    throw new TTransportException("the other side closed the connection");
                offset += got;
                count -= got;
            }
        }
    }

    /// <summary>A TCP connection: to host:port once opened, or one that a server socket accepted.</summary>
    public class TSocket : TTransport
    {
        private readonly string host;
        private readonly int port;
        private int timeout;
        private NetworkStream stream;

        public TSocket(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        public TSocket(TcpClient client)
        {
            TcpClient = client;
            stream = client.GetStream();
        }

        public TcpClient TcpClient { get; private set; }

        /// <summary>Milliseconds a connect, read or write may wait (0: no limit).</summary>
        public int Timeout
        {
            get { return timeout; }
            set
            {
                timeout = value;
                if (TcpClient != null)
                    TcpClient.ReceiveTimeout = TcpClient.SendTimeout = value;
            }
        }

        public override void Open()
        {
            TcpClient = new TcpClient { ReceiveTimeout = timeout, SendTimeout = timeout };
            try
            {
                if (!TcpClient.ConnectAsync(host, port).Wait(timeout > 0 ? timeout : -1))
                    throw new TimeoutException("no connection within " + timeout + " ms");
                stream = TcpClient.GetStream();
            }
            catch (Exception e)
            {
                Close();
                throw new TTransportException("could not connect to " + host + ":" + port + ": " + (e is AggregateException a ? a.InnerException : e).Message, e);
            }
        }

        public override void Close()
        {
            stream?.Dispose();
            stream = null;
            TcpClient?.Close();
            TcpClient = null;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            try
            {
                return Stream().Read(buffer, offset, count);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                throw new TTransportException("reading failed: " + e.Message, e);
            }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            try
            {
                Stream().Write(buffer, offset, count);
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                throw new TTransportException("writing failed: " + e.Message, e);
            }
        }

        private NetworkStream Stream()
        {
            return stream ?? throw new TTransportException("the connection is not open");
        }
    }

    /// <summary>Gathers what is written until Flush sends it at once; reads the connection in blocks of the given size.</summary>
    public class TBufferedTransport : TTransport
    {
        private readonly byte[] input;
        private int inputStart, inputEnd;
        private readonly MemoryStream output = new MemoryStream();

        public TBufferedTransport(TTransport transport, int size)
        {
            UnderlyingTransport = transport;
            input = new byte[size];
        }

        public TTransport UnderlyingTransport { get; }

        public override void Open()
        {
            UnderlyingTransport.Open();
        }

        public override void Close()
        {
            UnderlyingTransport.Close();
            inputStart = inputEnd = 0;
            output.SetLength(0);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (inputStart == inputEnd)
            {
                inputStart = 0;
                inputEnd = Math.Max(0, UnderlyingTransport.Read(input, 0, input.Length));
            }
            int n = Math.Min(count, inputEnd - inputStart);
            Array.Copy(input, inputStart, buffer, offset, n);
            inputStart += n;
            return n;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            output.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            UnderlyingTransport.Write(output.GetBuffer(), 0, (int)output.Length);
            output.SetLength(0);
            UnderlyingTransport.Flush();
        }
    }

    /// <summary>A server's listening socket. It listens from the start, so the listener's port is known before serving.</summary>
    public class TServerSocket
    {
        private readonly TcpListener listener;

        public TServerSocket(TcpListener listener)
        {
            this.listener = listener;
            listener.Start();
        }

        /// <summary>Waits for the next connection; throws once the socket is closed.</summary>
        public TSocket Accept()
        {
            try
            {
                return new TSocket(listener.AcceptTcpClient());
            }
            catch (Exception e) when (e is SocketException || e is InvalidOperationException || e is ObjectDisposedException)
            {
                throw new TTransportException("no longer accepting connections: " + e.Message, e);
            }
        }

        public void Close()
        {
            listener.Stop();
        }
    }
}
