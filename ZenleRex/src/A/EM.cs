namespace A
{
	internal sealed class EM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static EM A;

		/// <summary>Takes the part B off the form page A (a call this version makes through EM).</summary>
		internal static void B(NOR A, object B)
		{
			A.Remove(B);
		}
	}
}
