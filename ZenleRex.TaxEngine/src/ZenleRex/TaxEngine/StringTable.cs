namespace ZenleRex.TaxEngine
{
	/// <summary>
	/// Hidden-string lookup of the engine (its table is not shipped): gives a stable key made
	/// from the number, never text.
	/// </summary>
	internal static class StringTable
	{
		internal static string Get(int n)
		{
			return "S" + n;
		}
	}
}
