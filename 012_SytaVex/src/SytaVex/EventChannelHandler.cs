/*
 * Receives event calls through the ClientEventChannel.ISync interface and forwards each one
 * unchanged to the matching public delegate field, so code subscribes by assigning a callback.
 * Each of the five methods checks its field for null first, so an event with no callback assigned
 * is dropped. When this handler is given to EventService, these methods are run by the Thrift
 * processor on that service's server thread, not on the thread that set the callbacks.
 */
namespace SytaVex
{
    using sytavex.thrift;
    using System;

    public class EventChannelHandler : sytavex.thrift.ClientEventChannel.ISync
	{
        /// <summary>
        /// Each field is null until assigned and can hold a multicast chain if delegates are
        /// combined with +=.
        /// </summary>
        public FunctionModuleStateChangedDelegate FunctionModuleChangedCallback;
		public GeoTreeChangedDelegate GeoTreeChangedCallback;
		public PropertyChangedDelegate PropertyChangedCallback;
		public RemoteControlFrameReceivedDelegate RemoteControlFrameReceivedCallback;
		public OnReflectionStateChangedDelegate onReflectionStateChangedCallback;

        public delegate void FunctionModuleStateChangedDelegate(string functionModuleId, FunctionModuleStates oldState, FunctionModuleStates newState);
		/// <summary>
		/// changedFlag is passed through as a plain int, and its bits are not interpreted here.
		/// </summary>
		public delegate void GeoTreeChangedDelegate(int changedFlag, GeoTreeElemId element);
		public delegate void PropertyChangedDelegate(string name, string value);
		public delegate void RemoteControlFrameReceivedDelegate(short adr, RcCommandCodes cmd, bool toggle, short projector, Int32 timestamp);
		public delegate void OnReflectionStateChangedDelegate(string elementName, bool state);

		public void FunctionModuleStateChanged(string functionModuleId, sytavex.thrift.FunctionModuleStates oldState, sytavex.thrift.FunctionModuleStates newState)
		{
            if( FunctionModuleChangedCallback != null )
			   FunctionModuleChangedCallback(functionModuleId, oldState, newState);
		}

        public void GeoTreeChanged(int changedFlags, sytavex.thrift.GeoTreeElemId element)
        {
            if (GeoTreeChangedCallback != null)
                GeoTreeChangedCallback(changedFlags, element);
        }

        public void PropertyChanged(string name, string value)
        {
            if (PropertyChangedCallback != null)
                PropertyChangedCallback(name, value);
        }

        public void RemoteControlFrameReceived(short adr, sytavex.thrift.RcCommandCodes cmd, bool toggle, short projector, Int32 timestamp)
        {
            if (RemoteControlFrameReceivedCallback != null)
                RemoteControlFrameReceivedCallback(adr, cmd, toggle, projector, timestamp);
        }

		public void onReflectionStateChanged(string elementName, bool state)
		{
			if( onReflectionStateChangedCallback != null )
				onReflectionStateChangedCallback(elementName, state);
		}
    }

}
