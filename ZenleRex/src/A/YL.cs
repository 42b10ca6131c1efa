namespace A
{
	internal sealed class YL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static YL A;
	}
}
