// Stand-in for the synchronous Apache Thrift runtime: a server that serves one connection at a time.
using System;
using Thrift.Protocol;
using Thrift.Transport;

namespace Thrift.Server
{
    public abstract class TServer
    {
        protected TProcessor processor;
        protected TServerTransport serverTransport;

        protected TServer(TProcessor processor, TServerTransport serverTransport)
        {
            this.processor = processor;
            this.serverTransport = serverTransport;
        }

        public abstract void Serve();
        public abstract void Stop();
    }

    public class TSimpleServer : TServer
    {
        private volatile bool stop;
        private TTransport current;

        public TSimpleServer(TProcessor processor, TServerTransport serverTransport) : base(processor, serverTransport) { }

        public override void Serve()
        {
            try
            {
                serverTransport.Listen();
            }
            catch (TTransportException)
            {
                if (stop)
                    return;
                throw;
            }
            while (!stop)
            {
                TTransport client;
                try
                {
                    client = serverTransport.Accept();
                }
                catch (TTransportException)
                {
                    if (stop)
                        break;
                    throw;
                }
                var transport = new TBufferedTransport(client);
                current = transport;
                try
                {
                    var protocol = new TBinaryProtocol(transport);
                    while (!stop && processor.Process(protocol, protocol)) { }
                }
                catch (TTransportException)
                {
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
                finally
                {
                    current = null;
                    transport.Close();
                }
            }
        }

        public override void Stop()
        {
            stop = true;
            serverTransport.Close();
            current?.Close();
        }
    }
}
