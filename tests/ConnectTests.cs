/*
 * Checks connecting and disconnecting a FishDevices over USB and COM, the messages thrown while
 * Stand reports the interface detached, and that waits run again after a reconnect. ConnectTests
 * resets Stand in its constructor, so each case starts attached with every input off. WaitTests
 * inherits from Connected, which also connects over USB and arms a 20-second watchdog that sets
 * NotHalt. Connect throws FishDevException and Finish and Pause throw FishFaceException, each with
 * a dotted message naming the problem and then the call.
 */
using System.Diagnostics;
using Xunit;

namespace FishDevices40.Tests
{
	public class ConnectTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so this reset runs before every case.
		/// </summary>
		public ConnectTests() { Stand.Reset(); }

		[Fact]
		public void ConnectOverUsb_ReportsTheDevice_AndDisConnectSwitchesOffAndCloses()
		{
			FishDevices fd = new FishDevices();
			// The second argument comes back as SerialNr below.
			fd.Connect(IFTypen.ftROBO_IF_USB, 4711);
			DeviceData d = fd.ActDevice;
			Assert.Equal("ftROBO_IF_USB", d.Name);
			Assert.Equal(60, d.Type);
			Assert.Equal(4711, d.SerialNr);
			Assert.Equal("1.02.03.04", d.Firmware);

			new Motor(fd, Out.M2).Right();
			new Lamp(fd, Out.O1).On();
			// Motor M2 right and lamp O1 on set bits in the output word, so the zero after
			// DisConnect shows that it switched them off.
			Assert.NotEqual(0, Stand.Outputs);

			fd.DisConnect();
			Assert.Equal(0, Stand.Outputs);
			// After DisConnect, Finish throws with KeinOpen, the prefix that Pause also gets on a
			// FishDevices that was never connected.
			FishFaceException e = Assert.Throws<FishFaceException>(() => fd.Finish());
			Assert.Equal("KeinOpen.Finish", e.Message);
		}

		[Fact]
		public void ConnectOverCom_ReportsTheDevice()
		{
			FishDevices fd = new FishDevices();
			fd.Connect(IFTypen.ftROBO_IF_COM, Port.COM2, 5);
			Assert.Equal("ftROBO_IF_COM", fd.ActDevice.Name);
			Assert.False(fd.Finish());
			fd.DisConnect();
		}

		[Fact]
		public void Connect_WhileDetached_ThrowsInterfaceProblem()
		{
			Stand.Attached(false);
			// Both connection kinds fail with the same message while Stand reports the interface
			// detached.
			FishDevException e = Assert.Throws<FishDevException>(() => new FishDevices().Connect(IFTypen.ftROBO_IF_USB, 0));
			Assert.Equal("InterfaceProblem.Connect", e.Message);
			e = Assert.Throws<FishDevException>(() => new FishDevices().Connect(IFTypen.ftROBO_IF_COM, Port.COM1, 5));
			Assert.Equal("InterfaceProblem.Connect", e.Message);
		}

		[Fact]
		public void ConnectAgain_AfterDisConnect_ReArmsTheWaits()
		{
			FishDevices fd = new FishDevices();
			fd.Connect(IFTypen.ftROBO_IF_USB, 0);
			fd.DisConnect();
			fd.Connect(IFTypen.ftROBO_IF_USB, 0);
			// A pause that runs its full time after the second Connect shows the earlier
			// DisConnect left nothing that ends waits early. The 10 ms slack allows for timer
			// granularity.
			Stopwatch watch = Stopwatch.StartNew();
			fd.Pause(200);
			Assert.True(watch.ElapsedMilliseconds >= 190);
			fd.DisConnect();
		}
	}

	/// <summary>
	/// Inherits the connected fd, the per-test reset and the watchdog from Connected.
	/// </summary>
	public class WaitTests : Connected
	{
		[Fact]
		public void Pause_RunsItsTime_AndEndsEarlyOnNotHaltAndOnEsc()
		{
			Stopwatch watch = Stopwatch.StartNew();
			fd.Pause(300);
			Assert.True(watch.ElapsedMilliseconds >= 290);

			watch.Restart();
			// NotHalt is set from another thread 100 ms into a 20-second pause, and ending well
			// under 10 seconds shows that the flag ends it early.
			Stand.Later(100, () => fd.NotHalt = true);
			fd.Pause(20000);
			Assert.True(watch.ElapsedMilliseconds < 10000);
			// Cleared here so that the Esc case below ends on Esc alone.
			fd.NotHalt = false;

			watch.Restart();
			Stand.Later(100, () => Stand.Esc(true));
			fd.Pause(20000);
			Assert.True(watch.ElapsedMilliseconds < 10000);
		}

		[Fact]
		public void Finish_IsTrueWhileItsInputIsOn()
		{
			Stand.Input(5, true);
			Assert.True(fd.Finish(Inp.E5));
			Stand.Input(5, false);
			Assert.False(fd.Finish(Inp.E5));
		}

		[Fact]
		public void Finish_OnALostLink_AndPauseBeforeConnect_Throw()
		{
			Stand.Attached(false);
			// With the link lost, Finish on an input throws InterfaceProblem. Pause on a
			// FishDevices that was never connected throws KeinOpen instead.
			Assert.Equal("InterfaceProblem.Finish", Assert.Throws<FishFaceException>(() => fd.Finish(Inp.E1)).Message);
			Assert.Equal("KeinOpen.Pause", Assert.Throws<FishFaceException>(() => new FishDevices().Pause(10)).Message);
		}
	}
}
