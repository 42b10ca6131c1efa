namespace A
{
	internal sealed class CM
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static CM A;
	}
}
