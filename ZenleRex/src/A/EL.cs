namespace A
{
	internal sealed class EL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static EL A;
	}
}
