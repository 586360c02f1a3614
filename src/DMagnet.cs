/*
 * Drives one interface output exactly as DualOutput does; only the type name differs.
 */
using System;

namespace FishDevices40
{
	public class DMagnet : DualOutput
	{
		public DMagnet(FishDevices fd, Out OutputNumber)
			: this(fd, Convert.ToInt32(OutputNumber)) { }
		public DMagnet(FishDevices fd, int OutputNumber)
			: base(fd, OutputNumber) { }
	}
}
