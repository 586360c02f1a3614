/*
 * Watches one digital input bit of the interface and raises ChangedToTrue or ChangedToFalse on
 * each change seen by a background polling loop, besides offering direct reads and blocking waits.
 * Constructors register the device with fd and, with WithEvents set, build the polling thread
 * through EndsAlone without starting it. The wait methods pass straight to fd.WaitForInput and
 * rewrap its FishFaceException as a FishDevException naming the method.
 */
using System;
using System.Threading;

namespace FishDevices40
{
	public class BinaryInput : DeviceBase
	{
		#region delegates
		public delegate void Changed(object sender);
		#endregion
		#region constants
		#endregion
		#region fields
		#region events
		public event Changed ChangedToTrue;
		public event Changed ChangedToFalse;
		#endregion
		private int actValue;
		private int oldValue;
		#endregion
		#region constructor
		public BinaryInput(FishDevices fd, Inp InputNumber) : this(fd, true, Convert.ToInt32(InputNumber)) { }
		public BinaryInput(FishDevices fd, int InputNumber) : this(fd, true, InputNumber) { }
		public BinaryInput(FishDevices fd, bool WithEvents, Inp InputNumber)
			: this(fd, WithEvents, Convert.ToInt32(InputNumber)) { }
		public BinaryInput(FishDevices fd, bool WithEvents, int InputNumber)
			: base(fd, WithEvents, InputNumber)
		{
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
		// Die Eventschleife prüft auf Bitänderungen am digitalen Eingangswert
		private void EventLoop()
		{
			// Subtraction binds tighter than the shift, so the mask is 1 << (DeviceNumber - 1):
			// input 3 gives 4, and the masked value is either 0 or that bit.
			oldValue = this.fd.GetInputs() & (1 << this.DeviceNumber - 1);
			while (!this.fd.NotHalt && !this.fd.ESC)
			{
				// The error check uses its own read; the value compared below comes from a second
				// GetInputs call.
				if (this.fd.GetInputs() == unchecked((int)FishBase.rbFehler))
				{
					throw new FishDevException("InterfaceProblem.BinaryInput");
				}
				this.actValue = this.fd.GetInputs() & (1 << this.DeviceNumber - 1);
				// With only one bit kept, for DeviceNumber 1 to 31 a greater value means the bit
				// went from 0 to set, and a smaller one means it cleared.
				if ((this.actValue > this.oldValue) && this.ChangedToTrue != null)
					this.ChangedToTrue(this);
				if ((this.actValue < this.oldValue) && this.ChangedToFalse != null)
					this.ChangedToFalse(this);
				this.oldValue = actValue;
				Thread.Sleep(threadInterval);
			}
		}
		#endregion
		#region properties
		public int InputNumber
		{
			get
			{
				return this.DeviceNumber;
			}
		}
		public bool IsTrue
		{
			get 
			{
				try
				{
					return this.fd.GetInput(this.DeviceNumber);
				}
				catch (FishFaceException e)
				{
					throw new FishDevException(e.Message + ".BinaryInput.InputNumber");
				}
			}
		}
		#endregion
		#region methoden
		public void WaitForInput()
		{
			this.WaitForInput(true);
		}
		// Abfragezeitpunkt für Sensoren
		// nur einmal, d.h. auf flankenwechsel des Signals abfragen
		public void WaitForInput(bool OnOff)
		{
			try
			{
				fd.WaitForInput(this.InputNumber, OnOff);
			}
			catch (FishFaceException e)
			{
				throw new FishDevException(e.Message + ".BinaryInput.WaitForInput");
			}
		}

		/// <summary>
		/// Mit WaitForHigh kann der Status des Eingangs abgefragt
		/// werden, um erst bei Status High weiter zu machen.
		/// Diese Methode erst nach der Abfrage wieder verlassen,
		/// wenn dieser im Status High ist.
		/// </summary>
		public void WaitForHigh()
		{
			try
			{
				// The two waits run in order, first with false and then with true, so the call
				// returns only after both have completed.
				fd.WaitForInput(this.InputNumber, false);
				fd.WaitForInput(this.InputNumber, true);
			}
			catch (FishFaceException e)
			{
				throw new FishDevException(e.Message + ".BinaryInput.WaitForHigh");
			}
		}

		public void WaitForLow()
		{
			try
			{
				fd.WaitForInput(this.InputNumber, true);
				fd.WaitForInput(this.InputNumber, false);
			}
			catch (FishFaceException e)
			{
				throw new FishDevException(e.Message + ".BinaryInput.WaitForLow");
			}
		}
		#endregion
	}
}
