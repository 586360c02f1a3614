/*
 * Drives a Motor between a left and a right limit switch and remembers at which end it stopped.
 * Reaching a switch turns the motor off. With events, this happens in the switches' ChangedToTrue
 * handlers; otherwise WaitForDone blocks on the switch ahead. The end is kept in stateValue as
 * Dir.Ein for left, Dir.Rechts for right and Dir.Aus while moving or unknown, and every Go method
 * clears it before starting the motor.
 */
namespace FishDevices40
{
	/// <summary>
	/// Summary description for LimitedMotor.
	/// </summary>
	public class LimitedMotor : DeviceBase
	{
		public event Changed LeftToTrue;
		public event Changed RightToTrue;

		public delegate void Changed(object sender);

		Motor LMotor;
		BinaryInput leftSensor;
		BinaryInput rightSensor;
		/// <summary>
		/// Dir.Ein shares the value 1 with Dir.Left, so it stands for the left end.
		/// </summary>
		Dir stateValue;

		public LimitedMotor(FishDevices fd, Motor Mot, BinaryInput ELeft, BinaryInput ERight): this(fd, true, Mot, ELeft, ERight)
		{
		}
		public LimitedMotor(FishDevices fd, bool WithEvents, Motor Mot, BinaryInput ELeft, BinaryInput ERight): base(fd, false, 102)
		{
			fd.AddDevice(this);
			LMotor = Mot;
			leftSensor = ELeft;
			rightSensor = ERight;
			// Neither IsLeft nor IsRight holds until a switch has been reached.
			stateValue = Dir.Aus;
			if (WithEvents)
			{
				rightSensor.ChangedToTrue += new BinaryInput.Changed(RightEvent);
				leftSensor.ChangedToTrue += new BinaryInput.Changed(LeftEvent);
			}
		}

		/// <summary>
		/// The left switch sets the Ein state and raises LeftToTrue, and the right switch sets
		/// Rechts and raises RightToTrue, as WaitForDone does.
		/// </summary>
		private void LeftEvent(object sender)
		{
				// Each handler passes its sensor, not this object, as the sender.
				LMotor.Off();
				stateValue = Dir.Ein;
				if (LeftToTrue != null)
					LeftToTrue(leftSensor);
		}
		private void RightEvent(object sender)
		{
				LMotor.Off();
				stateValue = Dir.Rechts;
				if (RightToTrue != null)
					RightToTrue(rightSensor);
		}

		public int MotorNumber
		{
			get {return LMotor.OutputNumber;}
		}
		public int LeftSwitch
		{
			get {return leftSensor.InputNumber;}
		}
		public int RightSwitch
		{
			get {return rightSensor.InputNumber;}
		}

		public int MotorState
		{
			get {return LMotor.State;}
		}

		public bool IsLeft
		{
			get {return stateValue == Dir.Ein;}
		}

		public bool IsRight
		{
			get {return stateValue == Dir.Rechts;}
		}

		public void GoLeft(Speed speed)
		{
			// Cleared first, so IsLeft and IsRight stay false while the motor runs.
			stateValue = Dir.Aus;
			LMotor.Go(Dir.Ein, speed);
		}
		public void GoLeft(int Speed)
		{
			stateValue = Dir.Aus;
			// Direction 1 is left and 2 is right, as in Dir.
			LMotor.Go(1, Speed);
		}
		public void GoLeft()
		{
			stateValue = Dir.Aus;
			LMotor.Left();
		}

		public void GoRight(Speed speed)
		{
			stateValue = Dir.Aus;
			LMotor.Go(Dir.Rechts, speed);
		}
		public void GoRight(int Speed)
		{
			stateValue = Dir.Aus;
			LMotor.Go(2, Speed);
		}
		public void GoRight()
		{
			stateValue = Dir.Aus;
			LMotor.Right();
		}

		public void WaitForDone()
		{
			// Only a motor turning left (State 1) waits on the left switch; any other state,
			// including 0 for stopped, waits on the right one.
			if (LMotor.State == 1)//Dir.Ein ist gemeint
			{
				leftSensor.WaitForInput();
				stateValue = Dir.Ein;
			}
			else
			{
				rightSensor.WaitForInput();
				stateValue = Dir.Rechts;
			}
			LMotor.Off();
		}
	}
}
