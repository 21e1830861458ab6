/*
 * Bundles a projector call's outcome: a success flag, a text message and a list of raw byte
 * arrays.
 */
using System.Collections.Generic;
using SytaVex;
using sytavex.thrift;
using DravoVia.Geometry;
using PrimS.Telnet;
using NLog;

namespace DravoVia.Laser
{
	public class ProjectorResponse
	{
		private bool success;
		/// <summary>
		/// Starts as an empty list, so reading Data is never null unless the setter assigns null.
		/// </summary>
		private List<byte[]> props = new List<byte[]>();
		private string message;
		public bool Success { get { return success; } set { success = value; } }
		public List<byte[]> Data { get { return props; } set { props = value; } }
		public string Message { get { return message; } set { message = value; } }
	}
}
