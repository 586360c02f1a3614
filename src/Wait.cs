namespace FishDevices40
{
	/// <summary>
	/// Why a wait for a motor ended: the motor finished, the time ran out, NotHalt or ESC.
	/// </summary>
	public enum Wait
	{
		Ende,
		Time,
		NotHalt,
		ESC
	}
}
