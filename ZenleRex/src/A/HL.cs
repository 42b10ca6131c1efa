namespace A
{
	internal sealed class HL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static HL A;
	}
}
