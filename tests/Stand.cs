using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace FishDevices40.Tests
{
	/// <summary>
	/// The stand-in's test exports (stubs/umFish40.c): they set the interface's state and read its
	/// output word. It is the same loaded copy that the library calls.
	/// </summary>
	static class Stand
	{
		const string Lib = "libumFish40.so";
		[DllImport(Lib)] static extern void stand_SetInput(int nr, int on);
		[DllImport(Lib)] public static extern void stand_SetAnalog(int nr, int value);
		[DllImport(Lib)] public static extern void stand_SetVoltage(int nr, int value);
		[DllImport(Lib)] static extern void stand_SetIRKey(int code, int key, int pressed);
		[DllImport(Lib)] static extern void stand_SetKey(int vk, int down);
		[DllImport(Lib)] static extern void stand_SetAttached(int attached);
		[DllImport(Lib)] static extern int stand_GetOutputs();

		public static void Input(int nr, bool on) { stand_SetInput(nr, on ? 1 : 0); }
		public static void IRKey(int code, int key, bool pressed) { stand_SetIRKey(code, key, pressed ? 1 : 0); }
		public static void Esc(bool down) { stand_SetKey(27, down ? 1 : 0); }
		public static void Attached(bool attached) { stand_SetAttached(attached ? 1 : 0); }
		public static int Outputs { get { return stand_GetOutputs(); } }

		public static void Reset()
		{
			Attached(true);
			Esc(false);
			for (int i = 1; i <= 16; i++)
				Input(i, false);
			for (int key = 1; key <= 11; key++)
			{
				IRKey(1, key, false);
				IRKey(2, key, false);
			}
		}

		/// <summary>Polls, pumping messages, until the condition holds or the bound runs out.</summary>
		public static bool Until(Func<bool> condition, int ms = 5000)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.ElapsedMilliseconds > ms)
					return false;
				Application.DoEvents();
				Thread.Sleep(5);
			}
			return true;
		}

		/// <summary>Runs an action on another thread after a delay, as a switch or a user would.</summary>
		public static void Later(int ms, Action action)
		{
			Thread t = new Thread(() => { Thread.Sleep(ms); action(); });
			t.IsBackground = true;
			t.Start();
		}
	}

	/// <summary>
	/// A FishDevices connected over USB to a fresh stand-in; Dispose halts the device threads,
	/// gives them a moment to end and disconnects.
	/// </summary>
	public abstract class Connected : IDisposable
	{
		protected readonly FishDevices fd = new FishDevices();
		readonly Timer watchdog;

		protected Connected()
		{
			Stand.Reset();
			fd.Connect(IFTypen.ftROBO_IF_USB, 0);
			// A wait that never ends is halted, so the test fails instead of hanging.
			watchdog = new Timer(state => fd.NotHalt = true, null, 20000, Timeout.Infinite);
		}

		/// <summary>Gives the device threads that fd.Start started the time to read their first state.</summary>
		protected void StartThreads()
		{
			fd.Start();
			Thread.Sleep(500);
		}

		public void Dispose()
		{
			watchdog.Dispose();
			Stand.Reset();
			fd.NotHalt = true;
			Thread.Sleep(200);
			fd.DisConnect();
		}
	}
}
