/*
 * Switch and direction values; each German alias equals its English counterpart.
 */
namespace FishDevices40
{
	public enum Dir 
	{
		Aus = Off,
		Off = 0,
		Ein = On,
		On = 1,
		Links = Left,
		Left = 1,
		Rechts = Right,
		Right = 2
	}
}
