/*
 * A single on/off output set through fd.SetLamp with 1 or 0, registered with fd on creation. State
 * keeps the value last commanded, not one read back. Lamp, Magnet and PneuValve build on it.
 */
using System;

namespace FishDevices40
{
	/// <summary>
	/// Summary description for MonoOutput.
	/// </summary>
	public class MonoOutput : DeviceBase
	{
		int stateValue;

		public MonoOutput(FishDevices fd, Out OutputNumber) : this(fd, Convert.ToInt32(OutputNumber))
		{
		}
		public MonoOutput(FishDevices fd, int OutputNumber): base(fd, false, OutputNumber)
		{
			fd.AddDevice(this);
			stateValue = 0;
		}

		public int State
		{
			get {return stateValue;}
		}

		public int OutputNumber
		{
			get {return DeviceNumber;}
		}

		public void On()
		{
			// Stored before the call, so State shows the new value even when SetLamp throws.
			stateValue = 1;
			try
			{fd.SetLamp(DeviceNumber, stateValue);}
			catch (FishFaceException ff)
			{throw new FishDevException(ff.Message + ".MonoOutput.On");}
		}

		public void Off()
		{
			stateValue = 0;
			try
			{fd.SetLamp(DeviceNumber, stateValue);}
			catch (FishFaceException ff)
			{throw new FishDevException(ff.Message + ".MonoOutput.Off");}
		}
	}
}
