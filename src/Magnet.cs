using System;

namespace FishDevices40
{
	/// <summary>
	/// Summary description for Magnet.
	/// </summary>
	public class Magnet : MonoOutput
	{
		/// <summary>
		/// A plain on/off output with no extra behaviour.
		/// </summary>
		public Magnet(FishDevices fd, Out OutputNumber): this(fd, Convert.ToInt32(OutputNumber))
		{
		}
		public Magnet(FishDevices fd, int OutputNumber): base(fd, OutputNumber)
		{
		}
	}
}
