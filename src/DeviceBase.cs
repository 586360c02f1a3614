/*
 * Holds what every device shares: the FishDevices interface, its output or input number, the
 * events flag and the polling thread with its interval.
 */
using System.Threading;

namespace FishDevices40
{
	public class DeviceBase
	{
		#region constants
		#endregion
		#region fields
		protected FishDevices fd;
		internal Thread deviceThread;
		/// <summary>
		/// Milliseconds a polling loop sleeps per pass. Derived constructors set it to 22 directly,
		/// bypassing the setter's floor.
		/// </summary>
		internal int threadInterval;

		private int deviceNumber;
		private bool withEvents;
		#endregion
		#region constructor
		public DeviceBase(FishDevices fd, bool WithEvents, int DeviceNumber)
		{
			this.fd = fd;
			this.deviceNumber = DeviceNumber;
			this.withEvents = WithEvents;
			this.deviceThread = null;
		}
		#endregion
		#region properties
		public int DeviceNumber
		{
			get { return this.deviceNumber; }
		}
		public bool WithEvents
		{
			get { return this.withEvents; }
			set { this.withEvents = value; }
		}
		public int ThreadInterval
		{
			get { return this.threadInterval; }
			// Values below 11 become 11, so ThreadInterval = 5 gives 11.
			set { this.threadInterval = value < 11 ? 11 : value; }
		}
		#endregion
		#region methods
		/// <summary>
		/// The body of a device's own thread: an interface failure ends that thread alone, not the
		/// program.
		/// </summary>
		internal static ThreadStart EndsAlone(ThreadStart loop)
		{
			return delegate() { try { loop(); } catch (FishFaceException) { } catch (FishDevException) { } };
		}
		#endregion
	}
}
