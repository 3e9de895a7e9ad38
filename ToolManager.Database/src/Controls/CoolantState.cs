namespace ToolManager.Database.Controls
{
	/// <summary>
	/// State of one coolant option, in the numbers TlCoolant stores and TlCoolantViewModel reads.
	/// Off is 2: a new coolant starts every new-style option at 2, and setting 2 clears the
	/// option's position. 0 and 1 are the two on states, which take a position.
	/// </summary>
	public enum CoolantState
	{
		Simplex = 0,
		Duplex = 1,
		Off = 2
	}
}
