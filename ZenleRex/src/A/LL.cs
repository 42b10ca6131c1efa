namespace A
{
	internal sealed class LL
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static LL A;
	}
}
