/*
 * Exercises the input devices against levels set through Stand: binary sensors, analog and voltage
 * inputs with low, normal and high bands, infrared keys and the impulse counter. Cases that block
 * in a wait use devices built with false and have Stand.Later change an input from another thread.
 * Cases that check events build devices without false and call StartThreads, so that fd.Start's
 * threads raise them. Stand.Until polls with a 5-second bound, so an event that never comes fails
 * the case instead of hanging it.
 */
using System.Collections.Concurrent;
using System.Linq;
using Xunit;

namespace FishDevices40.Tests
{
	public class InputTests : Connected
	{
		[Fact]
		public void BinaryInput_IsTrueAndItsWaits_FollowTheInput()
		{
			Sensor s = new Sensor(fd, false, Inp.E4);
			Assert.False(s.IsTrue);
			Stand.Input(4, true);
			Assert.True(s.IsTrue);

			// The input changes 100 ms after the wait begins, so the call must block until then.
			Stand.Later(100, () => Stand.Input(4, false));
			s.WaitForInput(false);
			Assert.False(s.IsTrue);
			Stand.Later(100, () => Stand.Input(4, true));
			s.WaitForInput();
			Assert.True(s.IsTrue);

			// Both edge waits need a fresh edge: the level that is there at the call does not count.
			bool edge = false;
			// The level is already true at the call. Only the true set at 300 ms, after the drop
			// at 100 ms, may end WaitForHigh, and the edge flag proves it did.
			Stand.Later(100, () => Stand.Input(4, false));
			Stand.Later(300, () => { edge = true; Stand.Input(4, true); });
			s.WaitForHigh();
			Assert.True(edge);
			edge = false;
			// Set low first so that the wait starts from a known level before the rise and the
			// fall.
			Stand.Input(4, false);
			Stand.Later(100, () => Stand.Input(4, true));
			Stand.Later(300, () => { edge = true; Stand.Input(4, false); });
			s.WaitForLow();
			Assert.True(edge);
		}

		[Fact]
		public void BinaryInput_RaisesOneEventAnEdge_OnceStarted()
		{
			PhotoTransistor p = new PhotoTransistor(fd, Inp.E2);
			int up = 0, down = 0;
			p.ChangedToTrue += s => up++;
			p.ChangedToFalse += s => down++;
			StartThreads();
			Stand.Input(2, true);
			Assert.True(Stand.Until(() => up == 1));
			Stand.Input(2, false);
			Assert.True(Stand.Until(() => down == 1));
			// up still at 1 shows that the fall raised no extra ChangedToTrue.
			Assert.Equal(1, up);
		}

		[Fact]
		public void AnalogInput_ReadsItsValue_AndRaisesEachBandOncePerEntry()
		{
			// Analog input 1 is AX and input 2 is AY, as the Inp values give.
			Stand.stand_SetAnalog(1, 150);
			Stand.stand_SetAnalog(2, 700);
			Assert.Equal(700, new NTC(fd, false, Inp.AY, 100, 200).ActualValue);
			PotentioMeter poti = new PotentioMeter(fd, Inp.AX, 100, 200);
			Assert.Equal(150, poti.ActualValue);

			// Handlers may run on another thread than the test, so the queue must be concurrent.
			ConcurrentQueue<string> bands = new ConcurrentQueue<string>();
			int shown = 0;
			poti.ChangedToLow += (s, v) => bands.Enqueue("low " + v);
			poti.ChangedToNormal += (s, v) => bands.Enqueue("normal " + v);
			poti.ChangedToHigh += (s, v) => bands.Enqueue("high " + v);
			poti.ShowActualValue += (s, v) => shown++;
			StartThreads();
			Stand.stand_SetAnalog(1, 50);
			// Two events: the first poll reports the start value 150 as normal, and then 50 falls
			// below the low limit 100.
			Assert.True(Stand.Until(() => bands.Count == 2));
			Stand.stand_SetAnalog(1, 60);
			int polls = shown;
			// 60 stays in the low band. Waiting for several more ShowActualValue polls gives the
			// thread time to raise a second low, which the final array rules out.
			Assert.True(Stand.Until(() => shown > polls + 3));
			Stand.stand_SetAnalog(1, 300);
			Assert.True(Stand.Until(() => bands.Count == 3));
			Stand.stand_SetAnalog(1, 200);
			Assert.True(Stand.Until(() => bands.Count == 4));
			// One event per band entry: 150 normal, 50 low, 60 none, 300 high above 200, then 200
			// normal again, so a value equal to the high limit counts as normal.
			Assert.Equal(new[] { "normal 150", "low 50", "high 300", "normal 200" }, bands.ToArray());
		}

