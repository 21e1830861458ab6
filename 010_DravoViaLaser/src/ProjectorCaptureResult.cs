/*
 * Carries a point search's outcome: Success is false only when the search threw, and
 * CaptureSuccess is true only when a target was found.
 */
using DravoVia.Geometry;

namespace DravoVia.Laser
{
	public class ProjectorCaptureResult
	{
		private bool success;
		private bool targetFound;
		private XcVector3 location;

		public bool Success { get { return success; } set { success = value; } }
		public bool CaptureSuccess { get { return targetFound; } set { targetFound = value; } }
		/// <summary>
		/// CaptureTarget fills this with the found X and Y, and Z is always 0.
		/// </summary>
		public XcVector3 Location { get { return location; } set { location = value; } }
	}
}
