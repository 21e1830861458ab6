/*
 * Holds a projector's serial number, firmware version and three temperature readings as plain
 * settable properties, with no validation or conversion.
 */
using System.Net.NetworkInformation;

namespace DravoVia.Laser
{
	/// <summary>
	/// Combines necessary info about a projector
	/// </summary>
	public class ProjectorInfo
	{
		private string _serialNumber;
		private string _firmwareVersion;
		/// <summary>
		/// Each temperature stays 0 until it is assigned and accepts any int value, because no
		/// range is enforced here.
		/// </summary>
		private int _deviceTemp;
		private int _laserTemp;
		private int _peltierCoolerTemp;

		public string SerialNumber { get { return _serialNumber; } set { _serialNumber = value; } }
		public string FirmwareVersion { get { return _firmwareVersion; } set { _firmwareVersion = value; } }
		public int DeviceTemp { get { return _deviceTemp; } set { _deviceTemp = value; } }
		public int LaserTemp { get {  return _laserTemp; } set { _laserTemp = value; } }
		public int PeltierCoolerTemp { get { return _peltierCoolerTemp; } set { _peltierCoolerTemp = value; } }

	}
}
