namespace A
{
	internal sealed class ZK
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static ZK A;
	}
}
