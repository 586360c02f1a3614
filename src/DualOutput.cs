/*
 * Drives one output of the interface in two directions or off, remembering the last command in
 * State. Every method ends in fd.SetMotor with the device number, a state value and, except for
 * Off, a speed. A FishFaceException from it is rethrown as a FishDevException tagged with the
 * method name. The device registers itself with fd and never gets a polling thread.
 */
using System;

namespace FishDevices40
{
	public class DualOutput : DeviceBase
	{
		#region constants
		#endregion
		#region fields
		/// <summary>
		/// 0 after construction and Off, 1 after Left or On, 2 after Right; Go stores whatever Dir
		/// number it is given.
		/// </summary>
		protected int stateValue;
		#endregion
		#region constructor
		public DualOutput(FishDevices fd, Out OutputNumber) : this(fd, Convert.ToInt32(OutputNumber)) { }
		public DualOutput(FishDevices fd, int OutputNumber)
			: base(fd, false, OutputNumber)
		{
			this.fd.AddDevice(this);
			stateValue = 0;
		}
		#endregion
		#region properties
		public int State
		{
			get { return this.stateValue; }
		}
		public int OutputNumber
		{
			get 
			{
				return this.DeviceNumber;
			}
		}
		#endregion
		#region Methoden
		public void On()
		{
			this.Left(Speed.Full);
		}
		public void On(Speed speed)
		{
			this.Left(speed);
		}
		public void On(int Speed)
		{
			this.Left(Speed);
		}
		public void Left()
		{
			this.Left(Speed.Full);
		}
		public void Left(Speed speed)
		{
			this.Left(Convert.ToInt32(speed));
		}
		public void Left(int Speed)
		{
			// The state is stored before the call, so State already reads 1 even if SetMotor then
			// throws.
			this.stateValue = 1;
			try
			{
				this.fd.SetMotor(this.DeviceNumber, this.stateValue, Speed);
			}
			catch (FishFaceException e)
			{
				throw new FishDevException(e.Message + ".DualOutput.Left");
			}

		}
		public void Right()
		{
			this.Right(Speed.Full);
		}
		public void Right(Speed speed)
		{
			this.Right(Convert.ToInt32(speed));
		}
		public void Right(int Speed)
		{
			this.stateValue = 2;
			try
			{
				this.fd.SetMotor(this.DeviceNumber, this.stateValue, Speed);
			}
			catch (FishFaceException e)
			{
				throw new FishDevException(e.Message + ".DualOutput.Right");
			}
		}
		public void Off()
		{
			this.stateValue = 0;
			try
			{
				this.fd.SetMotor(this.DeviceNumber, this.stateValue);
			}
			catch (FishFaceException e)
			{
				throw new FishDevException(e.Message + ".DualOutput.Off");
			}
		}
		public void Go(Dir dir)
		{
			this.Go(Convert.ToInt32(dir));
		}
		public void Go(int Dir)
		{
			// Without a speed, Go uses Speed.Full, as Left and Right do.
			this.Go(Dir, (int)Speed.Full);
		}
		public void Go(Dir dir, Speed speed)
		{
			this.Go(Convert.ToInt32(dir), Convert.ToInt32(speed));
		}
		public void Go(int Dir, int Speed)
		{
			this.stateValue = Dir;
			try
			{
				this.fd.SetMotor(this.DeviceNumber, this.stateValue, Speed);
			}
			catch (FishFaceException e)
			{
				throw new FishDevException(e.Message + ".DualOutput.Go");
			}
		}

		#endregion
	}
}
