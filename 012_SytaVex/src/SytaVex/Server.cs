namespace SytaVex
{
    /// <summary>
    /// The client's event channel server: serves ClientEventChannel calls of the laser service to an EventChannelHandler.
    /// </summary>
    public class Server
    {
        private readonly EventService eventService;

        public Server(EventChannelHandler handler)
        {
            eventService = new EventService(handler);
        }

        public void Serve()
        {
            eventService.StartService();
        }

        public void Stop()
        {
            eventService.StopService();
        }

        /// <summary>The port the event channel listens on, handed to the service with ConnectClientEventChannel.</summary>
        public int GetPortNumber()
        {
            return eventService.GetPortNumber();
        }
    }
}
