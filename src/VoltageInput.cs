/*
 * Reads one analog voltage input, with its limits kept as integer hundredths, so 2.5 becomes 250.
 * With events, a background loop every 22 ms sorts each reading into low, normal or high and
 * raises the matching event only when the range differs from the last pass. ShowActualValue fires
 * on every pass. Input 3 is scaled by three both in the loop and in ActualValue.
 */
using System;

namespace FishDevices40
{
	/// <summary>
	/// Summary description for VoltageInput.
	/// </summary>
	public class VoltageInput : DeviceBase
	{
		public event Limit ChangedToLow;
		public event Limit ChangedToHigh;
		public event Limit ChangedToNormal;
		public event Limit ShowActualValue;

		public delegate void Limit(object sender, int Value);

		int limitLow;
		int limitHigh;
		int actValue;
		/// <summary>
		/// 0 matches no range, so the first reading always raises one range event.
		/// </summary>
		int oldRange;

		public VoltageInput(FishDevices fd, Inp VoltNumber, double LimitLow, double LimitHigh): this(fd, true, Convert.ToInt32(VoltNumber), LimitLow, LimitHigh)
		{
		}
		public VoltageInput(FishDevices fd, int VoltNumber, double LimitLow, double LimitHigh): this(fd, true, VoltNumber, LimitLow, LimitHigh)
		{
		}
		public VoltageInput(FishDevices fd, bool WithEvents, Inp VoltNumber, double LimitLow, double LimitHigh): this(fd, WithEvents, Convert.ToInt32(VoltNumber), LimitLow, LimitHigh)
		{
		}
		public VoltageInput(FishDevices fd, bool WithEvents, int VoltNumber, double LimitLow, double LimitHigh): base(fd, WithEvents, VoltNumber)
		{
			// The cast truncates: 2.559 becomes 255.
			limitLow = (int)(LimitLow * 100);
			limitHigh = (int)(LimitHigh * 100);
			oldRange = 0;
			threadInterval = 22;
			fd.AddDevice(this);
			if (this.WithEvents)
			{
				deviceThread = new System.Threading.Thread(EndsAlone(EventLoop));
				deviceThread.IsBackground = true;
			}
		}

		private void EventLoop()
		{
			while (!fd.NotHalt && !fd.ESC)
			{
				actValue = fd.GetVoltage(DeviceNumber);
				// The error value is checked before scaling, so a tripled error value is never
				// mistaken for a reading.
				if (actValue == unchecked((int)FishBase.rbFehler))
					throw new FishDevException("InterfaceProblem.VoltageInput");
				// Input 3 reads three times its raw value, as in ActualValue.
				if (DeviceNumber == 3)
					actValue *= 3;
				// With limits 250 and 900: 240 is low, 950 is high, and 250 or 900 still count as
				// normal.
				if ((actValue < limitLow) && (oldRange != 1))
				{
					oldRange = 1;
					if (ChangedToLow != null)
						ChangedToLow(this, actValue);
				}
				else if ((actValue > limitHigh) && (oldRange != 3))
				{
					oldRange = 3;
					if (ChangedToHigh != null)
						ChangedToHigh(this, actValue);
				}
				else if ((actValue >= limitLow) && (actValue <= limitHigh) && (oldRange != 2))
				{
					oldRange = 2;
					if (ChangedToNormal != null)
						ChangedToNormal(this, actValue);
				}
				if (ShowActualValue != null)
						ShowActualValue(this, actValue);
				System.Threading.Thread.Sleep(threadInterval);
			}
		}

		public int VoltNumber
		{
			get {return DeviceNumber;}
		}

		public double ActualValue
		{
			get
			{
				try
				{
					// Division by 100d keeps the fraction: a reading of 275 gives 2.75.
					double value = fd.GetVoltage(DeviceNumber) / 100d;
					// Input 3 is read with a factor of three, in the event loop too.
					if (DeviceNumber == 3)
						value *= 3d;
					return value;
				}
				catch (FishFaceException ff)
				{throw new FishDevException(ff.Message + ".VoltageInput.ActualValue");}
			}
		}

		public double LimitHigh
		{
			get {return limitHigh / 100d;}
			// Changes take effect on the next poll; the setter truncates like the constructor.
			set {limitHigh = (int)(value * 100);}
		}

		public double LimitLow
		{
			get {return limitLow / 100d;}
			set {limitLow = (int)(value * 100);}
		}
	}
}
