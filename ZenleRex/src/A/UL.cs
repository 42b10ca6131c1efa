namespace A
{
	internal sealed class UL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static UL A;
	}
}
