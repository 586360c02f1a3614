/*
 * Inherits all of BinaryInput's polling, events and waits; its constructors only convert Inp to
 * int and pass WithEvents, or true when it is omitted.
 */
using System;

namespace FishDevices40
{
	public class ReedContact : BinaryInput
	{
		public ReedContact(FishDevices fd, bool WithEvents, Inp InputNumber)
			: this(fd, WithEvents, Convert.ToInt32(InputNumber)) { }
		public ReedContact(FishDevices fd, bool WithEvents, int InputNumber)
			: base(fd, WithEvents, InputNumber) { }
		public ReedContact(FishDevices fd, Inp InputNumber) : this(fd, Convert.ToInt32(InputNumber)) { }
		public ReedContact(FishDevices fd, int InputNumber) : base(fd, true, InputNumber) { }
	}
}
