/*
 * A BinaryInput by another name; the overloads without WithEvents pass true, so events are enabled
 * unless the caller says otherwise.
 */
using System;

namespace FishDevices40
{
	public class Sensor : BinaryInput
	{
		public Sensor(FishDevices fd, bool WithEvents, Inp InputNumber)
			: this(fd, WithEvents, Convert.ToInt32(InputNumber)) { }
		public Sensor(FishDevices fd, bool WithEvents, int InputNumber)
			: base(fd, WithEvents, InputNumber) { }
		public Sensor(FishDevices fd, Inp InputNumber) : this(fd, Convert.ToInt32(InputNumber)) { }
		public Sensor(FishDevices fd, int InputNumber) : base(fd, true, InputNumber) { }

	}
}
