/*
 * Switches one output on and off at set intervals on its own background thread, on top of the
 * DualOutput switching it inherits.
 */
using System;
using System.Threading;

namespace FishDevices40
{
	public class DLamp : DualOutput
	{
		#region constants
		#endregion
		#region fields
		private int freqOn;
		private int freqOff;
		/// <summary>
		/// Read by BlinkingLoop on every pass; clearing it makes the loop switch the lamp off and
		/// end.
		/// </summary>
		private bool blinkingOn;
		private Thread BlinkingThread;
		#endregion
		#region constructor
		public DLamp(FishDevices fd, Out OutputNumber)
			: this(fd, Convert.ToInt32(OutputNumber)) { }
		public DLamp(FishDevices fd, int OutputNumber)
			: base(fd, OutputNumber) { }
		#endregion
		#region methods
		public void BlinkingOn(int Freq)
		{
			this.BlinkingOn(Freq, Freq);
		}
		public void BlinkingOn(int FreqOn, int FreqOff)
		{
			// A thread still blinking is stopped first; it switches the lamp off as it ends.
			this.blinkingOn = false;
			if (BlinkingThread != null)
				BlinkingThread.Join();
			// Intervals below 11 ms are raised to 11, so BlinkingOn(5) blinks 11 ms on and 11 ms
			// off.
			this.freqOn = FreqOn > 11 ? FreqOn : 11;
			this.freqOff = FreqOff > 11 ? FreqOff : 11;
			// Each call starts a new thread.
			BlinkingThread = new Thread(EndsAlone(this.BlinkingLoop));
            BlinkingThread.IsBackground = true;
            this.blinkingOn = true;
			BlinkingThread.Start();
		}
		public void BlinkingOff()
		{
            // Returns at once without waiting for the blinking thread to finish its last sleep.
            this.blinkingOn = false;
        }

		private void BlinkingLoop()
		{
			bool BlinkOn = true;
			int wait = freqOn;
			while (!this.fd.NotHalt && !this.fd.ESC && this.blinkingOn)
			{
				if (BlinkOn)
				{
                    On();
					BlinkOn = false;
					wait = freqOn;
                }
				else
				{
                    Off();
					BlinkOn = true;
					wait = freqOff;
                }
                System.Threading.Thread.Sleep(wait);
			}
            Off();
        }
		#endregion
	}
}
