using System.Net.NetworkInformation;

namespace DravoVia.Laser
{
	/// <summary>
	/// Combines necessary info about a projector
	/// </summary>
	public class ProjectorInfo
	{
		private string sn;
		private string fi;
		private int dt;
		private int lt;
		private int pt;

		public string SerialNumber { get { return sn; } set { sn = value; } }
		public string FirmwareVersion { get { return fi; } set { fi = value; } }
		public int DeviceTemp { get { return dt; } set { dt = value; } }
		public int LaserTemp { get {  return lt; } set { lt = value; } }
		public int PeltierCoolerTemp { get { return pt; } set { pt = value; } }

	}
}
