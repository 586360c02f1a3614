using System;
using System.Windows.Forms;

namespace FishDevices40
{
	/// <summary>shows data from a ROBO USB Interface</summary>
	public struct DeviceData
	{
		/// <summary>bank name for the specific ROBO USB interface</summary>
		public string Name;
		/// <summary>Type number for the ROBO USB interface, values according to
		/// <see cref="IFTypen">ROBO USB interface type enumeration</see></summary>
		public int Type;
		/// <summary>interface serial number, different for every ROBO USB interface</summary>
		public int SerialNr;
		/// <summary>firmware version installed in the connected interface</summary>
		public string Firmware;
	}
}
