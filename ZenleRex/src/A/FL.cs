namespace A
{
	internal sealed class FL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static FL A;
	}
}
