/*
 * Has DualOutput's constructors and methods unchanged, driving one interface output under this
 * type name.
 */
using System;

namespace FishDevices40
{
	public class DPneuValve : DualOutput
	{
		public DPneuValve(FishDevices fd, Out OutputNumber)
			: this(fd, Convert.ToInt32(OutputNumber)) { }
		public DPneuValve(FishDevices fd, int OutputNumber)
			: base(fd, OutputNumber) { }
	}
}
