/*
 * A DualOutput under another name, adding nothing to its switching of one interface output.
 */
using System;

namespace FishDevices40
{
	public class Buzzer : DualOutput
	{
		public Buzzer(FishDevices fd, Out OutputNumber)
			: this(fd, Convert.ToInt32(OutputNumber)) {}
		public Buzzer(FishDevices fd, int OutputNumber)
			: base(fd, OutputNumber) {}
	}
}
