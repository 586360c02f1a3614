namespace FishDevices40
{
	/// <summary>
	/// Output levels from 0 to 15; Full is the level that Left, Right and On use.
	/// </summary>
	public enum Speed
	{
		Off = 0,
		Half = 8,
		Full = 15
	}
}