		[Fact]
		public void VoltageInput_ReadsVolts_AndRaisesItsBandsAtTheLimitsInVolts()
		{
			Stand.stand_SetVoltage(1, 250);
			Stand.stand_SetVoltage(3, 300);
			// Volts are the raw value divided by 100, so 250 reads 2.5.
			Assert.Equal(2.5, new VoltageInput(fd, false, Inp.A1, 1.0, 2.0).ActualValue, 6);
			VoltageInput av = new VoltageInput(fd, Inp.AV, 2.0, 4.0);
			// AV is tripled: raw 300 gives 9.0 volts.
			Assert.Equal(9.0, av.ActualValue, 6);
			// LimitHigh can change after construction, so the bands below use 2.5 and not the 4.0
			// given.
			av.LimitHigh = 2.5;
			Assert.Equal(2.5, av.LimitHigh, 6);

			ConcurrentQueue<string> bands = new ConcurrentQueue<string>();
			av.ChangedToLow += (s, v) => bands.Enqueue("low " + v);
			av.ChangedToNormal += (s, v) => bands.Enqueue("normal " + v);
			av.ChangedToHigh += (s, v) => bands.Enqueue("high " + v);
			StartThreads();
			// Input 3 reads three times its raw value, and its limits hold for that.
			Stand.stand_SetVoltage(3, 66);
			Assert.True(Stand.Until(() => bands.Count == 2));
			Stand.stand_SetVoltage(3, 67);
			Assert.True(Stand.Until(() => bands.Count == 3));
			// With low 2.0 and high 2.5, the start value 9.0 is high, raw 66 gives 1.98 below 2.0,
			// and raw 67 gives 2.01, which is normal. The event values carry the raw reading times
			// three, not volts.
			Assert.Equal(new[] { "high 900", "low 198", "normal 201" }, bands.ToArray());
		}

		[Fact]
		public void IRInput_FollowsItsKey_WaitsForIt_AndRaisesItsEdges()
		{
			IRInput key = new IRInput(fd, IRCode.Code1, IRKeys.M1);
			// Key 3 under code 2 leaves the Code1 device false, while Finish with IRCode.All sees
			// it.
			Stand.IRKey(2, 3, true);
			Assert.False(key.IsTrue);
			Assert.True(fd.Finish(IRCode.All, IRKeys.M1));
			Assert.False(fd.Finish(IRCode.Code1, IRKeys.M1));
			Stand.IRKey(2, 3, false);

			Stand.Later(100, () => Stand.IRKey(1, 3, true));
			key.WaitForKey();
			Assert.True(key.IsTrue);
			Stand.Later(100, () => Stand.IRKey(1, 3, false));
			key.WaitForKey(false);
			Assert.False(key.IsTrue);

			int up = 0, down = 0;
			key.ChangedToTrue += s => up++;
			key.ChangedToFalse += s => down++;
			StartThreads();
			Stand.IRKey(1, 3, true);
			Assert.True(Stand.Until(() => up == 1));
			Stand.IRKey(1, 3, false);
			Assert.True(Stand.Until(() => down == 1));
		}

		[Fact]
		public void ImpulseSensor_WaitForDone_EndsAtTheCountOrAtTheTerminatingSensor()
		{
			// E8 is the terminating sensor: when it turns on, WaitForDone ends before the count is
			// reached.
			ImpulseSensor impulses = new ImpulseSensor(fd, false, Inp.E7, new Sensor(fd, false, Inp.E8));
			int pulses = 0;
			// Four changes end the wait with CurrentCounter at 4.
			impulses.CountChanges(4);
			Stand.Later(100, () => Pulse(7, 4, ref pulses));
			impulses.WaitForDone();
			Assert.Equal(4, pulses);
			Assert.Equal(4, impulses.CurrentCounter);

			pulses = 0;
			// Counting toward position 1 from 4 goes down, so three changes bring CurrentCounter
			// to 1.
			impulses.CountPosition(1);
			Stand.Later(100, () => Pulse(7, 3, ref pulses));
			impulses.WaitForDone();
			Assert.Equal(3, pulses);
			Assert.Equal(1, impulses.CurrentCounter);

			impulses.CountChanges(1000);
			Stand.Later(100, () => Stand.Input(8, true));
			impulses.WaitForDone();
			// 1000 changes never come. E8 at 100 ms ends the wait, and NotHalt still false shows
			// that it ended without a halt.
			Assert.False(fd.NotHalt);
		}

		/// <summary>
		/// Toggles the input the given number of times, true first and 30 ms apart, counting each
		/// change.
		/// </summary>
		static void Pulse(int input, int changes, ref int count)
		{
			for (int i = 0; i < changes; i++)
			{
				count++;
				Stand.Input(input, i % 2 == 0);
				System.Threading.Thread.Sleep(30);
			}
		}

		[Fact]
		public void ImpulseSensor_ReportsTheCount_AndTheFinalCountOnce()
		{
			ImpulseSensor impulses = new ImpulseSensor(fd, Inp.E7);
			ConcurrentQueue<int> counts = new ConcurrentQueue<int>(), finals = new ConcurrentQueue<int>();
			impulses.ChangedCount += (s, count, ready) => counts.Enqueue(count);
			impulses.FinalCount += (s, count, ready) => finals.Enqueue(count);
			// Before a count is asked for, there is nothing to report.
			StartThreads();
			// No FinalCount arrives before a count is asked for, even though the threads run.
			Assert.Empty(finals);
			impulses.CountChanges(3);
			int pulses = 0;
			Pulse(7, 3, ref pulses);
			Assert.True(Stand.Until(() => finals.Count > 0));
			// Waiting on after the first FinalCount shows that it is raised once and not on each
			// later poll.
			System.Threading.Thread.Sleep(300);
			Assert.Equal(new[] { 3 }, finals.ToArray());
			// ChangedCount also reports the counts along the way, such as 2.
			Assert.Contains(2, counts);
		}
	}
}
