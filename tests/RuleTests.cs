/*
 * Asserts the messages that device calls throw when the link is lost, and that waits end on
 * NotHalt and on Esc. Each message names the problem, the interface call and then the device
 * member that made it, as in InterfaceProblem.SetMotor.DualOutput.Off, so these strings also pin
 * the call paths.
 */
using System;
using Xunit;

namespace FishDevices40.Tests
{
	/// <summary>The error paths and halt rules that every job rests on.</summary>
	public class RuleTests : Connected
	{
		[Fact]
		public void DeviceCalls_OnALostLink_ThrowFishDevExceptionWithTheirPath()
		{
			Lamp lamp = new Lamp(fd, Out.O1);
			Motor motor = new Motor(fd, Out.M1);
			Sensor sensor = new Sensor(fd, false, Inp.E1);
			PotentioMeter poti = new PotentioMeter(fd, false, Inp.AX, 0, 10);
			VoltageInput volts = new VoltageInput(fd, false, Inp.A1, 0, 10);
			RobMotor rob = new RobMotor(fd, false, Out.M2, 100);
			// The devices are built before the link goes, so only the calls below meet the lost
			// link.
			Stand.Attached(false);

			AssertLost("InterfaceProblem.SetLamp.MonoOutput.On", lamp.On);
			AssertLost("InterfaceProblem.SetMotor.DualOutput.Left", motor.Left);
			AssertLost("InterfaceProblem.SetMotor.DualOutput.Off", motor.Off);
			// A property read needs a lambda, and its message names InputNumber as the caller.
			AssertLost("InterfaceProblem.GetInput.BinaryInput.InputNumber", () => { bool b = sensor.IsTrue; });
			AssertLost("InterfaceProblem.WaitForInput.BinaryInput.WaitForHigh", sensor.WaitForHigh);
			AssertLost("InterfaceProblem.GetAnalog.AnalogInput.ActualValue", () => { int v = poti.ActualValue; });
			AssertLost("InterfaceProblem.GetVoltage.VoltageInput.ActualValue", () => { double v = volts.ActualValue; });
			AssertLost("InterfaceProblem.SetMotor.RobMotor.DriveTo", () => rob.DriveTo(10));
			Assert.Equal("InterfaceProblem.Pause", Assert.Throws<FishFaceException>(() => fd.Pause(100)).Message);

			// During a halt the counting motor lets the lost link pass.
			fd.NotHalt = true;
			// With NotHalt set, DriveTo and DriveHome return without throwing although the link is
			// still lost.
			rob.DriveTo(20);
			rob.DriveHome();
		}

		static void AssertLost(string message, Action call)
		{
			Assert.Equal(message, Assert.Throws<FishDevException>(call).Message);
		}

		[Fact]
		public void Waits_EndOnNotHaltAndOnEsc()
		{
			Sensor sensor = new Sensor(fd, false, Inp.E1);
			Stand.Later(100, () => Stand.Esc(true));
			// Esc ends the wait although E1 never turns on.
			sensor.WaitForInput();
			Assert.False(sensor.IsTrue);
			Stand.Esc(false);

			Motor other = new Motor(fd, Out.M1);
			RobMotor rob = new RobMotor(fd, false, Out.M2, 10000);
			other.Right();
			rob.CurrentPosition = 0;
			rob.DriveTo(5000);
			Stand.Later(100, () => fd.NotHalt = true);
			rob.WaitForDone();
			// Only M1's right bit remains: NotHalt stopped the drive on M2 and left the other
			// motor running.
			Assert.Equal(2, Stand.Outputs);
		}
	}
}
