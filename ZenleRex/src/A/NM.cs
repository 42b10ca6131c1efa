using System.Drawing.Printing;

namespace A
{
	internal sealed class NM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static NM A;
	}
}
