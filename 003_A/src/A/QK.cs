namespace A
{
	internal sealed class QK
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static QK A;
	}
}
