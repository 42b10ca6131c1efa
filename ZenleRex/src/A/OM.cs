namespace A
{
	internal sealed class OM
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static OM A;
	}
}
