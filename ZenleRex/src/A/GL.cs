namespace A
{
	internal sealed class GL
	{
		/// <summary>
		/// Single static instance slot of its own type, null until assigned.
		/// </summary>
		internal static GL A;
	}
}
