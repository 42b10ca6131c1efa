namespace A
{
	internal sealed class SK
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static SK A;
	}
}
