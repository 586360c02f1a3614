/*
 * Moves several RobMotor objects as a group, registered with fd under device number 103. MoveTo
 * and MoveDelta hand the nth value to the nth motor. With events, each motor's ChangedPosition
 * calls EventTrigger, which gathers all positions and reports Ready only when every motor's State
 * is 0. State here is 1 from a move call until such a Ready report or WaitForDone.
 */
namespace FishDevices40
{
	/// <summary>
	/// Summary description for RobMotors.
	/// </summary>
	public class RobMotors : DeviceBase
	{
		public event PositionS ChangedPosition;
		public event PositionS FinalPosition;

		public delegate void PositionS(object sender, int[] Pos, bool Ready);

		RobMotor[] RMotList;
		int[] PosList;
		int anzMot;
		int anzPos;
		int stateValue;

		public RobMotors(FishDevices fd, params RobMotor[] RMotList): this(fd, true, RMotList)
		{
		}
		public RobMotors(FishDevices fd, bool WithEvents, params RobMotor[] RMotList): base(fd, false, 103)
		{
			fd.AddDevice(this);
			anzMot = RMotList.Length;
			anzPos = 0;
			stateValue = 0;
			this.RMotList = new RobMotor[anzMot];
			for (int n = 0; n < anzMot; n++ )
			{
				this.RMotList[n] = RMotList[n];
				if (WithEvents)
					this.RMotList[n].ChangedPosition += new RobMotor.Position(EventTrigger);
			}
			PosList = new int[anzMot];
		}

		private void EventTrigger(object sender, int Pos, bool Ready)
		{
			// The calling motor's own Ready is ignored; readiness is taken from all motors at
			// once.
			Ready = true;
			for (int n = 0; n < anzMot; n++)
			{
				// The same array is handed to every event, so handlers that keep it see later
				// positions overwrite it.
				PosList[n] = RMotList[n].ActualPosition;
				if (RMotList[n].State != 0)
					Ready = false;
			}
			if (ChangedPosition != null)
				ChangedPosition(this, PosList, Ready);
			if (FinalPosition != null)
				if (Ready)
					FinalPosition(this, PosList, Ready);
			if (Ready)
				stateValue = 0;
		}

		public int State
		{
			get {return stateValue;}
		}

		public void MoveHome()
		{
			stateValue = 1;
			for (int n = 0; n < anzMot; n++)
			{
				RMotList[n].DriveHome();
			}
		}

		public void WaitForDone()
		{
			for (int n = 0; n < anzMot; n++)
			{
				RMotList[n].WaitForDone();
			}
			stateValue = 0;
		}

		public void MoveTo(params int[] DestPos)
		{
			// Fewer values than motors leave the remaining motors alone; more values run past
			// RMotList and throw.
			anzPos = DestPos.Length;
			stateValue = 1;
			for (int n = 0; n < anzPos; n++)
			{
				RMotList[n].DriveTo(DestPos[n]);
			}
		}

		public void MoveDelta(params int[] DestDelta)
		{
			anzPos = DestDelta.Length;
			stateValue = 1;
			for (int n = 0; n < anzPos; n++)
			{
				RMotList[n].DriveDelta(DestDelta[n]);
			}
		}

		public RobMotor this[int index]
		{
			get{return RMotList[index];}
			// Assignments through the indexer are ignored.
			set{}
		}

	}
}
