/*
 * Checks single and two-way outputs through the output word read from Stand, and the blinking
 * timing. A single output n sets bit n-1. A two-way output Mn writes its direction at bit 2(n-1),
 * 1 for left and 2 for right, and State mirrors that value. AssertBlinks serves Lamp and DLamp
 * alike by taking their BlinkingOn and BlinkingOff as delegates.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace FishDevices40.Tests
{
	public class OutputTests : Connected
	{
		[Fact]
		public void SingleOutputs_OnAndOff_SetAndClearTheirOwnBit()
		{
			// PneuValve takes a plain output number: 16 sets bit 15.
			MonoOutput[] outputs = { new Lamp(fd, Out.O1), new Magnet(fd, Out.O6), new PneuValve(fd, 16) };
			foreach (MonoOutput o in outputs)
				o.On();
			Assert.Equal(1 | 1 << 5 | 1 << 15, Stand.Outputs);
			Assert.Equal(1, outputs[1].State);

			outputs[1].Off();
			Assert.Equal(1 | 1 << 15, Stand.Outputs);
			Assert.Equal(0, outputs[1].State);
		}

		[Fact]
		public void Blinking_FollowsTheGivenTimes_AndBlinkingOffLeavesTheOutputOff()
		{
			Lamp lamp = new Lamp(fd, Out.O3);
			AssertBlinks(lamp.BlinkingOn, lamp.BlinkingOff, 1 << 2);
			DLamp dlamp = new DLamp(fd, Out.M4);
			AssertBlinks(dlamp.BlinkingOn, dlamp.BlinkingOff, 1 << 6);
		}

		static void AssertBlinks(Action<int, int> blinkingOn, Action blinkingOff, int bit)
		{
			Func<bool> lit = () => (Stand.Outputs & bit) != 0;
			// The checks below treat 60 as the lit time and 400 as the dark time.
			blinkingOn(60, 400);
			Assert.True(Stand.Until(lit));
			Assert.True(Stand.Until(() => !lit()));
			// Blinking on again while it blinks leaves one thread blinking, not two.
			blinkingOn(60, 400);
			Assert.True(Stand.Until(lit));
			Assert.True(Stand.Until(() => !lit()));
			Stopwatch dark = Stopwatch.StartNew();
			Assert.True(Stand.Until(lit));
			Stopwatch bright = Stopwatch.StartNew();
			// 350 leaves 50 ms of slack on the 400 ms dark time for the 5 ms polling.
			Assert.True(dark.ElapsedMilliseconds >= 350);
			Assert.True(Stand.Until(() => !lit()));
			Assert.True(bright.ElapsedMilliseconds < dark.ElapsedMilliseconds);

			blinkingOff();
			// 700 ms is more than one full 460 ms cycle.
			Thread.Sleep(700);
			Assert.False(lit());
		}

		[Fact]
		public void TwoWayOutputs_ShowTheirDirectionInTheOutputWord()
		{
			Motor m = new Motor(fd, Out.M3);
			Action<int> expect = dir =>
			{
				Assert.Equal(dir << 4, Stand.Outputs);
				Assert.Equal(dir, m.State);
			};
			m.Left(); expect(1);
			m.Right(Speed.Half); expect(2);
			m.Off(); expect(0);
			// On, Forward and Up go left (1), while Backward and Down go right (2), with or
			// without a speed.
			m.On(8); expect(1);
			m.Go(Dir.Right); expect(2);
			m.Go(Dir.Off, Speed.Full); expect(0);
			m.Forward(); expect(1);
			m.Backward(Speed.Half); expect(2);
			m.Up(5); expect(1);
			m.Down(); expect(2);
			m.Off();

			DualOutput[] others = { new Buzzer(fd, Out.M1), new DMagnet(fd, Out.M2), new DPneuValve(fd, 8) };
			foreach (DualOutput o in others)
				o.On();
			// Buzzer on M1, DMagnet on M2 and DPneuValve 8 each write 1 at the low bit of their
			// pair: bits 0, 2 and 14.
			Assert.Equal(1 | 1 << 2 | 1 << 14, Stand.Outputs);
		}
	}
}
