/*
 * Treats one key of an infrared remote as an input device, read through fd.GetIRKey with a code
 * and a key number. Every constructor ends in the last one, which stores the code, passes the key
 * number on as DeviceNumber and registers the device with fd. With events on, a background loop
 * polls the key every 22 ms and raises an event only when its state flips.
 */
using System;

namespace FishDevices40
{
	/// <summary>
	/// Numbering starts at 1, so M3R is 1, M3L is 2 and so on up to Code1 at 11.
	/// </summary>
	public enum IRKeys {M3R = 1, M3L, M1, M2, M3, Code2, M1BW, M1FW, M2L, M2R, Code1}
	public enum IRCode {All, Code1, Code2}

	public class IRInput : DeviceBase
	{
		public event Changed ChangedToTrue;
		public event Changed ChangedToFalse;

		public delegate void Changed(object sender);

		bool actValue;
		bool oldValue;
		int Kode;

		public IRInput(FishDevices fd, IRCode Kode, IRKeys KeyNr): this(fd, true, Convert.ToInt32(Kode), Convert.ToInt32(KeyNr))
		{}
		public IRInput(FishDevices fd, int Kode, int KeyNr): this(fd, true, Kode, KeyNr)
		{}

		public IRInput(FishDevices fd, bool WithEvents, IRCode Kode, IRKeys KeyNr): this(fd, WithEvents, Convert.ToInt32(Kode), Convert.ToInt32(KeyNr))
		{}

		public IRInput(FishDevices fd, bool WithEvents, int Kode, int KeyNr): base(fd, WithEvents, KeyNr)
		{
			this.Kode = Kode;
			threadInterval = 22;
			fd.AddDevice(this);
			if (this.WithEvents)
			{
				deviceThread = new System.Threading.Thread(EndsAlone(EventLoop));
				deviceThread.IsBackground = true;
			}
		}

		private void EventLoop()
		{
			// Seeded before the loop, so a key already held at start raises no ChangedToTrue.
			oldValue = fd.GetIRKey(Kode, DeviceNumber);
			// Polling goes on until fd.NotHalt turns true or ESC is set.
			while (!fd.NotHalt && !fd.ESC)
			{
				if (fd.GetInputs() == unchecked((int)FishBase.rbFehler))
					throw new FishDevException("InterfaceProblem.IRInput");
				actValue = fd.GetIRKey(Kode, DeviceNumber);
				// Comparing with the previous poll turns the level into edges: held keys fire
				// once, not every 22 ms.
				if ((actValue) && (!oldValue) && (ChangedToTrue != null))
					ChangedToTrue(this);
				if ((!actValue) && (oldValue) && (ChangedToFalse != null))
					ChangedToFalse(this);
				oldValue = actValue;
				System.Threading.Thread.Sleep(threadInterval);
			}
		}

		public int IRKeyNr
		{
			get{return DeviceNumber;}
		}
		public int IRCodeNr
		{
			get{return Kode;}
		}
		public bool IsTrue
		{
			get
			{
				try
				{return fd.GetIRKey(Kode, DeviceNumber);}
				catch (FishFaceException ff)
				{throw new FishDevException(ff.Message + ".IRInput");}
			}
		}
		public void WaitForKey()
		{WaitForKey(true);}
		public void WaitForKey(bool OnOff)
		{
			try
			{fd.WaitForInput(Kode, DeviceNumber, OnOff);}
			catch (FishFaceException ff)
			{throw new FishDevException(ff.Message + ".BinaryInput.WaitForInput");}
		}
	}
}
