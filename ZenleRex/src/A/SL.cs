namespace A
{
	internal sealed class SL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static SL A;
	}
}
