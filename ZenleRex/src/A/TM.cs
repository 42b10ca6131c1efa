using System.Security.Cryptography;

namespace A
{
	internal sealed class TM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static TM A;
	}
}
