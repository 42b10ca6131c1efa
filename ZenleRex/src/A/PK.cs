using System.Security.Cryptography;

namespace A
{
	internal sealed class PK
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static PK A;
	}
}
