using System;

namespace FishDevices40
{
	/// <summary>
	/// Summary description for RobMotor.
	/// </summary>
	public class RobMotor : DualOutput
	{
		public event Position ChangedPosition;
		public event Position FinalPosition;

		public delegate void Position(object sender, int Pos, bool Ready);

		int MaxPos;
		int StartPos;
		int DestPos;
		int ActPos;

		public RobMotor(FishDevices fd, Out MotNr, int MaxPosition):this(fd, true, Convert.ToInt32(MotNr), MaxPosition)
		{
		}
		public RobMotor(FishDevices fd, int MotNr, int MaxPosition): this(fd, true, MotNr, MaxPosition)
		{
		}

		public RobMotor(FishDevices fd, bool WithEvents, Out MotNr, int MaxPosition):this(fd, WithEvents, Convert.ToInt32(MotNr), MaxPosition)
		{
		}
		public RobMotor(FishDevices fd, bool WithEvents, int MotNr, int MaxPosition): base(fd, MotNr)
		{
			MaxPos = MaxPosition;
			// 9999 is used as the starting position, so a first DriveTo moves down until DriveHome
			// or CurrentPosition sets a real base.
			StartPos = 9999;
			DestPos = 0;
			threadInterval = 11;
			this.WithEvents = WithEvents;
			if (this.WithEvents)
			{
				deviceThread = new System.Threading.Thread(EndsAlone(EventLoop));
				deviceThread.IsBackground = true;
			}
		}

		private void EventLoop()
		{
			while (!fd.NotHalt && !fd.ESC)
			{
				int remaining;
				// Nothing is reported before DriveTo or DriveHome starts a move, nor after it is
				// done.
				if (stateValue == 0)
				{
					System.Threading.Thread.Sleep(threadInterval);
					continue;
				}
				// GetCounter gives the impulses still left in the running move, so remaining 0
				// means the target has been reached.
				remaining = fd.GetCounter(ImpulseSwitch);
				if (fd.GetInputs() == unchecked((int)FishBase.rbFehler))
					throw new FishDevException("InterfaceProblem.RobMotor");
				bool ready = false;
				if (StartPos < DestPos)
				{
					// Example: target 50 with 8 impulses remaining gives 42 when driving up, or 58
					// when driving down.
					ActPos = DestPos - remaining;
					if (remaining == 0)
					{
						ready = true;
						StartPos = DestPos;
					}
				}
				else
				{
					ActPos = DestPos + remaining;
					if (remaining == 0)
					{
						ready = true;
						StartPos = DestPos;
					}
				}
				if (ready)
				{
					stateValue = 0;
				}
				if (ChangedPosition != null)
					ChangedPosition(this, ActPos, ready);
				if (FinalPosition != null && ready)
					FinalPosition(this, ActPos, true);
				System.Threading.Thread.Sleep(threadInterval);
			}
		}

		public int MotorNumber
		{
			get {return DeviceNumber;}
		}

		public int EndSwitch
		{
			// Each motor uses two inputs: motor 1 uses inputs 1 and 2, motor 2 uses 3 and 4.
			get {return (DeviceNumber - 1) * 2 + 1;}
		}

		public int ImpulseSwitch
		{
			get {return (DeviceNumber - 1) * 2 + 2;}
		}

		public int MaxPosition
		{
			get {return MaxPos;}
		}

		public int CurrentPosition
		{
			get {return StartPos;}
			set {StartPos = value;}
		}

		public int ActualPosition
		{
			get {return ActPos;}
		}

		public void DriveHome()
		{
			DestPos = 0;
			// Drives in direction 1 for up to 9999 impulses, so the move ends at the end switch.
			// The state follows the motor command, so the event loop never takes the count that
			// the last move left for this one.
			try
			{fd.SetMotor(DeviceNumber, 1, (int)Speed.Full, 9999); stateValue = 1;}
			catch (FishFaceException ff)
			{
				// Interface errors are thrown only while NotHalt is false; during a halt they are
				// ignored.
				if (!fd.NotHalt)
				{
					throw new FishDevException(ff.Message + ".RobMotor.DriveHome");
				}
			}
		}

		public void DriveDelta(int Inc)
		{
			DriveTo(StartPos + Inc);
		}

		public void DriveTo(int Pos)
		{
			int lastDest = DestPos;
			DestPos = Pos;
			// Targets above MaxPos are clamped; negative targets are not.
			if (DestPos > MaxPos)
				DestPos = MaxPos;
			try
			{
				// A move still running counts from where the motor stands now, not from its start.
				if (stateValue != 0)
					StartPos = stateValue == 2 ? lastDest - fd.GetCounter(ImpulseSwitch) : lastDest + fd.GetCounter(ImpulseSwitch);
				// As in DriveHome, the state follows the motor command.
				if (DestPos > StartPos)
				{
					fd.SetMotor(DeviceNumber, 2, (int)Speed.Full, DestPos - StartPos);
					stateValue = 2;
				}
				else
				{
					// A target equal to the current position sends no motor command.
					if (StartPos > DestPos)
						fd.SetMotor(DeviceNumber, 1, (int)Speed.Full, StartPos - DestPos);
					stateValue = 1;
				}
			}
			catch (FishFaceException ff)
			{
				if (!fd.NotHalt)
				{
					throw new FishDevException(ff.Message + ".RobMotor.DriveTo");
				}
			}
		}

		public void WaitForDone()//Nicht elegant, kommt aber wohl nie zum Tragen
		{
			try
			{
				fd.WaitForMotor(0, DeviceNumber);
			}
			catch (FishFaceException ff)
			{
				if (!fd.NotHalt)
				{
					throw new FishDevException(ff.Message + ".RobMotor.WaitForDone");
				}
			}
			// The base is set to the target even when the wait ended by an ignored error.
			StartPos = DestPos;
			stateValue = 0;
		}
	}
}
