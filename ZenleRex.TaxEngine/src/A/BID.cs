namespace A
{
	/// <summary>
	/// Hidden-string lookup of the 2012 engine build (its table is not shipped): gives a stable
	/// key made from the number, never text.
	/// </summary>
	internal static class BID
	{
		internal static string B(int n)
		{
			return "B" + n;
		}
	}
}
