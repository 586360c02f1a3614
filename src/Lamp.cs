/*
 * A switched output that can also blink on its own background thread, alternating On and Off with
 * given times in milliseconds. Starting a new blink first stops and joins any earlier thread, so
 * only one blink loop drives the lamp at a time.
 */
using System;
using System.Threading;

namespace FishDevices40
{
	/// <summary>
	/// Summary description for Lamp.
	/// </summary>
	public class Lamp : MonoOutput
	{
		int freqOn;
		int freqOff;
		bool blinkingOn;
		Thread BlinkingThread;

		public Lamp(FishDevices fd, Out OutputNumber): this(fd, Convert.ToInt32(OutputNumber))
		{
		}
		public Lamp(FishDevices fd, int OutputNumber): base(fd, OutputNumber)
		{
		}

		public void BlinkingOn(int Freq)
		{
			BlinkingOn(Freq, Freq);
		}

		public void BlinkingOn(int FreqOn, int FreqOff)
		{
			// A thread still blinking is stopped first; it switches the lamp off as it ends.
			blinkingOn = false;
			if (BlinkingThread != null)
				BlinkingThread.Join();
			// Any time of 11 or less becomes 11, so BlinkingOn(5) blinks at 11 ms per phase.
			freqOn = FreqOn>11 ? FreqOn : 11;
			freqOff = FreqOff > 11 ? FreqOff : 11;
			BlinkingThread = new Thread(EndsAlone(BlinkingLoop));
			BlinkingThread.IsBackground = true;
			blinkingOn = true;
			BlinkingThread.Start();
		}

		/// <summary>
		/// Only clears the flag; the lamp goes off once the loop leaves its current sleep.
		/// </summary>
		public void BlinkingOff()
		{
			blinkingOn = false;
		}

		private void BlinkingLoop()
		{
			bool BlinkOn = true;
			// Each blink cycle begins with the on phase.
			int threadTime = freqOn;
			while (!fd.NotHalt && !fd.ESC && blinkingOn)
			{
				if (BlinkOn)
				{
					On();
					BlinkOn = false;
					threadTime = freqOn;
				}
				else
				{
					Off();
					BlinkOn = true;
					threadTime = freqOff;
				}
				Thread.Sleep(threadTime);
			}
			Off();
		}
	}
}
