/*
 * Polls one analog input of the FishDevices interface on a background thread and raises events
 * when the reading moves between three ranges: below LimitLow, above LimitHigh, or between them
 * inclusive. All constructors funnel into the last one. It registers the device with fd and, when
 * WithEvents is set, builds the polling thread wrapped by EndsAlone; it does not start it.
 * ActualValue reads the input on demand without the thread.
 */
using System;
using System.Threading;

namespace FishDevices40
{
	public class AnalogInput : DeviceBase
	{
		#region delegates
		public delegate void Limit(object sender, int Value);
		#endregion
		#region constants
		#endregion
		#region fields
		#region events
		public event Limit ChangedToLow;
		public event Limit ChangedToHigh;
		public event Limit ChangedToNormal;
		public event Limit ShowActualValue;
		#endregion
		private int limitLow;
		private int limitHigh;
		private int actValue;
		/// <summary>
		/// Last range reported: 0 before any reading, 1 low, 2 normal, 3 high. An event fires only
		/// when a reading lands in a range different from this one.
		/// </summary>
		private int oldRange;
		#endregion
		#region constructor
		public AnalogInput(FishDevices fd, Inp AnalogNumber, int LimitLow, int LimitHigh)
			: this(fd, true, Convert.ToInt32(AnalogNumber), LimitLow, LimitHigh) { }
		public AnalogInput(FishDevices fd, int AnalogNumber, int LimitLow, int LimitHigh)
			: this(fd, true, AnalogNumber, LimitLow, LimitHigh) { }
		public AnalogInput(FishDevices fd, bool WithEvents, Inp AnalogNumber, int LimitLow, int LimitHigh)
			: this(fd, WithEvents, Convert.ToInt32(AnalogNumber), LimitLow, LimitHigh) { }
		public AnalogInput(FishDevices fd, bool WithEvents, int AnalogNumber, int LimitLow, int LimitHigh)
			: base(fd, WithEvents, AnalogNumber)
		{
			this.limitLow = LimitLow;
			this.limitHigh = LimitHigh;
			this.oldRange = 0;

			this.threadInterval = 22;
			this.fd.AddDevice(this);
			if (this.WithEvents)
			{
				this.deviceThread = new Thread(EndsAlone(EventLoop));
				this.deviceThread.IsBackground = true;
			}
		}
		#endregion
		#region eventLoop
		// Die Eventschleife prüft auf Schwellenwertüberschreitung
		private void EventLoop()
		{
			while (!this.fd.NotHalt && !this.fd.ESC)
			{
				this.actValue = this.fd.GetAnalogPur(this.DeviceNumber);
				// A reading equal to FishBase.rbFehler ends the loop by throwing, which EndsAlone
				// catches, so only this thread stops.
				if (this.actValue == unchecked((int)FishBase.rbFehler))
				{
					throw new FishDevException("InterfaceProblem.AnalogInput");
				}
				// Example with limits 200 and 800: a reading of 150 sets range 1 and raises
				// ChangedToLow once. Further readings below 200 raise nothing until, say, 500
				// moves it to range 2 and raises ChangedToNormal.
				if (this.actValue < this.limitLow && oldRange != 1)
				{
					this.oldRange = 1;
					if (this.ChangedToLow != null)
						this.ChangedToLow(this, actValue);
				}
				else if (this.actValue > this.limitHigh && oldRange != 3)
				{
					this.oldRange = 3;
					if (this.ChangedToHigh != null)
						this.ChangedToHigh(this, actValue);
				}
				else if (this.actValue >= this.limitLow && this.actValue <= this.limitHigh && oldRange != 2)
				{
					this.oldRange = 2;
					if (this.ChangedToNormal != null)
						this.ChangedToNormal(this, actValue);
				}
				// Raised on every pass, about every threadInterval milliseconds, whether or not
				// the range changed.
				if (this.ShowActualValue != null)
					this.ShowActualValue(this, actValue);
				Thread.Sleep(this.threadInterval);
			}
		}
		#endregion
		#region properties
		public int AnalogNumber
		{
			get
			{
				return this.DeviceNumber;
			}
		}
		public int ActualValue
		{
			get
			{
				try
				{
					return this.fd.GetAnalog(this.DeviceNumber);
				}
				catch (FishFaceException e)
				{
					throw new FishDevException(e.Message + ".AnalogInput.ActualValue");
				}
			}
		}
		public int LimitHigh
		{
			get { return this.limitHigh; }
			set { this.limitHigh = value; }
		}
		public int LimitLow
		{
			get { return this.limitLow; }
			set { this.limitLow = value; }
		}
		#endregion
	}
}
