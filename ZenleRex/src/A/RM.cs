namespace A
{
	internal sealed class RM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static RM A;
	}
}
