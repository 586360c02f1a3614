/*
 * A valve output that adds nothing to MonoOutput's registration and on/off switching.
 */
using System;

namespace FishDevices40
{
	/// <summary>
	/// Summary description for PneuValve.
	/// </summary>
	public class PneuValve : MonoOutput
	{
		public PneuValve(FishDevices fd, Out OutputNumber): this(fd, Convert.ToInt32(OutputNumber))
		{
		}
		public PneuValve(FishDevices fd, int OutputNumber): base(fd, OutputNumber)
		{
		}
	}
}
