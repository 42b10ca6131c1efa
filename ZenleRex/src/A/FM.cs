namespace A
{
	internal sealed class FM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static FM A;

		/// <summary>Adds the part B to the form page A (a call this version makes through FM).</summary>
		internal static void B(NOR A, object B)
		{
			A.Add(B);
		}
	}
}
