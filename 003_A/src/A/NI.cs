namespace A
{
	/// <summary>
	/// The detail tables HH's detail links open in UI (laid out as HH's schedule tables: row 0
	/// the header, then one row per line). Their rows were not shipped, so each holds none.
	/// </summary>
	internal static class NI
	{
		internal static readonly string[,] QB = new string[0, 7];
		internal static readonly string[,] RB = new string[0, 7];
	}
}
