namespace A
{
	internal sealed class TL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static TL A;
	}
}
