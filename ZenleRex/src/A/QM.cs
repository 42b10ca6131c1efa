namespace A
{
	internal sealed class QM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static QM A;
	}
}
