namespace FishDevices40
{
	/// <summary>
	/// Serial ports for an interface connected over COM.
	/// </summary>
	public enum Port
	{
		COM1 = 1,
		COM2 = 2,
		COM3 = 3,
		COM4 = 4
	}
}
