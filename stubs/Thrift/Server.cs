// Stand-in for the synchronous Thrift runtime (see Protocol.cs). This file: the server that the client's event channel
// (012's EventService) and stubs/SytaVexService run.
using System;
using Thrift.Protocol;
using Thrift.Transport;

namespace Thrift.Server
{
    /// <summary>Serves one connection at a time, handing each message read from it to the processor, until Stop.</summary>
    public class TSimpleServer
    {
        private readonly TProcessor processor;
        private readonly TServerSocket serverSocket;
        private volatile bool stopped;
        private TTransport current;

        public TSimpleServer(TProcessor processor, TServerSocket serverSocket)
        {
            this.processor = processor;
            this.serverSocket = serverSocket;
        }

        public void Serve()
        {
            while (!stopped)
            {
                TTransport connection;
                try
                {
                    connection = new TBufferedTransport(serverSocket.Accept(), 1024);
                }
                catch (TTransportException)
                {
                    if (stopped)
                        return;
                    throw;
                }
                current = connection;
                var protocol = new TBinaryProtocol(connection);
                try
                {
                    while (!stopped && processor.Process(protocol, protocol)) { }
                }
                catch (TTransportException)
                {
                    // the client closed the connection (or Stop did): wait for the next one
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Connection dropped after an error: " + e);
                }
                finally
                {
                    current = null;
                    connection.Close();
                }
            }
        }

        public void Stop()
        {
            stopped = true;
            serverSocket.Close();
            current?.Close();
        }
    }
}
