/*
 * An AnalogInput with the same four constructors. Those without a WithEvents argument pass true,
 * so the object gets a polling thread, and Inp numbers are converted with Convert.ToInt32 before
 * reaching the base constructor.
 */
using System;

namespace FishDevices40
{
	public class NTC : AnalogInput
	{
		public NTC(FishDevices fd, Inp AnalogNumber, int LimitLow, int LimitHigh)
			: this(fd, Convert.ToInt32(AnalogNumber), LimitLow, LimitHigh) { }
		public NTC(FishDevices fd, int AnalogNumber, int LimitLow, int LimitHigh)
			: this(fd, true, AnalogNumber, LimitLow, LimitHigh) { }
			public NTC(FishDevices fd, bool WithEvents, Inp AnalogNumber, int LimitLow, int LimitHigh)
			  : this(fd, WithEvents, Convert.ToInt32(AnalogNumber), LimitLow, LimitHigh) { }
		public NTC(FishDevices fd, bool WithEvents, int AnalogNumber, int LimitLow, int LimitHigh)
			: base(fd, WithEvents, AnalogNumber, LimitLow, LimitHigh) { }
	}
}
