namespace A
{
	internal sealed class CL
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static CL A;
	}
}
