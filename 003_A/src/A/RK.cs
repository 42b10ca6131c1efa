namespace A
{
	internal sealed class RK
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static RK A;
	}
}
