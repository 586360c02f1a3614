/*
 * Joins a lamp, either a Lamp or a DLamp, with a PhotoTransistor into one barrier, registered with
 * fd under device number 101. A true photo input counts as free and false as broken. The photo's
 * edge events are passed on as ChangedToFree and ChangedToBroken with the barrier as sender, and
 * the wait methods block on the photo input.
 */
namespace FishDevices40
{
	/// <summary>
	/// Summary description for LightBarrier.
	/// </summary>
	public class LightBarrier: DeviceBase
	{
		public event Changed ChangedToFree;
		public event Changed ChangedToBroken;

		public delegate void Changed(object sender);

		DLamp BDLamp;
		Lamp BLamp;
		PhotoTransistor Photo;

		public LightBarrier(FishDevices fd, Lamp BLamp, PhotoTransistor Photo): this(fd, false, BLamp, Photo)
		{
		}
		/// <summary>
		/// This overload subscribes to the photo events whatever WithEvents says; the DLamp
		/// overload subscribes only when it is true.
		/// </summary>
		public LightBarrier(FishDevices fd, bool WithEvents, Lamp BLamp, PhotoTransistor Photo): base(fd, false, 101)
		{
			fd.AddDevice(this);
			BDLamp = null;
			this.BLamp = BLamp;
			this.Photo = Photo;
			Photo.ChangedToFalse += new BinaryInput.Changed(BrokenEvent);
			Photo.ChangedToTrue += new BinaryInput.Changed(FreeEvent);
		}

		public LightBarrier(FishDevices fd, DLamp BDLamp, PhotoTransistor Photo):this(fd, true, BDLamp, Photo)
		{
		}
		public LightBarrier(FishDevices fd, bool WithEvents, DLamp BDLamp, PhotoTransistor Photo): base(fd, false, 101)
		{
			fd.AddDevice(this);
			this.BDLamp = BDLamp;
			BLamp = null;
			this.Photo = Photo;
			if (WithEvents)
			{
				Photo.ChangedToFalse += new BinaryInput.Changed(BrokenEvent);
				Photo.ChangedToTrue += new BinaryInput.Changed(FreeEvent);
			}
		}

		private void FreeEvent(object sender)
		{
			if (ChangedToFree != null)
				ChangedToFree(this);
		}
		private void BrokenEvent(object sender)
		{
			if (ChangedToBroken != null)
				ChangedToBroken(this);
		}

		public int PhotoNumber
		{
			get {return Photo.InputNumber;}
		}

		/// <summary>
		/// When no Lamp was given, the DLamp supplies the number.
		/// </summary>
		public int LampNumber
		{
			get
			{
				if (BLamp != null)
					return BLamp.OutputNumber;
				else
					return BDLamp.OutputNumber;
			}
		}

		public bool IsFree
		{
			get {return Photo.IsTrue;}
		}

		public bool IsBroken
		{
			get {return !Photo.IsTrue;}
		}

		/// <summary>
		/// A DLamp takes precedence; exactly one of the two lamp fields is set by each constructor.
		/// </summary>
		public void On()
		{
			if (BDLamp != null)
				BDLamp.On();
			else
				BLamp.On();
		}

		public void Off()
		{
			if (BDLamp != null)
				BDLamp.Off();
			else
				BLamp.Off();
		}

		public void WaitForBroken()
		{
			Photo.WaitForInput(false);
		}
		public void WaitForFree()
		{
			Photo.WaitForInput(true);
		}
		/// <summary>
		/// A passage means broken and then free again, so an object already in the beam only needs
		/// to leave it.
		/// </summary>
		public void WaitForPassed()
		{
			this.WaitForBroken();
			this.WaitForFree();
		}
	}
}
