/*
 * Runs a Thrift server for the ClientEventChannel service on its own thread and passes each
 * incoming call to the handler given to the constructor. StartService binds a listener to port 0
 * so the operating system picks a free port, which GetPortNumber then reports. StopService stops
 * the server and waits for the thread to end. The int state is 0 after construction, 2 while Serve
 * runs, 3 after Serve returns or after a stop, and 4 if Serve throws a TException.
 */
using System.Threading;
using System.Net;
using System.Net.Sockets;
using Thrift;
using Thrift.Server;
using Thrift.Transport;
using sytavex.thrift;

namespace SytaVex
{
    internal sealed class EventService
    {
        private int state;

        private TcpListener serverSocket_to_Client;

        Thread serverThread;

        TSimpleServer server_to_Client;

        TServerSocket serverTransportLayer;

        sytavex.thrift.ClientEventChannel.ISync handler_to_Client;

        public EventService( sytavex.thrift.ClientEventChannel.ISync serverHandler_to_Client)
        {
            this.state = 0;
            this.handler_to_Client = serverHandler_to_Client;
        }

		public void StartService()
		{
            // Setup is skipped only while state is 2, and that value is written by RunServer on
            // the new thread, not here.
            if (this.state != 2)
            {
                sytavex.thrift.ClientEventChannel.Processor processor_to_Client = new sytavex.thrift.ClientEventChannel.Processor(this.handler_to_Client);

                this.serverSocket_to_Client = new TcpListener(IPAddress.Any, 0);
                this.serverTransportLayer = new TServerSocket(this.serverSocket_to_Client);

				//SimpleServer is a single Channel simple return server
				//TThreadPoolServer allows more than one parallel connection
                this.server_to_Client = new TSimpleServer(processor_to_Client, this.serverTransportLayer);

                // Serve blocks until stopped, so it runs on a separate thread to keep StartService
                // from blocking.
                this.serverThread = new Thread(new ParameterizedThreadStart(RunServer));
                this.serverThread.Start();

            }

        }

        public void StopService()
        {
            if (this.serverThread != null)
            {
                // Stop makes the blocking Serve call return, and Join then waits for RunServer to
                // finish before the thread reference is cleared.
                this.server_to_Client.Stop();
                this.serverThread.Join();
                this.serverThread = null;
            }
            this.state = 3;
        }

        private void RunServer(object param)
        {
            try
            {
                this.state = 2;
                this.server_to_Client.Serve();
                this.state = 3;
            }
            catch (TException)
            {
                // Only TException is caught; any other exception ends the thread without changing
                // state.
                this.state = 4;
            }
        }

        public int GetPortNumber()
        {
            // Throws a NullReferenceException if StartService has not run, since the listener is
            // created there.
            return ((IPEndPoint)(this.serverSocket_to_Client.LocalEndpoint)).Port;
        }
    }
}
