using PdfSharp.Pdf;

namespace A
{
	internal sealed class LM
	{
		/// <summary>
		/// Sealed, so protected adds nothing; A is assembly-wide and null until assigned.
		/// </summary>
		protected internal static LM A;
	}
}
