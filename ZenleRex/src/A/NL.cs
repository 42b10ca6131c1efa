using TAXLN;
using DATALib;

namespace A
{
	internal sealed class NL
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static NL A;
	}
}
