namespace A
{
	internal sealed class BM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static BM A;
	}
}
