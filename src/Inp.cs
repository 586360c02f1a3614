namespace FishDevices40
{
	/// <summary>
	/// Input numbers: digital inputs E1..E16, analog inputs AX and AY, voltage inputs A1, A2 and AV.
	/// </summary>
	public enum Inp
	{
		E1 = 1,
		E2 = 2,
		E3 = 3,
		E4 = 4,
		E5 = 5,
		E6 = 6,
		E7 = 7,
		E8 = 8,
		E9 = 9,
		E10 = 10,
		E11 = 11,
		E12 = 12,
		E13 = 13,
		E14 = 14,
		E15 = 15,
		E16 = 16,
		AX = 1,
		AY = 2,
		A1 = 1,
		A2 = 2,
		AV = 3
	}
}
