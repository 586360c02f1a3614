namespace FishDevices40
{
	/// <summary>
	/// Output numbers: two-way outputs M1..M8 and single outputs O1..O16.
	/// </summary>
	public enum Out
	{
		M1 = 1,
		M2 = 2,
		M3 = 3,
		M4 = 4,
		M5 = 5,
		M6 = 6,
		M7 = 7,
		M8 = 8,
		O1 = 1,
		O2 = 2,
		O3 = 3,
		O4 = 4,
		O5 = 5,
		O6 = 6,
		O7 = 7,
		O8 = 8,
		O9 = 9,
		O10 = 10,
		O11 = 11,
		O12 = 12,
		O13 = 13,
		O14 = 14,
		O15 = 15,
		O16 = 16
	}
}
