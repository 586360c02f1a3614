using System.Diagnostics;
using System.Threading;
using Xunit;

namespace FishDevices40.Tests
{
	/// <summary>
	/// A lost link while every kind of device thread runs. The test host lets a thread end on an
	/// unhandled exception (its legacyUnhandledExceptionPolicy), and a program does not, so the case
	/// runs this assembly as a program of its own.
	/// </summary>
	public class LostLinkTests
	{
		[Fact]
		public void ALostLink_EndsTheDeviceThreads_NotTheProgram()
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(LostLinkTests).Assembly.Location + "\"");
			start.UseShellExecute = false;
			using (Process program = Process.Start(start))
			{
				Assert.True(program.WaitForExit(60000));
				Assert.Equal(0, program.ExitCode);
			}
		}

		/// <summary>The program: the device and blinking threads run, then the link goes.</summary>
		static int Main()
		{
			FishDevices fd = new FishDevices();
			fd.Connect(IFTypen.ftROBO_IF_USB, 0);
			new Sensor(fd, Inp.E1);
			new PotentioMeter(fd, Inp.AX, 0, 10);
			new VoltageInput(fd, Inp.A1, 0, 10);
			new IRInput(fd, IRCode.Code1, IRKeys.M1);
			new ImpulseSensor(fd, Inp.E7);
			RobMotor rob = new RobMotor(fd, Out.M2, 100);
			fd.Start();
			new Lamp(fd, Out.O1).BlinkingOn(30);
			new DLamp(fd, Out.M4).BlinkingOn(30);
			rob.CurrentPosition = 0;
			rob.DriveTo(100);
			Thread.Sleep(300);
			Stand.Attached(false);
			Thread.Sleep(1000);
			return 0;
		}
	}
}
