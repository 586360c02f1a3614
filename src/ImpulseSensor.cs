/*
 * Counts pulses on a binary input through the interface's counter for that input. CountChanges
 * counts a number of pulses from zero, while CountPosition moves a kept count toward a target, up
 * or down. With events on, a background loop every 11 ms adds or subtracts fd.GetCounter from
 * startCount, reports each pass through ChangedCount and the finish through FinalCount.
 * WaitForDone blocks in fd.WaitForChange instead. The loop and the calling thread share
 * startCount, destCount and stateValue, which is 0 while idle, 1 for CountChanges and 2 for
 * CountPosition.
 */
using System;

namespace FishDevices40
{
	/// <summary>
	/// Summary description for ImpulseSensor.
	/// </summary>
	public class ImpulseSensor : BinaryInput
	{

		public event ImpulseCount ChangedCount;
		public event ImpulseCount FinalCount;

		public delegate void ImpulseCount(object sender, int ActualCount, bool Ready);

		/// <summary>
		/// The count a request starts from; set again when a request ends, so the next
		/// CountPosition runs relative to it.
		/// </summary>
		int startCount;
		int destCount;
		int actCount;
		int nrOfChanges;
		int termInputNr;
		int stateValue;

		public ImpulseSensor(FishDevices fd, Inp InputNumber): this(fd, true, Convert.ToInt32(InputNumber))
		{
		}
		public ImpulseSensor(FishDevices fd, int InputNumber): this(fd, true, InputNumber)
		{
		}

		public ImpulseSensor(FishDevices fd, bool WithEvents, Inp InputNumber): this(fd, WithEvents, Convert.ToInt32(InputNumber))
		{
		}

		public ImpulseSensor(FishDevices fd, bool WithEvents, int InputNumber): base(fd, WithEvents, InputNumber)
		{
			startCount = 0;
			// 0 is passed to WaitForChange as the terminating input when no terminating sensor was
			// given.
			termInputNr = 0;
			stateValue = 0;
			threadInterval = 11;
			if (this.WithEvents)
			{
				deviceThread = new System.Threading.Thread(EndsAlone(EventLoop));
				deviceThread.IsBackground = true;
			}
		}

		public ImpulseSensor(FishDevices fd, Inp InputNumber, BinaryInput TermSensor): this(fd, true, Convert.ToInt32(InputNumber), TermSensor)
		{
		}
		public ImpulseSensor(FishDevices fd, int InputNumber, BinaryInput TermSensor): this(fd, true, InputNumber, TermSensor)
		{
		}

		public ImpulseSensor(FishDevices fd, bool WithEvents, Inp InputNumber, BinaryInput TermSensor): this(fd, WithEvents, Convert.ToInt32(InputNumber), TermSensor)
		{
		}

		public ImpulseSensor(FishDevices fd, bool WithEvents, int InputNumber, BinaryInput TermSensor): base(fd, WithEvents, InputNumber)
		{
			startCount = 0;
			termInputNr = TermSensor.InputNumber;
			stateValue = 0;
			threadInterval = 11;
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
				bool ready = false;
				if (fd.GetInputs() == unchecked((int)FishBase.rbFehler))
					throw new FishDevException("InterfaceProblem.ImpulseSensor");
				// Nothing is counted before CountChanges or CountPosition asks for a count, nor
				// after it is done.
				if (stateValue == 0)
				{
					System.Threading.Thread.Sleep(threadInterval);
					continue;
				}
				// Up: startCount 5, destCount 12, counter 4 gives 9; counter 7 gives 12 and ends
				// with startCount 12. When startCount already equals destCount, as after
				// CountChanges(0), the else branch ends on the first pass.
				if (startCount < destCount)
				{
					actCount = startCount + fd.GetCounter(InputNumber);
					if (actCount >= destCount)
					{
						ready = true;
						startCount = destCount;
					}
				}
				else
				{
					// Down: startCount 12, destCount 3, counter 9 gives 3 and ends. Here
					// startCount takes actCount, so counter 10 would leave it at 2, whereas the up
					// branch always stores destCount.
					actCount = startCount - fd.GetCounter(InputNumber);
					if (actCount <= destCount)
					{
						ready = true;
						startCount = actCount;
					}
				}
				if (ready)
				{
					stateValue = 0;
				}
				if (ChangedCount != null)
					ChangedCount(this, actCount, ready);
				if (FinalCount != null && ready)
					FinalCount(this, actCount, true);
				System.Threading.Thread.Sleep(threadInterval);
			}
		}

		public int CurrentCounter
		{
			get {return startCount;}
			set	{startCount = value;}
		}

		public void CountChanges(int NrOfChanges)
		{
			nrOfChanges = NrOfChanges;
			startCount = 0;
			destCount = NrOfChanges;
			stateValue = 1;
			// The counter is cleared so GetCounter counts only pulses of this request.
			fd.SetCounter(InputNumber, 0);
		}

		public void CountPosition(int DestCount)
		{
			// Pulses still needed, for WaitForDone: startCount 5 to 2 needs 3.
			nrOfChanges = Math.Abs(DestCount - startCount);
			destCount = DestCount;
			stateValue = 2;
			fd.SetCounter(InputNumber, 0);
		}

		public void WaitForDone()
		{
			try
			{
				fd.WaitForChange(InputNumber, nrOfChanges, termInputNr);  //int InputNr, int ChangeCount, int TerminateInput
				startCount = destCount;
				stateValue = 0;
			}
			catch(FishFaceException ff)
			{
				throw new FishDevException(ff.Message + ".ImpulseSensor.WaitForDone");
			}
		}

	}
}
