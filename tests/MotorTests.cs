/*
 * Covers the combined devices: light barriers made from a Lamp or a DLamp and a phototransistor, a
 * motor between two limit switches, counting motors driven singly and in a group, and what Suspend
 * and Resume do. The expected output words follow one layout: motor Mn uses the two bits from
 * 2(n-1), 1 for left and 2 for right, and a single output On sets bit n-1. Blocking cases move
 * switches with Stand.Later during a wait, and event cases call StartThreads and poll with
 * Stand.Until.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Xunit;

namespace FishDevices40.Tests
{
	public class BarrierTests : Connected
	{
		[Fact]
		public void LightBarrier_SwitchesItsLamp_AndWaitsForBrokenFreeAndPassed()
		{
			LightBarrier withLamp = new LightBarrier(fd, new Lamp(fd, Out.O5), new PhotoTransistor(fd, false, Inp.E5));
			LightBarrier withDLamp = new LightBarrier(fd, new DLamp(fd, Out.M6), new PhotoTransistor(fd, false, Inp.E6));
			withLamp.On();
			withDLamp.On();
			// O5 is bit 4. The DLamp on M6 writes 1 at bit 10, the low bit of the M6 pair.
			Assert.Equal(1 << 4 | 1 << 10, Stand.Outputs);
			withLamp.Off();
			Assert.Equal(1 << 10, Stand.Outputs);
			withDLamp.Off();
			Assert.Equal(0, Stand.Outputs);

			Stand.Input(5, true);
			// Free means the input is on: E5 on reads free, and E6, still off, reads broken.
			Assert.True(withLamp.IsFree);
			Assert.True(withDLamp.IsBroken);
			Stand.Later(100, () => Stand.Input(5, false));
			withLamp.WaitForBroken();
			Assert.True(withLamp.IsBroken);
			Stand.Later(100, () => Stand.Input(5, true));
			withLamp.WaitForFree();
			Assert.True(withLamp.IsFree);

			bool passed = false;
			Stand.Later(100, () => Stand.Input(5, false));
			Stand.Later(300, () => { passed = true; Stand.Input(5, true); });
			// Passed needs broken and then free again after the call: the drop at 100 ms alone
			// does not end it, only the rise at 300 ms does.
			withLamp.WaitForPassed();
			Assert.True(passed);
		}

		[Fact]
		public void LightBarrier_RaisesBrokenAndFree_WithALampAndWithADLamp()
		{
			LightBarrier withLamp = new LightBarrier(fd, new Lamp(fd, Out.O5), new PhotoTransistor(fd, Inp.E5));
			LightBarrier withDLamp = new LightBarrier(fd, new DLamp(fd, Out.M6), new PhotoTransistor(fd, Inp.E6));
			int broken = 0, free = 0;
			foreach (LightBarrier barrier in new[] { withLamp, withDLamp })
			{
				barrier.ChangedToBroken += s => broken++;
				barrier.ChangedToFree += s => free++;
			}
			StartThreads();
			Stand.Input(5, true);
			Stand.Input(6, true);
			// Both barriers report free when their inputs turn on, one event each.
			Assert.True(Stand.Until(() => free == 2));
			Stand.Input(6, false);
			// Only the E6 barrier breaks, so broken reaches 1 and not 2.
			Assert.True(Stand.Until(() => broken == 1));
		}
	}

	public class LimitedMotorTests : Connected
	{
		[Fact]
		public void LimitedMotor_WaitForDone_StopsAtTheMatchingSwitch()
		{
			LimitedMotor lm = new LimitedMotor(fd, false, new Motor(fd, Out.M1), new Sensor(fd, false, Inp.E1), new Sensor(fd, false, Inp.E2));
			lm.GoLeft();
			// GoLeft on M1 writes 1 into its pair.
			Assert.Equal(1, Stand.Outputs);
			Stand.Later(100, () => Stand.Input(1, true));
			// E1 is the left switch: turning it on ends the wait, and the motor is off afterwards.
			lm.WaitForDone();
			Assert.True(lm.IsLeft);
			Assert.Equal(0, Stand.Outputs);

			// E1 is cleared first so that IsLeft is false while the motor runs right.
			Stand.Input(1, false);
			lm.GoRight(Speed.Half);
			Assert.Equal(2, Stand.Outputs);
			Assert.False(lm.IsLeft);
			Stand.Later(100, () => Stand.Input(2, true));
			lm.WaitForDone();
			Assert.True(lm.IsRight);
			Assert.Equal(0, Stand.Outputs);
		}

		[Fact]
		public void LimitedMotor_WithEvents_StopsWhenASwitchTurnsOn()
		{
			LimitedMotor lm = new LimitedMotor(fd, new Motor(fd, Out.M2), new Sensor(fd, Inp.E3), new Sensor(fd, Inp.E4));
			StartThreads();
			// With events, turning E3 on stops the motor without any wait call.
			lm.GoLeft(8);
			Stand.Input(3, true);
			Assert.True(Stand.Until(() => Stand.Outputs == 0 && lm.IsLeft));
			lm.GoRight();
			Stand.Input(4, true);
			Assert.True(Stand.Until(() => Stand.Outputs == 0 && lm.IsRight));
		}
	}

	public class RobMotorTests : Connected
	{
		[Fact]
		public void RobMotor_DrivesToItsTargets_AndHomesAtItsEndSwitch()
		{
			// Motor 2: end switch E3, impulses E4.
			RobMotor m = new RobMotor(fd, false, Out.M2, 50);
			m.CurrentPosition = 0;
			m.DriveTo(20);
			// DriveTo 20 from 0 runs M2 right: 2 << 2.
			Assert.Equal(2 << 2, Stand.Outputs);
			m.WaitForDone();
			Assert.Equal(0, Stand.Outputs);
			Assert.Equal(20, m.CurrentPosition);
			// A negative delta runs left, 1 << 2, and takes the position from 20 to 15.
			m.DriveDelta(-5);
			Assert.Equal(1 << 2, Stand.Outputs);
			m.WaitForDone();
			Assert.Equal(15, m.CurrentPosition);
			m.DriveTo(80);
			m.WaitForDone();
			// The limit 50 given at construction caps the target, so DriveTo(80) ends at 50.
			Assert.Equal(50, m.CurrentPosition);

			// DriveHome runs left until the end switch E3 turns on and then sets the position to
			// 0.
			m.DriveHome();
			Assert.Equal(1 << 2, Stand.Outputs);
			Stand.Later(100, () => Stand.Input(3, true));
			m.WaitForDone();
			Assert.Equal(0, Stand.Outputs);
			Assert.Equal(0, m.CurrentPosition);
		}

		[Fact]
		public void RobMotor_ReportsItsPosition_AndTheFinalOne()
		{
			RobMotor m = new RobMotor(fd, Out.M1, 100);
			ConcurrentQueue<int> changed = new ConcurrentQueue<int>(), final = new ConcurrentQueue<int>();
			m.ChangedPosition += (s, pos, ready) => changed.Enqueue(pos);
			m.FinalPosition += (s, pos, ready) => final.Enqueue(pos);
			m.CurrentPosition = 0;
			StartThreads();
			m.DriveTo(30);
			Assert.True(Stand.Until(() => final.Count > 0));
			// A position strictly between 0 and 30 shows that ChangedPosition reports along the
			// way.
			Assert.Contains(changed, pos => pos > 0 && pos < 30);
			// Reported once, not again on every poll while the motor stands.
			Thread.Sleep(300);
			Assert.Equal(new[] { 30 }, final.ToArray());
		}

		[Fact]
		public void RobMotors_MoveTheGroup_AndReportTheFinalPositionOnceAllAreDone()
		{
			RobMotor a = new RobMotor(fd, Out.M1, 100), b = new RobMotor(fd, Out.M2, 100);
			RobMotors group = new RobMotors(fd, a, b);
			a.CurrentPosition = b.CurrentPosition = 0;
			int changed = 0;
			ConcurrentQueue<int[]> final = new ConcurrentQueue<int[]>();
			group.ChangedPosition += (s, pos, ready) => changed++;
			// A copy is queued so that the values checked later are those at the event.
			group.FinalPosition += (s, pos, ready) => final.Enqueue((int[])pos.Clone());
			StartThreads();
			// One target per motor, in the order the group was built.
			group.MoveTo(10, 40);
			Assert.True(Stand.Until(() => final.Count > 0));
			Thread.Sleep(300);
			// A single FinalPosition carries both targets once both motors are done, and it does
			// not repeat while they stand.
			Assert.Equal(new[] { 10, 40 }, final.Single());
			Assert.True(changed > 0);
			group.WaitForDone();

			// Deltas apply to the current positions: 10 + 5 gives 15, and 40 - 20 gives 20.
			group.MoveDelta(5, -20);
			group.WaitForDone();
			Assert.Equal(new[] { 15, 20 }, new[] { a.CurrentPosition, b.CurrentPosition });

			group.MoveHome();
			// E1 and E3 are the end switches of M1 and M2, and turning both on brings both motors
			// home to 0.
			Stand.Later(100, () => { Stand.Input(1, true); Stand.Input(3, true); });
			group.WaitForDone();
			Assert.Equal(0, Stand.Outputs);
			Assert.Equal(new[] { 0, 0 }, new[] { a.CurrentPosition, b.CurrentPosition });
		}
	}

	public class DeviceThreadTests : Connected
	{
		[Fact]
		public void Start_StartsTheEventDevices_SuspendStopsThemAndTheOutputs_ResumeGoesOn()
		{
			Sensor withEvents = new Sensor(fd, Inp.E1);
			new Sensor(fd, false, Inp.E2);
			Motor m = new Motor(fd, Out.M2);
			int up = 0, down = 0;
			withEvents.ChangedToTrue += s => up++;
			withEvents.ChangedToFalse += s => down++;
			StartThreads();
			Stand.Input(1, true);
			Assert.True(Stand.Until(() => up == 1));

			m.Left();
			// Suspend switches off the outputs, so M2 left no longer shows in the word.
			fd.Suspend();
			Assert.Equal(0, Stand.Outputs);
			Stand.Input(1, false);
			Thread.Sleep(300);
			// While suspended, the fall of E1 raises no event within 300 ms.
			Assert.Equal(0, down);

			fd.Resume();
			// After Resume, the fall that happened during the suspension is reported.
			Assert.True(Stand.Until(() => down == 1));
		}
	}
}
