// Stand-in for the synchronous Apache Thrift runtime: socket and buffered transports, server socket.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Thrift.Transport
{
    [Serializable]
    public class TTransportException : TException
    {
        public enum ExceptionType
        {
            Unknown,
            NotOpen,
            AlreadyOpen,
            TimedOut,
            EndOfFile,
            Interrupted
        }

        protected ExceptionType type;

        public TTransportException(string message) : base(message) { }
        public TTransportException(ExceptionType type) { this.type = type; }
        public TTransportException(ExceptionType type, string message) : base(message) { this.type = type; }
        public TTransportException(ExceptionType type, string message, Exception inner) : base(message, inner) { this.type = type; }

        public ExceptionType Type { get { return type; } }
    }

    public abstract class TTransport : IDisposable
    {
        public abstract bool IsOpen { get; }
        public abstract void Open();
        public abstract void Close();
        public abstract int Read(byte[] buf, int off, int len);
        public abstract void Write(byte[] buf, int off, int len);
        public virtual void Flush() { }

        public int ReadAll(byte[] buf, int off, int len)
        {
            int got = 0;
            while (got < len)
            {
                int ret = Read(buf, off + got, len - got);
                if (ret <= 0)
                    throw new TTransportException(TTransportException.ExceptionType.EndOfFile, "Cannot read, Remote side has closed");
                got += ret;
            }
            return got;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class TSocket : TTransport
    {
        private TcpClient client;
        private NetworkStream stream;
        private readonly string host;
        private readonly int port;
        private int timeout;

        public TSocket(TcpClient client)
        {
            this.client = client;
            if (client.Connected)
                stream = client.GetStream();
        }

        public TSocket(string host, int port) : this(host, port, 0) { }

        public TSocket(string host, int port, int timeout)
        {
            this.host = host;
            this.port = port;
            this.timeout = timeout;
        }

        public int Timeout
        {
            get { return timeout; }
            set
            {
                timeout = value;
                if (client != null)
                    client.ReceiveTimeout = client.SendTimeout = value;
            }
        }

        public TcpClient TcpClient { get { return client; } }

        public override bool IsOpen { get { return client != null && client.Connected; } }

        public override void Open()
        {
            if (IsOpen)
                throw new TTransportException(TTransportException.ExceptionType.AlreadyOpen, "Socket already connected");
            if (string.IsNullOrEmpty(host))
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "Cannot open null host");
            client = new TcpClient();
            client.ReceiveTimeout = client.SendTimeout = timeout;
            try
            {
                var connect = client.ConnectAsync(host, port);
                if (!connect.Wait(timeout > 0 ? timeout : System.Threading.Timeout.Infinite))
                    throw new TTransportException(TTransportException.ExceptionType.TimedOut, "Connect timed out");
            }
            catch (AggregateException ex)
            {
                Close();
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, ex.InnerException.Message, ex.InnerException);
            }
            stream = client.GetStream();
        }

        public override void Close()
        {
            stream?.Dispose();
            stream = null;
            client?.Close();
            client = null;
        }

        public override int Read(byte[] buf, int off, int len)
        {
            if (stream == null)
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "Socket not open");
            try
            {
                return stream.Read(buf, off, len);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                throw new TTransportException(TTransportException.ExceptionType.Unknown, ex.Message, ex);
            }
        }

        public override void Write(byte[] buf, int off, int len)
        {
            if (stream == null)
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "Socket not open");
            try
            {
                stream.Write(buf, off, len);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                throw new TTransportException(TTransportException.ExceptionType.Unknown, ex.Message, ex);
            }
        }
    }

    public class TBufferedTransport : TTransport
    {
        private readonly TTransport transport;
        private readonly byte[] readBuffer;
        private int readPos, readEnd;
        private readonly MemoryStream writeBuffer = new MemoryStream();
        private readonly int bufSize;

        public TBufferedTransport(TTransport transport) : this(transport, 1024) { }

        public TBufferedTransport(TTransport transport, int bufSize)
        {
            if (bufSize <= 0)
                throw new ArgumentOutOfRangeException(nameof(bufSize));
            this.transport = transport;
            this.bufSize = bufSize;
            readBuffer = new byte[bufSize];
        }

        public TTransport UnderlyingTransport { get { return transport; } }

        public override bool IsOpen { get { return transport.IsOpen; } }

        public override void Open() { transport.Open(); }

        public override void Close()
        {
            transport.Close();
            readPos = readEnd = 0;
            writeBuffer.SetLength(0);
        }

        public override int Read(byte[] buf, int off, int len)
        {
            if (readPos == readEnd)
            {
                if (len >= bufSize)
                    return transport.Read(buf, off, len);
                readPos = 0;
                readEnd = transport.Read(readBuffer, 0, bufSize);
                if (readEnd <= 0)
                {
                    readEnd = 0;
                    return 0;
                }
            }
            int n = Math.Min(len, readEnd - readPos);
            Array.Copy(readBuffer, readPos, buf, off, n);
            readPos += n;
            return n;
        }

        public override void Write(byte[] buf, int off, int len)
        {
            writeBuffer.Write(buf, off, len);
            if (writeBuffer.Length >= bufSize)
                Flush();
        }

        public override void Flush()
        {
            if (writeBuffer.Length > 0)
            {
                transport.Write(writeBuffer.GetBuffer(), 0, (int)writeBuffer.Length);
                writeBuffer.SetLength(0);
            }
            transport.Flush();
        }
    }

    public abstract class TServerTransport
    {
        public abstract void Listen();
        public abstract void Close();
        protected abstract TTransport AcceptImpl();

        public TTransport Accept()
        {
            TTransport transport = AcceptImpl();
            if (transport == null)
                throw new TTransportException("AcceptImpl() may not return null");
            return transport;
        }
    }

    public class TServerSocket : TServerTransport
    {
        private TcpListener server;
        private readonly int clientTimeout;

        public TServerSocket(TcpListener listener) : this(listener, 0) { }

        public TServerSocket(TcpListener listener, int clientTimeout)
        {
            server = listener;
            this.clientTimeout = clientTimeout;
            // listen at once, so that the bound port is known before Serve() runs
            Listen();
        }

        public override void Listen()
        {
            if (server == null)
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "No underlying server socket.");
            try
            {
                server.Start();
            }
            catch (SocketException ex)
            {
                throw new TTransportException("Could not accept on listening socket: " + ex.Message);
            }
        }

        protected override TTransport AcceptImpl()
        {
            if (server == null)
                throw new TTransportException(TTransportException.ExceptionType.NotOpen, "No underlying server socket.");
            try
            {
                TcpClient client = server.AcceptTcpClient();
                client.ReceiveTimeout = client.SendTimeout = clientTimeout;
                return new TSocket(client);
            }
            catch (Exception ex)
            {
                throw new TTransportException(TTransportException.ExceptionType.Interrupted, ex.Message, ex);
            }
        }

        public override void Close()
        {
            if (server != null)
            {
                server.Stop();
                server = null;
            }
        }
    }
}
