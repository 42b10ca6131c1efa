namespace A
{
	internal sealed class DM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static DM A;

		/// <summary>The parts of a form page, in order (a call this version makes through DM).</summary>
		internal static System.Collections.IEnumerator B(NOR A)
		{
			return A.GetEnumerator();
		}
	}
}
