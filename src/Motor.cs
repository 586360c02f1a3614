/*
 * Gives a motor output direction names on top of DualOutput: Forward and Up each call Left, and
 * Backward and Down each call Right. Each has the same three overloads (none, Speed, int), passing
 * the speed through unchanged. It keeps no state of its own; State still reports 1 or 2 as set by
 * Left and Right.
 */
using System;

namespace FishDevices40
{
	public class Motor : DualOutput
	{
		#region constructor
		public Motor(FishDevices fd, Out MotorNumber)
			: this(fd, Convert.ToInt32(MotorNumber)) { }
		public Motor(FishDevices fd, int MotorNumber)
			: base(fd, MotorNumber) { }
        #endregion
		#region methods
		public void Forward()
		{
			this.Left();
		}
		public void Forward(Speed speed)
		{
			this.Left(speed);
		}
		public void Forward(int Speed)
		{
			this.Left(Speed);
		}
		public void Backward()
		{
			this.Right();
		}
		public void Backward(Speed speed)
		{
			this.Right(speed);
		}
		public void Backward(int Speed)
		{
			this.Right(Speed);
		}
		#endregion
		#region metodes
		public void Up()
		{
			this.Left();
		}
		public void Up(Speed speed)
		{
			this.Left(speed);
		}
		public void Up(int Speed)
		{
			this.Left(Speed);
		}
		public void Down()
		{
			this.Right();
		}
		public void Down(Speed speed)
		{
			this.Right(speed);
		}
		public void Down(int Speed)
		{
			this.Right(Speed);
		}
		#endregion
	}
}
