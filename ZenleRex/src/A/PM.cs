using System.Windows.Forms;

namespace A
{
	internal sealed class PM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static PM A;
	}
}
