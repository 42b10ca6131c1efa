namespace A
{
	internal sealed class JM
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static JM A;
	}
}
