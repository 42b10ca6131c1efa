using System.Management;

namespace A
{
	internal sealed class IM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static IM A;
	}
}
