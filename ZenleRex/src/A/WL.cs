namespace A
{
	internal sealed class WL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static WL A;
	}
}
