namespace A
{
	internal sealed class OK
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static OK A;
	}
}
